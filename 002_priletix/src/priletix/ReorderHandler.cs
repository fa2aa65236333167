/*
 * Wraps a native reorder handler, held by pointer, so managed code can build one from a Model,
 * copy it, refresh it with update() and read its node and element activity data and index arrays.
 * Each wrapper keeps the native pointer in a HandleRef, plus a flag saying whether it owns that
 * memory. Only owning wrappers delete the native object, and they do so when disposed or
 * finalized. Most accessors hand back non-owning wrappers, so disposing those never frees native
 * memory. The nested NodeInfo type uses the same ownership scheme for per-node records.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class ReorderHandler : IDisposable {
  /// <summary>
  /// Tying the pointer to this wrapper keeps the wrapper reachable during each native call that
  /// receives it, so the finalizer cannot delete the object mid-call; it is reset to a zero handle
  /// once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object; because the field is public, a caller that
  /// clears it makes Dispose skip the delete.
  /// </summary>
  public bool swigCMemOwn;

  internal ReorderHandler(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ReorderHandler obj) {
    // A null wrapper maps to a zero handle, so native entry points get a null pointer instead of a
    // NullReferenceException being thrown here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Backstop for wrappers that are never disposed; it takes the same release path as Dispose.
  /// </summary>
  ~ReorderHandler() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Explicit disposal has already released the native object, so the finalizer run is skipped.
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock serializes a Dispose racing the finalizer or another thread. The flag is cleared
    // before the delete and the handle is zeroed after it, so a second call sees a zero handle and
    // does nothing. For example, Dispose() followed by a finalizer run deletes once.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_ReorderHandler(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Creates a native object from model and owns it; if the native side recorded an exception
  /// during construction, it is rethrown here after the wrapper exists.
  /// </summary>
  public ReorderHandler(Model model) : this(quadariaPINVOKE.new_ReorderHandler__SWIG_1(Model.getCPtr(model)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Owning native copy of arg; a null arg is passed as a zero handle.
  /// </summary>
  public ReorderHandler(ReorderHandler arg) : this(quadariaPINVOKE.new_ReorderHandler__SWIG_2(ReorderHandler.getCPtr(arg)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copies arg into this native object; the wrapper around the returned pointer is non-owning
  /// (false), so disposing it never deletes anything.
  /// </summary>
  public ReorderHandler assign(ReorderHandler arg) {
    ReorderHandler ret = new ReorderHandler(quadariaPINVOKE.ReorderHandler_assign(swigCPtr, ReorderHandler.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero pointer from the native call yields null; otherwise the clone is wrapped with ownership
  /// false, so Dispose on the result will not delete it.
  /// </summary>
  public virtual ReorderHandler clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.ReorderHandler_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    ReorderHandler ret = (cPtr == IntPtr.Zero) ? null : new ReorderHandler(cPtr, false);
    return ret;
  }

  public virtual ReorderHandler clone() {
    IntPtr cPtr = quadariaPINVOKE.ReorderHandler_clone__SWIG_1(swigCPtr);
    ReorderHandler ret = (cPtr == IntPtr.Zero) ? null : new ReorderHandler(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Overwrites this native object's state from orig, then rethrows any exception the native side
  /// recorded.
  /// </summary>
  public virtual void copy(ReorderHandler orig) {
    quadariaPINVOKE.ReorderHandler_copy(swigCPtr, ReorderHandler.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike the constructors and copy, no pending-exception check follows this call.
  /// </summary>
  public void update() {
    quadariaPINVOKE.ReorderHandler_update(swigCPtr);
  }

  /// <summary>
  /// The vector wrapper is non-owning, so disposing it leaves the native vector alone.
  /// </summary>
  public SWIGTYPE_p_std__vectorT_ReorderHandler__NodeInfo_t nodeInfo() {
    SWIGTYPE_p_std__vectorT_ReorderHandler__NodeInfo_t ret = new SWIGTYPE_p_std__vectorT_ReorderHandler__NodeInfo_t(quadariaPINVOKE.ReorderHandler_nodeInfo(swigCPtr), false);
    return ret;
  }

  public int nActiveNodes() {
    int ret = quadariaPINVOKE.ReorderHandler_nActiveNodes(swigCPtr);
    return ret;
  }

  /// <summary>
  /// ind is forwarded with no managed range check.
  /// </summary>
  public bool nodeIsActive(int ind) {
    bool ret = quadariaPINVOKE.ReorderHandler_nodeIsActive(swigCPtr, ind);
    return ret;
  }

  public int activeNodeInd(int ind) {
    int ret = quadariaPINVOKE.ReorderHandler_activeNodeInd(swigCPtr, ind);
    return ret;
  }

  public int nActiveElems() {
    int ret = quadariaPINVOKE.ReorderHandler_nActiveElems(swigCPtr);
    return ret;
  }

  public VectInt activeElemInds() {
    VectInt ret = new VectInt(quadariaPINVOKE.ReorderHandler_activeElemInds(swigCPtr), false);
    return ret;
  }

  public VectLong connectedNodes() {
    // Unlike the other vector accessors, this passes true, so the returned VectLong is marked as
    // owning its native vector.
    VectLong ret = new VectLong(quadariaPINVOKE.ReorderHandler_connectedNodes(swigCPtr), true);
    return ret;
  }

  public SWIGTYPE_p_std__vectorT_VecIndexes_t elementPartitioning() {
    SWIGTYPE_p_std__vectorT_VecIndexes_t ret = new SWIGTYPE_p_std__vectorT_VecIndexes_t(quadariaPINVOKE.ReorderHandler_elementPartitioning(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// xadj and adjncy return raw int pointers, or null when the native side returns zero; the
  /// wrappers do not own that memory.
  /// </summary>
  public SWIGTYPE_p_int xadj() {
    IntPtr cPtr = quadariaPINVOKE.ReorderHandler_xadj(swigCPtr);
    SWIGTYPE_p_int ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_int(cPtr, false);
    return ret;
  }

  public SWIGTYPE_p_int adjncy() {
    IntPtr cPtr = quadariaPINVOKE.ReorderHandler_adjncy(swigCPtr);
    SWIGTYPE_p_int ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_int(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Per-node record that uses the same pointer, ownership and Dispose handling as the outer class.
  /// </summary>
  public class NodeInfo : IDisposable {
    private HandleRef swigCPtr;
    public bool swigCMemOwn;

    internal NodeInfo(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(ReorderHandler.NodeInfo obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~NodeInfo() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      global::System.GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            quadariaPINVOKE.delete_ReorderHandler_NodeInfo(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    /// <summary>
    /// Allocates a fresh native record and owns it.
    /// </summary>
    public NodeInfo() : this(quadariaPINVOKE.new_ReorderHandler_NodeInfo(), true) {
    }

    /// <summary>
    /// The getter returns a non-owning BoundaryCondition wrapper, or null for a zero pointer; the
    /// setter passes value's handle, and a null value becomes a zero handle.
    /// </summary>
    public BoundaryCondition bc {
      set {
        quadariaPINVOKE.ReorderHandler_NodeInfo_bc_set(swigCPtr, BoundaryCondition.getCPtr(value));
      } 
      get {
        IntPtr cPtr = quadariaPINVOKE.ReorderHandler_NodeInfo_bc_get(swigCPtr);
        BoundaryCondition ret = (cPtr == IntPtr.Zero) ? null : new BoundaryCondition(cPtr, false);
        return ret;
      } 
    }

    /// <summary>
    /// Same pattern as bc: a non-owning wrapper or null on get, and a zero handle for a null value
    /// on set.
    /// </summary>
    public SWIGTYPE_p_Constraint constraint {
      set {
        quadariaPINVOKE.ReorderHandler_NodeInfo_constraint_set(swigCPtr, SWIGTYPE_p_Constraint.getCPtr(value));
      } 
      get {
        IntPtr cPtr = quadariaPINVOKE.ReorderHandler_NodeInfo_constraint_get(swigCPtr);
        SWIGTYPE_p_Constraint ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_Constraint(cPtr, false);
        return ret;
      } 
    }

    public bool is_active {
      set {
        quadariaPINVOKE.ReorderHandler_NodeInfo_is_active_set(swigCPtr, value);
      } 
      get {
        bool ret = quadariaPINVOKE.ReorderHandler_NodeInfo_is_active_get(swigCPtr);
        return ret;
      } 
    }

    public int active_ind {
      set {
        quadariaPINVOKE.ReorderHandler_NodeInfo_active_ind_set(swigCPtr, value);
      } 
      get {
        int ret = quadariaPINVOKE.ReorderHandler_NodeInfo_active_ind_get(swigCPtr);
        return ret;
      } 
    }

  }

}

}

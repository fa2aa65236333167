/*
 * Wraps a native node-state object so managed code can read and update its displacements, internal
 * and external forces, coordinate system and rotation through P/Invoke calls into quadariaPINVOKE.
 * Each wrapper keeps its own native pointer for its own calls and hands an upcast pointer to
 * DeepCloneable, which holds the ownership flag. Whether a wrapper frees its native object depends
 * on the ownership flag passed when it is built. Calls that check SWIGPendingException turn an
 * error recorded on the native side into a managed exception right after the call returns.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class NodeState : DeepCloneable {
  /// <summary>
  /// Native address of this node state, paired with this wrapper so the wrapper cannot be collected
  /// while a P/Invoke call is still using the pointer.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the pointer after NodeState_SWIGUpcast, so base-class calls see the
  /// base part of the object, while swigCPtr keeps the derived address for NodeState calls.
  /// </summary>
  internal NodeState(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.NodeState_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native functions receive a null pointer instead of
  /// the call failing with a NullReferenceException here.
  /// </summary>
  internal static HandleRef getCPtr(NodeState obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clearing swigCMemOwn before delete_NodeState and zeroing the handle afterwards make a second
  /// call do nothing but run base.Dispose, so the native object is deleted at most once.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_NodeState(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Creates a fresh native node state, and this wrapper owns it (true), so disposing the wrapper
  /// deletes it.
  /// </summary>
  public NodeState() : this(quadariaPINVOKE.new_NodeState__SWIG_0(), true) {
  }

  /// <summary>
  /// Copy-constructs from arg while passing mapDict to the native copy, and the new object is owned
  /// by this wrapper.
  /// </summary>
  public NodeState(NodeState arg, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) : this(quadariaPINVOKE.new_NodeState__SWIG_1(NodeState.getCPtr(arg), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public NodeState(NodeState arg) : this(quadariaPINVOKE.new_NodeState__SWIG_2(NodeState.getCPtr(arg)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned wrapper is built with ownership false, so disposing it never deletes the native
  /// object it points at.
  /// </summary>
  public NodeState assign(NodeState arg) {
    NodeState ret = new NodeState(quadariaPINVOKE.NodeState_assign(swigCPtr, NodeState.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero pointer from the native clone comes back as null, and a non-null result is wrapped
  /// without ownership.
  /// </summary>
  public override DeepCloneable clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.NodeState_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    NodeState ret = (cPtr == IntPtr.Zero) ? null : new NodeState(cPtr, false);
    return ret;
  }

  public override DeepCloneable clone() {
    IntPtr cPtr = quadariaPINVOKE.NodeState_clone__SWIG_1(swigCPtr);
    NodeState ret = (cPtr == IntPtr.Zero) ? null : new NodeState(cPtr, false);
    return ret;
  }

  public virtual void copy(NodeState orig, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    quadariaPINVOKE.NodeState_copy__SWIG_0(swigCPtr, NodeState.getCPtr(orig), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void copy(NodeState orig) {
    quadariaPINVOKE.NodeState_copy__SWIG_1(swigCPtr, NodeState.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each call wraps the native result with ownership true, so the returned vector is released when
  /// its wrapper is disposed.
  /// </summary>
  public Vec3d disp_trans_global() {
    Vec3d ret = new Vec3d(quadariaPINVOKE.NodeState_disp_trans_global__SWIG_0(swigCPtr), true);
    return ret;
  }

  public Vec3d disp_rotat_global() {
    Vec3d ret = new Vec3d(quadariaPINVOKE.NodeState_disp_rotat_global(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Same vector as the parameterless overload, but ite_factor is handed to the native side with
  /// the call.
  /// </summary>
  public Vec3d disp_trans_global(double ite_factor) {
    Vec3d ret = new Vec3d(quadariaPINVOKE.NodeState_disp_trans_global__SWIG_1(swigCPtr, ite_factor), true);
    return ret;
  }

  /// <summary>
  /// Wrapped with ownership false, unlike the other displacement getters, so disposing the returned
  /// vector leaves the native storage alone.
  /// </summary>
  public Vec3d disp_trans_global_inc() {
    Vec3d ret = new Vec3d(quadariaPINVOKE.NodeState_disp_trans_global_inc(swigCPtr), false);
    return ret;
  }

  public double disp_trans_squared() {
    double ret = quadariaPINVOKE.NodeState_disp_trans_squared(swigCPtr);
    return ret;
  }

  public Vec3d disp_rotat_global_ite() {
    Vec3d ret = new Vec3d(quadariaPINVOKE.NodeState_disp_rotat_global_ite(swigCPtr), true);
    return ret;
  }

  public Vec3d disp_trans_global_ite() {
    Vec3d ret = new Vec3d(quadariaPINVOKE.NodeState_disp_trans_global_ite(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// The node is passed as a native pointer, and a null node becomes a zero handle via
  /// Node.getCPtr.
  /// </summary>
  public Vec3d disp_trans_nodal(Node node) {
    Vec3d ret = new Vec3d(quadariaPINVOKE.NodeState_disp_trans_nodal(swigCPtr, Node.getCPtr(node)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Adds the given six-component values to the native iteration displacement, and any native error
  /// is rethrown afterwards.
  /// </summary>
  public void addDispIte(SWIGTYPE_p_VecReal6 dofs) {
    quadariaPINVOKE.NodeState_addDispIte(swigCPtr, SWIGTYPE_p_VecReal6.getCPtr(dofs));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public void clearDispIte() {
    quadariaPINVOKE.NodeState_clearDispIte(swigCPtr);
  }

  public void incrementDisp() {
    quadariaPINVOKE.NodeState_incrementDisp(swigCPtr);
  }

  public void clearFintFext() {
    quadariaPINVOKE.NodeState_clearFintFext(swigCPtr);
  }

  public void clearFint() {
    quadariaPINVOKE.NodeState_clearFint(swigCPtr);
  }

  public void IncFextGlobal(SWIGTYPE_p_VecReal6 v) {
    quadariaPINVOKE.NodeState_IncFextGlobal(swigCPtr, SWIGTYPE_p_VecReal6.getCPtr(v));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Borrowed view of the native global external force: ownership false, so its wrapper does not
  /// free it.
  /// </summary>
  public SWIGTYPE_p_VecReal6 const_fext_global() {
    SWIGTYPE_p_VecReal6 ret = new SWIGTYPE_p_VecReal6(quadariaPINVOKE.NodeState_const_fext_global(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// Unlike const_fext_global, the result is owned (true) and freed when its wrapper is disposed.
  /// </summary>
  public SWIGTYPE_p_VecReal6 fext_nodal(Node node) {
    SWIGTYPE_p_VecReal6 ret = new SWIGTYPE_p_VecReal6(quadariaPINVOKE.NodeState_fext_nodal(swigCPtr, Node.getCPtr(node)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void IncFintGlobal(SWIGTYPE_p_VecReal6 v) {
    quadariaPINVOKE.NodeState_IncFintGlobal(swigCPtr, SWIGTYPE_p_VecReal6.getCPtr(v));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_VecReal6 const_fint_global() {
    SWIGTYPE_p_VecReal6 ret = new SWIGTYPE_p_VecReal6(quadariaPINVOKE.NodeState_const_fint_global(swigCPtr), false);
    return ret;
  }

  public SWIGTYPE_p_VecReal6 fint_nodal(Node node) {
    SWIGTYPE_p_VecReal6 ret = new SWIGTYPE_p_VecReal6(quadariaPINVOKE.NodeState_fint_nodal(swigCPtr, Node.getCPtr(node)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both coosys and rotation wrap the native result with ownership false, so their wrappers never
  /// delete it.
  /// </summary>
  public CooSys coosys() {
    CooSys ret = new CooSys(quadariaPINVOKE.NodeState_coosys(swigCPtr), false);
    return ret;
  }

  public Quaternion rotation() {
    Quaternion ret = new Quaternion(quadariaPINVOKE.NodeState_rotation(swigCPtr), false);
    return ret;
  }

  public void init() {
    quadariaPINVOKE.NodeState_init(swigCPtr);
  }

}

}

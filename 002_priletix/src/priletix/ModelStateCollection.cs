/*
 * Wraps a native collection of model states. init builds states for a model, push_back and clear
 * change the set, and nodalDisplacement and squaredNodalDisplacement take a node index with a
 * vector of factors. As with ModelState, the public constructors own their native object, while
 * clone, assign and the accessors return non-owning wrappers. The one exception is
 * nodalDisplacement, whose Vec3d result owns its own native copy.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class ModelStateCollection : DeepCloneable {
  /// <summary>
  /// Handle to the derived native collection, kept apart from the upcast handle held by the base.
  /// </summary>
  private HandleRef swigCPtr;

  internal ModelStateCollection(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.ModelStateCollection_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ModelStateCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes the owned native collection first; the ownership flag is cleared before base.Dispose
  /// sees it.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_ModelStateCollection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public ModelStateCollection() : this(quadariaPINVOKE.new_ModelStateCollection__SWIG_0(), true) {
  }

  /// <summary>
  /// Copy constructor that forwards the pointer-keyed map unchanged; native errors are rethrown.
  /// </summary>
  public ModelStateCollection(ModelStateCollection arg, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) : this(quadariaPINVOKE.new_ModelStateCollection__SWIG_1(ModelStateCollection.getCPtr(arg), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public ModelStateCollection(ModelStateCollection arg) : this(quadariaPINVOKE.new_ModelStateCollection__SWIG_2(ModelStateCollection.getCPtr(arg)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public ModelStateCollection assign(ModelStateCollection arg) {
    // Returned wrapper does not own its target, so disposing it does not free this collection.
    ModelStateCollection ret = new ModelStateCollection(quadariaPINVOKE.ModelStateCollection_assign(swigCPtr, ModelStateCollection.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override DeepCloneable clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.ModelStateCollection_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    // Zero pointer becomes null; otherwise the clone is wrapped without ownership.
    ModelStateCollection ret = (cPtr == IntPtr.Zero) ? null : new ModelStateCollection(cPtr, false);
    return ret;
  }

  public override DeepCloneable clone() {
    IntPtr cPtr = quadariaPINVOKE.ModelStateCollection_clone__SWIG_1(swigCPtr);
    ModelStateCollection ret = (cPtr == IntPtr.Zero) ? null : new ModelStateCollection(cPtr, false);
    return ret;
  }

  public override DeepCloneable deepclone() {
    // Same null and ownership handling as clone, through the native deepclone entry point.
    IntPtr cPtr = quadariaPINVOKE.ModelStateCollection_deepclone(swigCPtr);
    ModelStateCollection ret = (cPtr == IntPtr.Zero) ? null : new ModelStateCollection(cPtr, false);
    return ret;
  }

  public virtual void copy(ModelStateCollection orig, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    quadariaPINVOKE.ModelStateCollection_copy__SWIG_0(swigCPtr, ModelStateCollection.getCPtr(orig), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void copy(ModelStateCollection orig) {
    quadariaPINVOKE.ModelStateCollection_copy__SWIG_1(swigCPtr, ModelStateCollection.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public int size() {
    int ret = quadariaPINVOKE.ModelStateCollection_size(swigCPtr);
    return ret;
  }

  public int init(Model model, int nstates) {
    // Returns the native int result unchanged; errors recorded during init are rethrown first.
    int ret = quadariaPINVOKE.ModelStateCollection_init__SWIG_0(swigCPtr, Model.getCPtr(model), nstates);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int init(Model model) {
    // Omits the state count and leaves it to the native overload.
    int ret = quadariaPINVOKE.ModelStateCollection_init__SWIG_1(swigCPtr, Model.getCPtr(model));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void push_back(ModelState state) {
    // No pending-exception check follows; whether the collection takes over the pushed state is
    // decided on the native side.
    quadariaPINVOKE.ModelStateCollection_push_back(swigCPtr, ModelState.getCPtr(state));
  }

  public void clear() {
    quadariaPINVOKE.ModelStateCollection_clear(swigCPtr);
  }

  public SWIGTYPE_p_std__vectorT_ModelState_p_t modelStates() {
    // Non-owning view of the native vector of state pointers.
    SWIGTYPE_p_std__vectorT_ModelState_p_t ret = new SWIGTYPE_p_std__vectorT_ModelState_p_t(quadariaPINVOKE.ModelStateCollection_modelStates(swigCPtr), false);
    return ret;
  }

  public Vec3d nodalDisplacement(int node_ind, VectReal lc_fac) {
    // Owned result: the wrapper frees its native vector on dispose, unlike the non-owning views in
    // this class.
    Vec3d ret = new Vec3d(quadariaPINVOKE.ModelStateCollection_nodalDisplacement(swigCPtr, node_ind, VectReal.getCPtr(lc_fac)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double squaredNodalDisplacement(int node_ind, VectReal lc_fac) {
    // Same inputs as nodalDisplacement, but returns a plain double, so no native object needs
    // freeing.
    double ret = quadariaPINVOKE.ModelStateCollection_squaredNodalDisplacement(swigCPtr, node_ind, VectReal.getCPtr(lc_fac));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int numberOfElementStates() {
    int ret = quadariaPINVOKE.ModelStateCollection_numberOfElementStates(swigCPtr);
    return ret;
  }

  public int numberOfNodeStates() {
    int ret = quadariaPINVOKE.ModelStateCollection_numberOfNodeStates(swigCPtr);
    return ret;
  }

  public void clearNII() {
    quadariaPINVOKE.ModelStateCollection_clearNII(swigCPtr);
  }

  /// <summary>
  /// Forwards other to the native copyNII; errors are rethrown, while clearNII above has no such
  /// check.
  /// </summary>
  public void copyNII(ModelStateCollection other) {
    quadariaPINVOKE.ModelStateCollection_copyNII(swigCPtr, ModelStateCollection.getCPtr(other));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public void clearFintFextIteBoundaryStates() {
    quadariaPINVOKE.ModelStateCollection_clearFintFextIteBoundaryStates(swigCPtr);
  }

}
}

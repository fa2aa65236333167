/*
 * Wraps a native state at a position along an element. It is built from a position, element and
 * model state, or copied from another state, optionally passing a map to native code. update
 * recomputes the state for new inputs, while scale, scaleDisp and add change it in place. Queries
 * return displacements, rotations, forces and the local coordinate system. Vector and coordinate
 * results come back as new wrappers that own their native values; scalar results are read
 * directly.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class PointState : DeepCloneable {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base DeepCloneable gets the upcast pointer, and both levels share one ownership flag.
  /// </summary>
  internal PointState(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.PointState_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PointState obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing the flag first means base.Dispose finds it false and does not delete this
          // object a second time.
          swigCMemOwn = false;
          quadariaPINVOKE.delete_PointState(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Element and model state are passed by handle, so null arguments reach native code as null
  /// pointers. Native errors thrown here abort construction.
  /// </summary>
  public PointState(double pos, Element elem, ModelState model_state) : this(quadariaPINVOKE.new_PointState__SWIG_1(pos, Element.getCPtr(elem), ModelState.getCPtr(model_state)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public PointState(Element elem) : this(quadariaPINVOKE.new_PointState__SWIG_2(Element.getCPtr(elem)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The map goes with the copy to native code, and the resulting object is owned by the new
  /// wrapper.
  /// </summary>
  public PointState(PointState arg, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) : this(quadariaPINVOKE.new_PointState__SWIG_3(PointState.getCPtr(arg), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public PointState(PointState arg) : this(quadariaPINVOKE.new_PointState__SWIG_4(PointState.getCPtr(arg)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public PointState assign(PointState arg) {
    // The object returned by assign is wrapped without ownership, so disposing it frees nothing.
    PointState ret = new PointState(quadariaPINVOKE.PointState_assign(swigCPtr, PointState.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override DeepCloneable clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.PointState_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    // The clone result is declared as DeepCloneable but built as a non-owning PointState wrapper.
    // It is null on a zero pointer.
    PointState ret = (cPtr == IntPtr.Zero) ? null : new PointState(cPtr, false);
    return ret;
  }

  public override DeepCloneable clone() {
    IntPtr cPtr = quadariaPINVOKE.PointState_clone__SWIG_1(swigCPtr);
    PointState ret = (cPtr == IntPtr.Zero) ? null : new PointState(cPtr, false);
    return ret;
  }

  public virtual void copy(PointState orig, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    quadariaPINVOKE.PointState_copy__SWIG_0(swigCPtr, PointState.getCPtr(orig), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void copy(PointState orig) {
    quadariaPINVOKE.PointState_copy__SWIG_1(swigCPtr, PointState.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void update(double pos, Element elem, ModelState model_state) {
    // The state is recomputed in place from the new position, element and model state. Native
    // errors are rethrown after the call.
    quadariaPINVOKE.PointState_update(swigCPtr, pos, Element.getCPtr(elem), ModelState.getCPtr(model_state));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void scale(double fac) {
    quadariaPINVOKE.PointState_scale(swigCPtr, fac);
  }

  public virtual void scaleDisp(double fac) {
    quadariaPINVOKE.PointState_scaleDisp(swigCPtr, fac);
  }

  public virtual void add(PointState other) {
    // other must be a PointState. A null other arrives in native code as a null pointer, and any
    // error raised there is rethrown.
    quadariaPINVOKE.PointState_add(swigCPtr, PointState.getCPtr(other));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public Vec3d pos() {
    // The Vec3d is wrapped with ownership, so each call returns a separate wrapper whose Dispose
    // frees that native vector.
    Vec3d ret = new Vec3d(quadariaPINVOKE.PointState_pos(swigCPtr), true);
    return ret;
  }

  public virtual SWIGTYPE_p_VecReal8 dispGlobal() {
    // All displacement components come back as one owning wrapper. The three Vec3d queries below
    // return single parts in the same owning way.
    SWIGTYPE_p_VecReal8 ret = new SWIGTYPE_p_VecReal8(quadariaPINVOKE.PointState_dispGlobal(swigCPtr), true);
    return ret;
  }

  public virtual Vec3d dispTransGlobal() {
    Vec3d ret = new Vec3d(quadariaPINVOKE.PointState_dispTransGlobal(swigCPtr), true);
    return ret;
  }

  public virtual Vec3d dispRotGlobal() {
    Vec3d ret = new Vec3d(quadariaPINVOKE.PointState_dispRotGlobal(swigCPtr), true);
    return ret;
  }

  public virtual Vec3d dispRotGlobalIte() {
    Vec3d ret = new Vec3d(quadariaPINVOKE.PointState_dispRotGlobalIte(swigCPtr), true);
    return ret;
  }

  public double resDispTrans() {
    double ret = quadariaPINVOKE.PointState_resDispTrans(swigCPtr);
    return ret;
  }

  public CooSys coosys() {
    // The coordinate system is returned as a new owning wrapper, not a view into this state.
    CooSys ret = new CooSys(quadariaPINVOKE.PointState_coosys(swigCPtr), true);
    return ret;
  }

  public double disp_local(int ind) {
    // ind is passed unchanged; native code decides which indices are valid.
    double ret = quadariaPINVOKE.PointState_disp_local(swigCPtr, ind);
    return ret;
  }

  public double force(int ind) {
    double ret = quadariaPINVOKE.PointState_force__SWIG_0(swigCPtr, ind);
    return ret;
  }

  public SWIGTYPE_p_VecReal8 force() {
    // Unlike force(int), which reads one component as a double, this returns every component in an
    // owning vector wrapper.
    SWIGTYPE_p_VecReal8 ret = new SWIGTYPE_p_VecReal8(quadariaPINVOKE.PointState_force__SWIG_1(swigCPtr), true);
    return ret;
  }

}

}

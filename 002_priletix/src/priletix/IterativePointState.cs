/*
 * Wraps a native IterativePointState built from a PointState and exposed through
 * PointStateAdapter, and forwards its local displacement and force queries. Dispose deletes the
 * native object at this level only while swigCMemOwn is set, then runs the base cleanup.
 */
using System;
using System.Runtime.InteropServices;

namespace priletix {

public class IterativePointState : PointStateAdapter {
  private HandleRef swigCPtr;

  internal IterativePointState(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.IterativePointState_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IterativePointState obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_IterativePointState(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// A native error raised during construction is rethrown here through SWIGPendingException.
  /// </summary>
  public IterativePointState(PointState point_state) : this(quadariaPINVOKE.new_IterativePointState(PointState.getCPtr(point_state)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override SWIGTYPE_p_VecReal8 disp_loc() {
    // Both disp_loc and force_loc wrap their results with ownership false, unlike the owning
    // wrapper the public constructor creates.
    SWIGTYPE_p_VecReal8 ret = new SWIGTYPE_p_VecReal8(quadariaPINVOKE.IterativePointState_disp_loc(swigCPtr), false);
    return ret;
  }

  public override SWIGTYPE_p_VecReal8 force_loc() {
    SWIGTYPE_p_VecReal8 ret = new SWIGTYPE_p_VecReal8(quadariaPINVOKE.IterativePointState_force_loc(swigCPtr), false);
    return ret;
  }

}

}

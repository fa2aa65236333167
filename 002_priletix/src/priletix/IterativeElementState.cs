/*
 * Wraps a native IterativeElementState built from an existing ElementState and exposed through
 * ElementStateAdapter. It forwards queries for local forces and displacements by index, natural
 * displacements and internal forces, shallowArchStrain, the coordinate system and the
 * isIncremental flag. Only the constructor checks for a pending native exception; the queries do
 * not.
 */
using System;
using System.Runtime.InteropServices;

namespace priletix {

public class IterativeElementState : ElementStateAdapter {
  private HandleRef swigCPtr;

  internal IterativeElementState(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.IterativeElementState_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IterativeElementState obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_IterativeElementState(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The ElementState is passed by pointer, and the shown code keeps no C# reference to it.
  /// </summary>
  public IterativeElementState(ElementState elem_state) : this(quadariaPINVOKE.new_IterativeElementState(ElementState.getCPtr(elem_state)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override SWIGTYPE_p_VecReal6 forceLoc(int ind) {
    // forceLoc and dispLoc wrap their VecReal6 results with ownership true, while dispNat and
    // fintNat pass false for their VecReal12 results. The ownership flags therefore differ between
    // the two kinds of result.
    SWIGTYPE_p_VecReal6 ret = new SWIGTYPE_p_VecReal6(quadariaPINVOKE.IterativeElementState_forceLoc(swigCPtr, ind), true);
    return ret;
  }

  public override SWIGTYPE_p_VecReal6 dispLoc(int ind) {
    SWIGTYPE_p_VecReal6 ret = new SWIGTYPE_p_VecReal6(quadariaPINVOKE.IterativeElementState_dispLoc(swigCPtr, ind), true);
    return ret;
  }

  public override SWIGTYPE_p_VecReal12 dispNat() {
    SWIGTYPE_p_VecReal12 ret = new SWIGTYPE_p_VecReal12(quadariaPINVOKE.IterativeElementState_dispNat(swigCPtr), false);
    return ret;
  }

  public override double shallowArchStrain() {
    double ret = quadariaPINVOKE.IterativeElementState_shallowArchStrain(swigCPtr);
    return ret;
  }

  public override CooSys coosys() {
    // The CooSys result is wrapped with ownership true.
    CooSys ret = new CooSys(quadariaPINVOKE.IterativeElementState_coosys(swigCPtr), true);
    return ret;
  }

  public override bool isIncremental() {
    bool ret = quadariaPINVOKE.IterativeElementState_isIncremental(swigCPtr);
    return ret;
  }

  public override SWIGTYPE_p_VecReal12 fintNat() {
    SWIGTYPE_p_VecReal12 ret = new SWIGTYPE_p_VecReal12(quadariaPINVOKE.IterativeElementState_fintNat(swigCPtr), false);
    return ret;
  }

}

}

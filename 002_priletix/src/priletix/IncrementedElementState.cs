/*
 * Wraps a native element state that takes an ElementState and exposes element-local forces,
 * displacements, curvature strain and a coordinate system. Every getter forwards to
 * quadariaPINVOKE, but ownership of the results differs. forceLoc, dispLoc and coosys wrap owned
 * results. dispNat and fintNat return non-owning wrappers. Disposal deletes through the derived
 * pointer first, then through ElementStateAdapter.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

/* \class IncrementedElementState state.h
   \brief Mutable wrapper class around ElementState, that accumulates calculated displacements.
 */
public class IncrementedElementState : ElementStateAdapter {
  private HandleRef swigCPtr;

  /// <summary>
  /// ElementStateAdapter receives the upcast pointer and the ownership flag. The derived pointer
  /// stays here.
  /// </summary>
  internal IncrementedElementState(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.IncrementedElementState_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IncrementedElementState obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          // Ownership is cleared before the delete, so the base Dispose does not free the same
          // native object again.
          quadariaPINVOKE.delete_IncrementedElementState(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public IncrementedElementState(ElementState elem_state) : this(quadariaPINVOKE.new_IncrementedElementState(ElementState.getCPtr(elem_state)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /* Nodal load efforts in element local coordinates*/
  public override SWIGTYPE_p_VecReal6 forceLoc(int ind) {
    // Built with ownership, so disposing the returned wrapper frees its native value. ind is
    // passed through unchanged.
    SWIGTYPE_p_VecReal6 ret = new SWIGTYPE_p_VecReal6(quadariaPINVOKE.IncrementedElementState_forceLoc(swigCPtr, ind), true);
    return ret;
  }

  /* Nodal displacements in element local coordinates*/
  public override SWIGTYPE_p_VecReal6 dispLoc(int ind) {
    SWIGTYPE_p_VecReal6 ret = new SWIGTYPE_p_VecReal6(quadariaPINVOKE.IncrementedElementState_dispLoc(swigCPtr, ind), true);
    return ret;
  }

  /* The element's nodal displacements in element local coordinates*/
  public override SWIGTYPE_p_VecReal12 dispNat() {
    // Unlike forceLoc and dispLoc, this result is wrapped without ownership.
    SWIGTYPE_p_VecReal12 ret = new SWIGTYPE_p_VecReal12(quadariaPINVOKE.IncrementedElementState_dispNat(swigCPtr), false);
    return ret;
  }

  /* shallow_arch_strain to consider the effect of curvature in a member*/
  public override double shallowArchStrain() {
    double ret = quadariaPINVOKE.IncrementedElementState_shallowArchStrain(swigCPtr);
    return ret;
  }

  /* coordinate system*/
  public override CooSys coosys() {
    // The CooSys wrapper owns its native object and frees it when disposed.
    CooSys ret = new CooSys(quadariaPINVOKE.IncrementedElementState_coosys(swigCPtr), true);
    return ret;
  }

  /* true*/
  public override bool isIncremental() {
    bool ret = quadariaPINVOKE.IncrementedElementState_isIncremental(swigCPtr);
    return ret;
  }

  public override SWIGTYPE_p_VecReal12 fintNat() {
    // Wrapped without ownership, like dispNat.
    SWIGTYPE_p_VecReal12 ret = new SWIGTYPE_p_VecReal12(quadariaPINVOKE.IncrementedElementState_fintNat(swigCPtr), false);
    return ret;
  }

}

}

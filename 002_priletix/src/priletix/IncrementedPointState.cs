/*
 * Wraps a native point state that takes a PointState and exposes local displacement and force
 * values. Both getters return non-owning wrappers. Disposal deletes through the derived pointer,
 * then lets PointStateAdapter clear its own handle.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

/* \class IncrementedPointState state.h
   \brief Mutable wrapper class around PointState, that accumulates calculated displacements.
 */
public class IncrementedPointState : PointStateAdapter {
  private HandleRef swigCPtr;

  /// <summary>
  /// PointStateAdapter holds the upcast pointer and ownership flag. This class keeps the derived
  /// pointer.
  /// </summary>
  internal IncrementedPointState(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.IncrementedPointState_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IncrementedPointState obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          // Ownership is dropped first, so the base Dispose that follows does not delete the
          // object again.
          quadariaPINVOKE.delete_IncrementedPointState(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public IncrementedPointState(PointState point_state) : this(quadariaPINVOKE.new_IncrementedPointState(PointState.getCPtr(point_state)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override SWIGTYPE_p_VecReal8 disp_loc() {
    // Wrapped without ownership; force_loc is wrapped the same way.
    SWIGTYPE_p_VecReal8 ret = new SWIGTYPE_p_VecReal8(quadariaPINVOKE.IncrementedPointState_disp_loc(swigCPtr), false);
    return ret;
  }

  public override SWIGTYPE_p_VecReal8 force_loc() {
    SWIGTYPE_p_VecReal8 ret = new SWIGTYPE_p_VecReal8(quadariaPINVOKE.IncrementedPointState_force_loc(swigCPtr), false);
    return ret;
  }

}

}

/*
 * Owns or borrows a native object through a handle and exposes two of its members as properties;
 * disposal deletes the native object only when this wrapper owns it.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

public class SystemState : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object; it is cleared on the first delete
  /// so later Dispose or finalizer calls skip deletion.
  /// </summary>
  public bool swigCMemOwn;

  internal SystemState(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SystemState obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SystemState() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }


  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means the object is already disposed, so repeated calls do nothing.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_SystemState(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ModelState state {
    set {
      quadariaPINVOKE.SystemState_state_set(swigCPtr, ModelState.getCPtr(value));
    } 
    get {
      IntPtr cPtr = quadariaPINVOKE.SystemState_state_get(swigCPtr);
      // The returned ModelState does not own the native memory, so disposing it leaves this object
      // intact.
      ModelState ret = (cPtr == IntPtr.Zero) ? null : new ModelState(cPtr, false);
      return ret;
    } 
  }

  public SWIGTYPE_p_MatReal disp {
    set {
      quadariaPINVOKE.SystemState_disp_set(swigCPtr, SWIGTYPE_p_MatReal.getCPtr(value));
      if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      // Unlike state, this passes true when creating the returned wrapper.
      SWIGTYPE_p_MatReal ret = new SWIGTYPE_p_MatReal(quadariaPINVOKE.SystemState_disp_get(swigCPtr), true);
      if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Objects built this way own their native object.
  /// </summary>
  public SystemState() : this(quadariaPINVOKE.new_SystemState(), true) {
  }

}

}

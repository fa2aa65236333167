/*
 * Wraps a native structure holding three double values, sig_xx_max, sig_xx_min and tau_max, each
 * read and written directly in native memory through quadariaPINVOKE. Unlike the other wrappers
 * here it has no base class, so it carries its own ownership flag, finalizer and Dispose pattern.
 */
using System;
using System.Runtime.InteropServices;

namespace priletix {

public class StressesBeam : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object; the field is public and can be changed from
  /// outside the class.
  /// </summary>
  public bool swigCMemOwn;

  internal StressesBeam(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(StressesBeam obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Finalizer path: runs Dispose(false) if Dispose was never called, so an owned native object is
  /// still freed.
  /// </summary>
  ~StressesBeam() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // After explicit disposal the finalizer is suppressed because the native object has already
    // been handled.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_StressesBeam(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public StressesBeam() : this(quadariaPINVOKE.new_StressesBeam(), true) {
  }

  public StressesBeam assign(StressesBeam arg) {
    StressesBeam ret = new StressesBeam(quadariaPINVOKE.StressesBeam_assign(swigCPtr, StressesBeam.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void copy(StressesBeam orig) {
    quadariaPINVOKE.StressesBeam_copy(swigCPtr, StressesBeam.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each get and set crosses into native code; no value is cached on the managed side.
  /// </summary>
  public double sig_xx_max {
    set {
      quadariaPINVOKE.StressesBeam_sig_xx_max_set(swigCPtr, value);
    } 
    get {
      double ret = quadariaPINVOKE.StressesBeam_sig_xx_max_get(swigCPtr);
      return ret;
    } 
  }

  public double sig_xx_min {
    set {
      quadariaPINVOKE.StressesBeam_sig_xx_min_set(swigCPtr, value);
    } 
    get {
      double ret = quadariaPINVOKE.StressesBeam_sig_xx_min_get(swigCPtr);
      return ret;
    } 
  }

  public double tau_max {
    set {
      quadariaPINVOKE.StressesBeam_tau_max_set(swigCPtr, value);
    } 
    get {
      double ret = quadariaPINVOKE.StressesBeam_tau_max_get(swigCPtr);
      return ret;
    } 
  }

}

}

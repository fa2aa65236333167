/*
 * Wraps a native object that stores three doubles, fac_N, fac_My and fac_Mz, and returns a value
 * from util(). The factors live on the native side and every property get or set crosses into
 * native code, so the wrapper caches nothing. assign and copy forward to native assignment and
 * copying and rethrow recorded exceptions.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class UtilBendingBeam : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object; it is cleared before the delete so the delete
  /// runs at most once.
  /// </summary>
  public bool swigCMemOwn;

  internal UtilBendingBeam(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(UtilBendingBeam obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~UtilBendingBeam() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Resetting the handle to zero makes later Dispose calls, including the finalizer's, do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_UtilBendingBeam(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public UtilBendingBeam() : this(quadariaPINVOKE.new_UtilBendingBeam(), true) {
  }

  public UtilBendingBeam assign(UtilBendingBeam arg) {
    // The result is wrapped without ownership, so disposing it leaves the native object alone.
    UtilBendingBeam ret = new UtilBendingBeam(quadariaPINVOKE.UtilBendingBeam_assign(swigCPtr, UtilBendingBeam.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void copy(UtilBendingBeam orig) {
    quadariaPINVOKE.UtilBendingBeam_copy(swigCPtr, UtilBendingBeam.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Reads and writes go straight to the native object; no value is held in the wrapper.
  /// </summary>
  public double fac_N {
    set {
      quadariaPINVOKE.UtilBendingBeam_fac_N_set(swigCPtr, value);
    } 
    get {
      double ret = quadariaPINVOKE.UtilBendingBeam_fac_N_get(swigCPtr);
      return ret;
    } 
  }

  public double fac_My {
    set {
      quadariaPINVOKE.UtilBendingBeam_fac_My_set(swigCPtr, value);
    } 
    get {
      double ret = quadariaPINVOKE.UtilBendingBeam_fac_My_get(swigCPtr);
      return ret;
    } 
  }

  public double fac_Mz {
    set {
      quadariaPINVOKE.UtilBendingBeam_fac_Mz_set(swigCPtr, value);
    } 
    get {
      double ret = quadariaPINVOKE.UtilBendingBeam_fac_Mz_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Returns the native result directly, with no pending-exception check.
  /// </summary>
  public double util() {
    double ret = quadariaPINVOKE.UtilBendingBeam_util(swigCPtr);
    return ret;
  }

}

}

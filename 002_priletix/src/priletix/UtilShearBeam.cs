/*
 * Wraps a native shear utilization record with three factor fields and a util result. Each
 * property and method forwards directly to quadariaPINVOKE on the stored handle. The wrapper
 * deletes its native object once, on Dispose or finalization, and only when it owns it, as it does
 * after the public constructor.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class UtilShearBeam : IDisposable {
  private HandleRef swigCPtr;
  public bool swigCMemOwn;
  internal UtilShearBeam(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(UtilShearBeam obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~UtilShearBeam() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Only reached while the flag was still true, because the flag is reset first.
          quadariaPINVOKE.delete_UtilShearBeam(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public UtilShearBeam() : this(quadariaPINVOKE.new_UtilShearBeam(), true) {
  }

  public UtilShearBeam assign(UtilShearBeam arg) {
    UtilShearBeam ret = new UtilShearBeam(quadariaPINVOKE.UtilShearBeam_assign(swigCPtr, UtilShearBeam.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void copy(UtilShearBeam orig) {
    quadariaPINVOKE.UtilShearBeam_copy(swigCPtr, UtilShearBeam.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// fac_Vy, fac_Vz and fac_Mt read and write the native fields directly, with no range checks or
  /// exception checks.
  /// </summary>
  public double fac_Vy {
    set {
      quadariaPINVOKE.UtilShearBeam_fac_Vy_set(swigCPtr, value);
    } 
    get {
      double ret = quadariaPINVOKE.UtilShearBeam_fac_Vy_get(swigCPtr);
      return ret;
    } 
  }

  public double fac_Vz {
    set {
      quadariaPINVOKE.UtilShearBeam_fac_Vz_set(swigCPtr, value);
    } 
    get {
      double ret = quadariaPINVOKE.UtilShearBeam_fac_Vz_get(swigCPtr);
      return ret;
    } 
  }

  public double fac_Mt {
    set {
      quadariaPINVOKE.UtilShearBeam_fac_Mt_set(swigCPtr, value);
    } 
    get {
      double ret = quadariaPINVOKE.UtilShearBeam_fac_Mt_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Returns the native result unchanged.
  /// </summary>
  public double util() {
    double ret = quadariaPINVOKE.UtilShearBeam_util(swigCPtr);
    return ret;
  }

}

}

/*
 * Wraps a native design object behind a managed handle. The public constructor builds it from a
 * response, a load-case list, four factors, a target mass ratio and two iteration counts. add
 * registers groups and optimize runs the native routine. The remaining calls read results or pass
 * a double in and get a double back. Every call goes through swigCPtr, so none may follow Dispose,
 * which zeroes that handle.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class BESODesigner : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object. Dispose clears it before deleting,
  /// so the delete runs at most once.
  /// </summary>
  public bool swigCMemOwn;

  internal BESODesigner(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BESODesigner obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BESODesigner() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Runs under a lock on this object so that two Dispose calls cannot both delete. Once the handle
  /// is zero, any later call does nothing; when swigCMemOwn is false, the handle is only dropped
  /// and nothing is deleted.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_BESODesigner(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public BESODesigner(Response response, VectInt lcs, double fac_tension, double fac_compression, double fac_shear, double fac_moment, double target_mass_ratio, int mass_iter, int max_iter) : this(quadariaPINVOKE.new_BESODesigner(Response.getCPtr(response), VectInt.getCPtr(lcs), fac_tension, fac_compression, fac_shear, fac_moment, target_mass_ratio, mass_iter, max_iter), true) {
    // An error raised by the native constructor is recorded rather than returned. It is rethrown
    // here, after the wrapper already holds ownership.
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public void add(BESOGroup grp) {
    quadariaPINVOKE.BESODesigner_add(swigCPtr, BESOGroup.getCPtr(grp));
  }

  public VectBool history(int step) {
    // The vector is wrapped with ownership, so the caller must dispose the result. The same holds
    // for weightsDitribution.
    VectBool ret = new VectBool(quadariaPINVOKE.BESODesigner_history(swigCPtr, step), true);
    return ret;
  }

  public int numberOfHistories() {
    int ret = quadariaPINVOKE.BESODesigner_numberOfHistories(swigCPtr);
    return ret;
  }

  public int optimize() {
    int ret = quadariaPINVOKE.BESODesigner_optimize(swigCPtr);
    return ret;
  }

  public double maxDisplacement() {
    double ret = quadariaPINVOKE.BESODesigner_maxDisplacement(swigCPtr);
    return ret;
  }

  public double pilgrimStepFactor(double f) {
    double ret = quadariaPINVOKE.BESODesigner_pilgrimStepFactor(swigCPtr, f);
    return ret;
  }

  public double minElemDistance(double d) {
    double ret = quadariaPINVOKE.BESODesigner_minElemDistance(swigCPtr, d);
    return ret;
  }

  public double minElemWeightRatio(double min_wr) {
    double ret = quadariaPINVOKE.BESODesigner_minElemWeightRatio(swigCPtr, min_wr);
    return ret;
  }

  public VectReal weightsDitribution() {
    VectReal ret = new VectReal(quadariaPINVOKE.BESODesigner_weightsDitribution(swigCPtr), true);
    return ret;
  }

}

}

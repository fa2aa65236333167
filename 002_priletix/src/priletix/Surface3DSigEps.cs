/*
 * Wraps a native object built from a Vec3d eps and a Material and forwards every query to
 * quadariaPINVOKE. Vector queries (eps, sig, their principal forms and vecResult) come back as
 * owning Vec3d wrappers, while scalar queries return doubles straight from native code. add, scale
 * and copy change the native object in place. Calls that take wrapper arguments check for a
 * pending native exception afterwards. Public constructors own their native object, while assign
 * and clone return wrappers that do not.
 */
namespace priletix {
using System;
using System.Runtime.InteropServices;

public class Surface3DSigEps : global::System.IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Being public, any code can flip this flag; Dispose only calls the delete function while it is
  /// true.
  /// </summary>
  public bool swigCMemOwn;

  internal Surface3DSigEps(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Surface3DSigEps obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Surface3DSigEps() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Runs under a lock on this so Dispose and the finalizer cannot both pass the handle check; the
  /// handle is reset to zero even when the object is not owned.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_Surface3DSigEps(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public Surface3DSigEps() : this(quadariaPINVOKE.new_Surface3DSigEps__SWIG_0(), true) {
  }

  public Surface3DSigEps(Vec3d eps, Material material) : this(quadariaPINVOKE.new_Surface3DSigEps__SWIG_1(Vec3d.getCPtr(eps), Material.getCPtr(material)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public Surface3DSigEps assign(Surface3DSigEps arg) {
    Surface3DSigEps ret = new Surface3DSigEps(quadariaPINVOKE.Surface3DSigEps_assign(swigCPtr, Surface3DSigEps.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Surface3DSigEps clone() {
    IntPtr cPtr = quadariaPINVOKE.Surface3DSigEps_clone(swigCPtr);
    // A zero native pointer becomes null; otherwise the result is wrapped without ownership.
    Surface3DSigEps ret = (cPtr == IntPtr.Zero) ? null : new Surface3DSigEps(cPtr, false);
    return ret;
  }

  public virtual void copy(Surface3DSigEps orig) {
    quadariaPINVOKE.Surface3DSigEps_copy(swigCPtr, Surface3DSigEps.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public Vec3d eps() {
    Vec3d ret = new Vec3d(quadariaPINVOKE.Surface3DSigEps_eps(swigCPtr), true);
    return ret;
  }

  public Vec3d sig() {
    Vec3d ret = new Vec3d(quadariaPINVOKE.Surface3DSigEps_sig(swigCPtr), true);
    return ret;
  }

  public Vec3d eps_princ() {
    Vec3d ret = new Vec3d(quadariaPINVOKE.Surface3DSigEps_eps_princ(swigCPtr), true);
    return ret;
  }

  public Vec3d sig_princ() {
    Vec3d ret = new Vec3d(quadariaPINVOKE.Surface3DSigEps_sig_princ(swigCPtr), true);
    return ret;
  }

  public double sig_vonMises() {
    double ret = quadariaPINVOKE.Surface3DSigEps_sig_vonMises(swigCPtr);
    return ret;
  }

  public double sig_vonMises_signed() {
    double ret = quadariaPINVOKE.Surface3DSigEps_sig_vonMises_signed(swigCPtr);
    return ret;
  }

  public double utilization() {
    double ret = quadariaPINVOKE.Surface3DSigEps_utilization(swigCPtr);
    return ret;
  }

  public double utilization_signed() {
    double ret = quadariaPINVOKE.Surface3DSigEps_utilization_signed(swigCPtr);
    return ret;
  }

  public Vec3d vecResult(SurfaceResultTag res_tag) {
    // The enum is passed as its int value, so native code receives the SurfaceResultTag's
    // underlying number.
    Vec3d ret = new Vec3d(quadariaPINVOKE.Surface3DSigEps_vecResult(swigCPtr, (int)res_tag), true);
    return ret;
  }

  public double scalResult(SurfaceResultTag res_tag) {
    double ret = quadariaPINVOKE.Surface3DSigEps_scalResult(swigCPtr, (int)res_tag);
    return ret;
  }

  public void add(Surface3DSigEps other) {
    quadariaPINVOKE.Surface3DSigEps_add(swigCPtr, Surface3DSigEps.getCPtr(other));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// scale takes no wrapper argument and performs no pending-exception check.
  /// </summary>
  public void scale(double fac) {
    quadariaPINVOKE.Surface3DSigEps_scale(swigCPtr, fac);
  }

  public SWIGTYPE_p_tvmet__VectorT_real_2_t transformSigTo(SWIGTYPE_p_tvmet__VectorT_real_2_t dir) {
    // The returned vector wrapper is created as owning its pointer.
    SWIGTYPE_p_tvmet__VectorT_real_2_t ret = new SWIGTYPE_p_tvmet__VectorT_real_2_t(quadariaPINVOKE.Surface3DSigEps_transformSigTo(swigCPtr, SWIGTYPE_p_tvmet__VectorT_real_2_t.getCPtr(dir)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}

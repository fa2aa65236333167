/*
 * Wraps a native strain state. It can be built empty, from two Vec3d values, from three doubles,
 * or from a PointState with three inverse stiffnesses. strainAt(y, z) returns a single double,
 * strainAt(z) returns a Vec3d, and stressAt pairs the position z with a Material. The Vec3d
 * results from strainAt and stressAt are owned by their wrappers, while the one from kapa is not.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class CroSecStrain : IDisposable {
  private HandleRef swigCPtr;
  public bool swigCMemOwn;

  internal CroSecStrain(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CroSecStrain obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CroSecStrain() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_CroSecStrain(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public CroSecStrain() : this(quadariaPINVOKE.new_CroSecStrain__SWIG_0(), true) {
  }

  public CroSecStrain(Vec3d eps, Vec3d kapa) : this(quadariaPINVOKE.new_CroSecStrain__SWIG_1(Vec3d.getCPtr(eps), Vec3d.getCPtr(kapa)), true) {
    // The rethrow happens after the wrapper already holds and owns the native object. The caller
    // never receives it, so the finalizer is left to delete it.
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The arguments go in the order kapa_y, kapa_z, eps_x. All three are doubles, so passing them in
  /// the wrong order still compiles.
  /// </summary>
  public CroSecStrain(double kapa_y, double kapa_z, double eps_x) : this(quadariaPINVOKE.new_CroSecStrain__SWIG_2(kapa_y, kapa_z, eps_x), true) {
  }

  /// <summary>
  /// invEA, invEIyy and invEIzz are passed unchanged with the PointState pointer, and any recorded
  /// native error is rethrown after construction.
  /// </summary>
  public CroSecStrain(PointState state, double invEA, double invEIyy, double invEIzz) : this(quadariaPINVOKE.new_CroSecStrain__SWIG_3(PointState.getCPtr(state), invEA, invEIyy, invEIzz), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public double strainAt(double y, double z) {
    double ret = quadariaPINVOKE.CroSecStrain_strainAt__SWIG_0(swigCPtr, y, z);
    return ret;
  }

  public Vec3d strainAt(double z) {
    // Ownership true means each call creates a native Vec3d that this wrapper deletes when
    // disposed or finalized.
    Vec3d ret = new Vec3d(quadariaPINVOKE.CroSecStrain_strainAt__SWIG_1(swigCPtr, z), true);
    return ret;
  }

  public Vec3d stressAt(double z, Material material) {
    // A null material reaches the native call as a zero handle. The result is owned, like the one
    // from strainAt(z).
    Vec3d ret = new Vec3d(quadariaPINVOKE.CroSecStrain_stressAt(swigCPtr, z, Material.getCPtr(material)), true);
    return ret;
  }

  public double kapa_y() {
    double ret = quadariaPINVOKE.CroSecStrain_kapa_y(swigCPtr);
    return ret;
  }

  public double kapa_z() {
    double ret = quadariaPINVOKE.CroSecStrain_kapa_z(swigCPtr);
    return ret;
  }

  public double eps_x() {
    double ret = quadariaPINVOKE.CroSecStrain_eps_x(swigCPtr);
    return ret;
  }

  public Vec3d kapa() {
    // Unlike strainAt and stressAt, this Vec3d is wrapped with ownership false, so disposing it
    // never deletes the native vector.
    Vec3d ret = new Vec3d(quadariaPINVOKE.CroSecStrain_kapa(swigCPtr), false);
    return ret;
  }

}

}

namespace priletix {

using System;
using System.Runtime.InteropServices;

/**
* \brief       3D vector with double precision and basic method to operate with it.
*
* \details     The class wraps a tvmet::Vector class and provides additional
*              methods to manipulate and read its value.
*              This class is mainly added in order to provide Rhino SDK
*              functionality of type ON_3dVector
*/
public class Vec3d : IDisposable {
  private HandleRef swigCPtr;
  public bool swigCMemOwn;
  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native vector. Wrappers made from borrowed
  /// pointers pass false.
  /// </summary>
  internal Vec3d(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Vec3d obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Vec3d() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The flag is cleared before the delete and the handle zeroed after it, so repeated Dispose
  /// calls and the finalizer free the vector only once.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_Vec3d(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public Vec3d() : this(quadariaPINVOKE.new_Vec3d__SWIG_0(), true) {
  }

  /// <summary>
  /// Native errors parked during the call are rethrown here.
  /// </summary>
  public Vec3d(SWIGTYPE_p_VecReal v) : this(quadariaPINVOKE.new_Vec3d__SWIG_1(SWIGTYPE_p_VecReal.getCPtr(v)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public Vec3d(double x, double y, double z) : this(quadariaPINVOKE.new_Vec3d__SWIG_3(x, y, z), true) {
  }

  /// <summary>
  /// Like princ, the clone is wrapped with ownership, so disposing it deletes the native
  /// copy.
  /// </summary>
  public Vec3d clone() {
    IntPtr cPtr = quadariaPINVOKE.Vec3d_clone(swigCPtr);
    Vec3d ret = (cPtr == IntPtr.Zero) ? null : new Vec3d(cPtr, true);
    return ret;
  }

  public void clear() {
    quadariaPINVOKE.Vec3d_clear(swigCPtr);
  }

  public double squaredLength() {
    double ret = quadariaPINVOKE.Vec3d_squaredLength(swigCPtr);
    return ret;
  }

  public double Length() {
    double ret = quadariaPINVOKE.Vec3d_Length(swigCPtr);
    return ret;
  }

  public void add(Vec3d v) {
    quadariaPINVOKE.Vec3d_add(swigCPtr, Vec3d.getCPtr(v));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public void scale(double s) {
    quadariaPINVOKE.Vec3d_scale(swigCPtr, s);
  }

  public void unitize() {
    quadariaPINVOKE.Vec3d_unitize(swigCPtr);
  }

/** 
 * Convert angle values from tangent to radians.
 * 
 */
  public void tanToRad() {
    quadariaPINVOKE.Vec3d_tanToRad(swigCPtr);
  }

/** 
 * Convert angle values from radians to tangent.
 * 
 */
  public void radToTan() {
    quadariaPINVOKE.Vec3d_radToTan(swigCPtr);
  }

  /// <summary>
  /// The overloads without tol leave the tolerance to the native side.
  /// </summary>
  public bool isParallel(Vec3d other, double tol) {
    bool ret = quadariaPINVOKE.Vec3d_isParallel__SWIG_0(swigCPtr, Vec3d.getCPtr(other), tol);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isParallel(Vec3d other) {
    bool ret = quadariaPINVOKE.Vec3d_isParallel__SWIG_1(swigCPtr, Vec3d.getCPtr(other));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isPerpendicular(Vec3d other, double tol) {
    bool ret = quadariaPINVOKE.Vec3d_isPerpendicular__SWIG_0(swigCPtr, Vec3d.getCPtr(other), tol);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool isPerpendicular(Vec3d other) {
    bool ret = quadariaPINVOKE.Vec3d_isPerpendicular__SWIG_1(swigCPtr, Vec3d.getCPtr(other));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double x() {
    double ret = quadariaPINVOKE.Vec3d_x__SWIG_0(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The overload taking v passes it to the native call and returns that call's result.
  /// </summary>
  public double x(double v) {
    double ret = quadariaPINVOKE.Vec3d_x__SWIG_1(swigCPtr, v);
    return ret;
  }

  public double y() {
    double ret = quadariaPINVOKE.Vec3d_y__SWIG_0(swigCPtr);
    return ret;
  }

  public double y(double v) {
    double ret = quadariaPINVOKE.Vec3d_y__SWIG_1(swigCPtr, v);
    return ret;
  }

  public double z() {
    double ret = quadariaPINVOKE.Vec3d_z__SWIG_0(swigCPtr);
    return ret;
  }

  public double z(double v) {
    double ret = quadariaPINVOKE.Vec3d_z__SWIG_1(swigCPtr, v);
    return ret;
  }

/**
* Calculate principal strains iff. this vector holds the 2D strain tvmet::Vector
*/
  public Vec3d princ() {
    // The new wrapper owns the result, so the native vector is freed on Dispose or by the
    // finalizer.
    Vec3d ret = new Vec3d(quadariaPINVOKE.Vec3d_princ(swigCPtr), true);
    return ret;
  }

/**
* Calculate principal angle of the first strain value iff. this vector holds the 2D strain tvmet::Vector.
*/
  public SWIGTYPE_p_tvmet__VectorT_real_2_t first_princ() {
    // The 2-component vector comes back as an owning opaque handle, not as managed numbers.
    SWIGTYPE_p_tvmet__VectorT_real_2_t ret = new SWIGTYPE_p_tvmet__VectorT_real_2_t(quadariaPINVOKE.Vec3d_first_princ(swigCPtr), true);
    return ret;
  }

/**
* Calculate principal angle of the second strain value iff. this vector holds the 2D strain tvmet::Vector.
*/
  public SWIGTYPE_p_tvmet__VectorT_real_2_t second_princ() {
    SWIGTYPE_p_tvmet__VectorT_real_2_t ret = new SWIGTYPE_p_tvmet__VectorT_real_2_t(quadariaPINVOKE.Vec3d_second_princ(swigCPtr), true);
    return ret;
  }

/**
* Calculate van Mises stress the stress tvmet::Vector.
*/
  public double vanMises() {
    double ret = quadariaPINVOKE.Vec3d_vanMises(swigCPtr);
    return ret;
  }

}

}

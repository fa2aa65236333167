/*
 * Wraps a native quaternion that can be built with no arguments, from a vector with an optional w,
 * from four doubles, from a 3x3 matrix or from another quaternion. Accessors return x, y, z, w,
 * the vector and scalar parts, norm and theta; the overloads taking a value hand it to the native
 * side instead. conjugate, inverse, product, rotatedVector, euler() and rotationMatrix wrap their
 * native results as owned objects, so each result is deleted on its own dispose. Methods that take
 * wrapped arguments rethrow any pending native error after the call.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class Quaternion : DeepCloneable {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer; this class keeps the Quaternion pointer for its own
  /// native calls.
  /// </summary>
  internal Quaternion(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.Quaternion_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Quaternion obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The flag is cleared before the native delete, so the base Dispose that runs next finds
        // the object no longer owned.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_Quaternion(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public Quaternion() : this(quadariaPINVOKE.new_Quaternion__SWIG_0(), true) {
  }

  public Quaternion(Vec3d v, double w) : this(quadariaPINVOKE.new_Quaternion__SWIG_1(Vec3d.getCPtr(v), w), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public Quaternion(Vec3d v) : this(quadariaPINVOKE.new_Quaternion__SWIG_2(Vec3d.getCPtr(v)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public Quaternion(double x, double y, double z, double w) : this(quadariaPINVOKE.new_Quaternion__SWIG_3(x, y, z, w), true) {
  }

  public Quaternion(SWIGTYPE_p_Mat33 a) : this(quadariaPINVOKE.new_Quaternion__SWIG_4(SWIGTYPE_p_Mat33.getCPtr(a)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public Quaternion(Quaternion arg) : this(quadariaPINVOKE.new_Quaternion__SWIG_5(Quaternion.getCPtr(arg)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned wrapper does not own the pointer from the native assign call, so disposing it
  /// deletes nothing.
  /// </summary>
  public Quaternion assign(Quaternion arg) {
    Quaternion ret = new Quaternion(quadariaPINVOKE.Quaternion_assign(swigCPtr, Quaternion.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override DeepCloneable clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.Quaternion_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    // The clone is wrapped without ownership, so this wrapper never deletes it; a zero pointer
    // gives null.
    Quaternion ret = (cPtr == IntPtr.Zero) ? null : new Quaternion(cPtr, false);
    return ret;
  }

  public override DeepCloneable clone() {
    IntPtr cPtr = quadariaPINVOKE.Quaternion_clone__SWIG_1(swigCPtr);
    Quaternion ret = (cPtr == IntPtr.Zero) ? null : new Quaternion(cPtr, false);
    return ret;
  }

  public void copy(Quaternion orig) {
    quadariaPINVOKE.Quaternion_copy(swigCPtr, Quaternion.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public double x() {
    double ret = quadariaPINVOKE.Quaternion_x(swigCPtr);
    return ret;
  }

  public double y() {
    double ret = quadariaPINVOKE.Quaternion_y(swigCPtr);
    return ret;
  }

  public double z() {
    double ret = quadariaPINVOKE.Quaternion_z(swigCPtr);
    return ret;
  }

  public double w() {
    double ret = quadariaPINVOKE.Quaternion_w(swigCPtr);
    return ret;
  }

  public Vec3d complex_part() {
    // This overload returns a new owned Vec3d; the overload below sends c to the native side and
    // rethrows any pending error.
    Vec3d ret = new Vec3d(quadariaPINVOKE.Quaternion_complex_part__SWIG_0(swigCPtr), true);
    return ret;
  }

  public void complex_part(Vec3d c) {
    quadariaPINVOKE.Quaternion_complex_part__SWIG_1(swigCPtr, Vec3d.getCPtr(c));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public double real_part() {
    double ret = quadariaPINVOKE.Quaternion_real_part__SWIG_0(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Unlike the Vec3d setter above, this overload takes a plain double, and no pending native error
  /// is checked.
  /// </summary>
  public void real_part(double r) {
    quadariaPINVOKE.Quaternion_real_part__SWIG_1(swigCPtr, r);
  }

  public double theta() {
    double ret = quadariaPINVOKE.Quaternion_theta(swigCPtr);
    return ret;
  }

  public Quaternion conjugate() {
    // The result wrapper owns the native object returned by the call and deletes it when disposed.
    Quaternion ret = new Quaternion(quadariaPINVOKE.Quaternion_conjugate(swigCPtr), true);
    return ret;
  }

  public Quaternion inverse() {
    Quaternion ret = new Quaternion(quadariaPINVOKE.Quaternion_inverse(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// A null rhs is sent as a zero handle; any error the native side records is rethrown here.
  /// </summary>
  public Quaternion product(Quaternion rhs) {
    Quaternion ret = new Quaternion(quadariaPINVOKE.Quaternion_product(swigCPtr, Quaternion.getCPtr(rhs)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double norm() {
    double ret = quadariaPINVOKE.Quaternion_norm(swigCPtr);
    return ret;
  }

  public SWIGTYPE_p_Mat33 rotationMatrix() {
    // The matrix comes back as an owned opaque pointer wrapper, which can be passed on, for
    // example to the Mat33 constructor above.
    SWIGTYPE_p_Mat33 ret = new SWIGTYPE_p_Mat33(quadariaPINVOKE.Quaternion_rotationMatrix(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// scaledAxis and euler(Vec3d) return nothing; whatever they do with the Vec3d happens on the
  /// native side.
  /// </summary>
  public void scaledAxis(Vec3d w) {
    quadariaPINVOKE.Quaternion_scaledAxis(swigCPtr, Vec3d.getCPtr(w));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// fac is sent unchanged, and no pending native error is checked afterwards.
  /// </summary>
  public void scale(double fac) {
    quadariaPINVOKE.Quaternion_scale(swigCPtr, fac);
  }

  public Vec3d rotatedVector(Vec3d v) {
    Vec3d ret = new Vec3d(quadariaPINVOKE.Quaternion_rotatedVector(swigCPtr, Vec3d.getCPtr(v)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void euler(Vec3d euler) {
    quadariaPINVOKE.Quaternion_euler__SWIG_0(swigCPtr, Vec3d.getCPtr(euler));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public Vec3d euler() {
    Vec3d ret = new Vec3d(quadariaPINVOKE.Quaternion_euler__SWIG_1(swigCPtr), true);
    return ret;
  }

}

}

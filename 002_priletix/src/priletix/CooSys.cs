/*
 * Wraps a native CooSys derived from DeepCloneable, built from nothing, a SWIGTYPE_p_Mat33, two or
 * three Vec3d values, an x axis and an angle, or another CooSys. rotated, localRotationsTo, axis,
 * t_l2g, t_g2l and axes return new owning wrappers whose disposal deletes the native result, while
 * assign and clone return wrappers that do not own their target. Calls taking wrapped arguments
 * check SWIGPendingException afterwards and rethrow the native error; axis, the parameterless
 * t_l2g, t_g2l and axes skip that check.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class CooSys : DeepCloneable {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the upcast pointer; this class keeps the original pointer for its own native
  /// calls and its delete.
  /// </summary>
  internal CooSys(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.CooSys_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CooSys obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes via delete_CooSys using the inherited ownership flag, cleared first, then always calls
  /// base.Dispose inside the same lock.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_CooSys(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public CooSys() : this(quadariaPINVOKE.new_CooSys__SWIG_0(), true) {
  }

  public CooSys(SWIGTYPE_p_Mat33 coosys) : this(quadariaPINVOKE.new_CooSys__SWIG_1(SWIGTYPE_p_Mat33.getCPtr(coosys)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public CooSys(Vec3d v0, Vec3d v1) : this(quadariaPINVOKE.new_CooSys__SWIG_2(Vec3d.getCPtr(v0), Vec3d.getCPtr(v1)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public CooSys(Vec3d p0, Vec3d p1, Vec3d p2) : this(quadariaPINVOKE.new_CooSys__SWIG_3(Vec3d.getCPtr(p0), Vec3d.getCPtr(p1), Vec3d.getCPtr(p2)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public CooSys(Vec3d x_axis, double theta) : this(quadariaPINVOKE.new_CooSys__SWIG_4(Vec3d.getCPtr(x_axis), theta), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public CooSys(CooSys arg) : this(quadariaPINVOKE.new_CooSys__SWIG_5(CooSys.getCPtr(arg)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public CooSys assign(CooSys arg) {
    // The returned wrapper does not own its pointer, so disposing it never deletes the native
    // object.
    CooSys ret = new CooSys(quadariaPINVOKE.CooSys_assign(swigCPtr, CooSys.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Typed as DeepCloneable to match the base signature, but the value is a CooSys wrapper without
  /// ownership, and a zero pointer gives null.
  /// </summary>
  public override DeepCloneable clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.CooSys_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    CooSys ret = (cPtr == IntPtr.Zero) ? null : new CooSys(cPtr, false);
    return ret;
  }

  public override DeepCloneable clone() {
    IntPtr cPtr = quadariaPINVOKE.CooSys_clone__SWIG_1(swigCPtr);
    CooSys ret = (cPtr == IntPtr.Zero) ? null : new CooSys(cPtr, false);
    return ret;
  }

  public void copy(CooSys orig) {
    quadariaPINVOKE.CooSys_copy(swigCPtr, CooSys.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The three rotated overloads take the rotation from a PointState, a Vec3d rot_local or a
  /// Quaternion, and each returns a new owning CooSys, unlike clone.
  /// </summary>
  public CooSys rotated(PointState state) {
    CooSys ret = new CooSys(quadariaPINVOKE.CooSys_rotated__SWIG_0(swigCPtr, PointState.getCPtr(state)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CooSys rotated(Vec3d rot_local) {
    CooSys ret = new CooSys(quadariaPINVOKE.CooSys_rotated__SWIG_1(swigCPtr, Vec3d.getCPtr(rot_local)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CooSys rotated(Quaternion quat) {
    CooSys ret = new CooSys(quadariaPINVOKE.CooSys_rotated__SWIG_2(swigCPtr, Quaternion.getCPtr(quat)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Vec3d localRotationsTo(CooSys other) {
    // The resulting Vec3d is owned by its wrapper.
    Vec3d ret = new Vec3d(quadariaPINVOKE.CooSys_localRotationsTo(swigCPtr, CooSys.getCPtr(other)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double localZRotationTo(CooSys other) {
    double ret = quadariaPINVOKE.CooSys_localZRotationTo__SWIG_0(swigCPtr, CooSys.getCPtr(other));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overload measures against a Vec3d direction instead of another CooSys.
  /// </summary>
  public double localZRotationTo(Vec3d dir) {
    double ret = quadariaPINVOKE.CooSys_localZRotationTo__SWIG_1(swigCPtr, Vec3d.getCPtr(dir));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Vec3d axis(int ind) {
    // ind is passed straight through, with no range check in C# and no pending-exception check
    // afterwards.
    Vec3d ret = new Vec3d(quadariaPINVOKE.CooSys_axis(swigCPtr, ind), true);
    return ret;
  }

  public SWIGTYPE_p_Mat33 t_l2g() {
    // Returns an owning opaque matrix wrapper; only the PointState overload below checks for a
    // native exception.
    SWIGTYPE_p_Mat33 ret = new SWIGTYPE_p_Mat33(quadariaPINVOKE.CooSys_t_l2g__SWIG_0(swigCPtr), true);
    return ret;
  }

  public SWIGTYPE_p_Mat33 t_l2g(PointState state) {
    SWIGTYPE_p_Mat33 ret = new SWIGTYPE_p_Mat33(quadariaPINVOKE.CooSys_t_l2g__SWIG_1(swigCPtr, PointState.getCPtr(state)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_Mat33 t_g2l() {
    SWIGTYPE_p_Mat33 ret = new SWIGTYPE_p_Mat33(quadariaPINVOKE.CooSys_t_g2l(swigCPtr), true);
    return ret;
  }

  public VectReal axes() {
    // axes comes back as an owning VectReal.
    VectReal ret = new VectReal(quadariaPINVOKE.CooSys_axes(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// The init overloads change this existing native object in place from two or three vectors
  /// instead of creating a new one.
  /// </summary>
  public void init(Vec3d v0, Vec3d v1) {
    quadariaPINVOKE.CooSys_init__SWIG_0(swigCPtr, Vec3d.getCPtr(v0), Vec3d.getCPtr(v1));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public void init(Vec3d e0, Vec3d e1, Vec3d e2) {
    quadariaPINVOKE.CooSys_init__SWIG_1(swigCPtr, Vec3d.getCPtr(e0), Vec3d.getCPtr(e1), Vec3d.getCPtr(e2));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

}

}

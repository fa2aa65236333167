/*
 * Represents a Load that carries an initial rotation and curvature as Vec3d values. The native
 * object is reached through two pointers: the derived one kept here, and the upcast one held by
 * Load. Values are given either as four scalars or as two vectors. psi0 and kapa0 read them back,
 * and update recomputes the load for a CooSys.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

/* \class GeometricImperfection loading.h
   \brief geometric imperfection Load for the calculation of buckling modes
 */
public class GeometricImperfection : Load {
  private HandleRef swigCPtr;

  /// <summary>
  /// Load stores the upcast pointer with the same ownership. This class keeps the derived pointer
  /// for its own native calls.
  /// </summary>
  internal GeometricImperfection(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.GeometricImperfection_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(GeometricImperfection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The inherited ownership flag is cleared before the delete, so base.Dispose, which runs
        // next, does not delete again.
        if(swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_GeometricImperfection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Called inside the same lock after the derived handle is zeroed, so both handles end up
      // zero.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Scalar overload passing the Y and Z rotation and curvature values. Unlike the Vec3d overloads,
  /// it checks for no pending exception afterwards.
  /// </summary>
  public GeometricImperfection(double psi0Y, double psi0Z, double kapa0Y, double kapa0Z) : this(quadariaPINVOKE.new_GeometricImperfection__SWIG_1(psi0Y, psi0Z, kapa0Y, kapa0Z), true) {
  }

  public GeometricImperfection(Vec3d psi0, Vec3d kapa0) : this(quadariaPINVOKE.new_GeometricImperfection__SWIG_2(Vec3d.getCPtr(psi0), Vec3d.getCPtr(kapa0)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public GeometricImperfection(GeometricImperfection arg) : this(quadariaPINVOKE.new_GeometricImperfection__SWIG_3(GeometricImperfection.getCPtr(arg)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public GeometricImperfection assign(GeometricImperfection arg) {
    GeometricImperfection ret = new GeometricImperfection(quadariaPINVOKE.GeometricImperfection_assign(swigCPtr, GeometricImperfection.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /* returns deepcopy of object*/
  public override DeepCloneable clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.GeometricImperfection_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    // The result is declared as DeepCloneable but is a non-owning GeometricImperfection wrapper. A
    // zero pointer gives null.
    GeometricImperfection ret = (cPtr == IntPtr.Zero) ? null : new GeometricImperfection(cPtr, false);
    return ret;
  }

  public override DeepCloneable clone() {
    IntPtr cPtr = quadariaPINVOKE.GeometricImperfection_clone__SWIG_1(swigCPtr);
    GeometricImperfection ret = (cPtr == IntPtr.Zero) ? null : new GeometricImperfection(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Accepts the base Load type. Native errors from the copy are rethrown here.
  /// </summary>
  public void copy(Load orig) {
    quadariaPINVOKE.GeometricImperfection_copy(swigCPtr, Load.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /* update load data according to the given coordinate system*/
  public override void update(CooSys coosys) {
    quadariaPINVOKE.GeometricImperfection_update(swigCPtr, CooSys.getCPtr(coosys));
  }

  /* the rotation*/
  public Vec3d psi0() {
    // The returned pointer is wrapped without a null check and without ownership.
    Vec3d ret = new Vec3d(quadariaPINVOKE.GeometricImperfection_psi0(swigCPtr), false);
    return ret;
  }

  /* the curvature*/
  public Vec3d kapa0() {
    Vec3d ret = new Vec3d(quadariaPINVOKE.GeometricImperfection_kapa0(swigCPtr), false);
    return ret;
  }

}

}

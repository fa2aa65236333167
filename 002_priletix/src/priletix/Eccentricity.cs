/*
 * Managed handle around a native eccentricity value that derives from DeepCloneable and is built
 * from up to six doubles: x_g, y_g, z_g, x_l, y_l and z_l. ecc_global and ecc_local each combine
 * this value with a 3x3 matrix handle and an ElementCroSec and return a new Vec3d. The Vec3d is
 * owned by its wrapper. ind returns an integer read from native code. Dispose frees the native
 * object only when this wrapper owns it.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class Eccentricity : DeepCloneable {
  /// <summary>
  /// Typed pointer for Eccentricity calls; DeepCloneable keeps the upcast copy.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn passes through to DeepCloneable, which holds the shared ownership flag.
  /// </summary>
  internal Eccentricity(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.Eccentricity_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Eccentricity obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The lock keeps concurrent Dispose calls from both deleting the native object.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing the flag first stops DeepCloneable.Dispose from deleting the object again.
          swigCMemOwn = false;
          quadariaPINVOKE.delete_Eccentricity(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Full overload; each shorter overload drops coordinates from z_l backward, down to none, and
  /// calls its own native constructor.
  /// </summary>
  public Eccentricity(double x_g, double y_g, double z_g, double x_l, double y_l, double z_l) : this(quadariaPINVOKE.new_Eccentricity__SWIG_0(x_g, y_g, z_g, x_l, y_l, z_l), true) {
  }

  public Eccentricity(double x_g, double y_g, double z_g, double x_l, double y_l) : this(quadariaPINVOKE.new_Eccentricity__SWIG_1(x_g, y_g, z_g, x_l, y_l), true) {
  }

  public Eccentricity(double x_g, double y_g, double z_g, double x_l) : this(quadariaPINVOKE.new_Eccentricity__SWIG_2(x_g, y_g, z_g, x_l), true) {
  }

  public Eccentricity(double x_g, double y_g, double z_g) : this(quadariaPINVOKE.new_Eccentricity__SWIG_3(x_g, y_g, z_g), true) {
  }

  public Eccentricity(double x_g, double y_g) : this(quadariaPINVOKE.new_Eccentricity__SWIG_4(x_g, y_g), true) {
  }

  public Eccentricity(double x_g) : this(quadariaPINVOKE.new_Eccentricity__SWIG_5(x_g), true) {
  }

  public Eccentricity() : this(quadariaPINVOKE.new_Eccentricity__SWIG_6(), true) {
  }

  /// <summary>
  /// Copy constructor; a null arg sends a null pointer, and any native failure is rethrown.
  /// </summary>
  public Eccentricity(Eccentricity arg) : this(quadariaPINVOKE.new_Eccentricity__SWIG_7(Eccentricity.getCPtr(arg)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public Eccentricity assign(Eccentricity arg) {
    // The assignment result is wrapped without ownership.
    Eccentricity ret = new Eccentricity(quadariaPINVOKE.Eccentricity_assign(swigCPtr, Eccentricity.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override DeepCloneable clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    // A zero pointer gives null; a non-zero result is wrapped without ownership.
    IntPtr cPtr = quadariaPINVOKE.Eccentricity_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    Eccentricity ret = (cPtr == IntPtr.Zero) ? null : new Eccentricity(cPtr, false);
    return ret;
  }

  public override DeepCloneable clone() {
    IntPtr cPtr = quadariaPINVOKE.Eccentricity_clone__SWIG_1(swigCPtr);
    Eccentricity ret = (cPtr == IntPtr.Zero) ? null : new Eccentricity(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Takes an Eccentricity rather than overriding a base copy, so only Eccentricity wrappers can be
  /// passed.
  /// </summary>
  public void copy(Eccentricity orig) {
    quadariaPINVOKE.Eccentricity_copy(swigCPtr, Eccentricity.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public Vec3d ecc_global(SWIGTYPE_p_Mat33 tmat_l2g, ElementCroSec crosec) {
    // tmat_l2g and crosec are passed as raw handles; the Vec3d is created with ownership, so
    // disposing it frees the returned native vector.
    Vec3d ret = new Vec3d(quadariaPINVOKE.Eccentricity_ecc_global(swigCPtr, SWIGTYPE_p_Mat33.getCPtr(tmat_l2g), ElementCroSec.getCPtr(crosec)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Vec3d ecc_local(SWIGTYPE_p_Mat33 tmat_g2l, ElementCroSec crosec) {
    // Same as ecc_global, but uses the g2l matrix; the result is also owned by its wrapper.
    Vec3d ret = new Vec3d(quadariaPINVOKE.Eccentricity_ecc_local(swigCPtr, SWIGTYPE_p_Mat33.getCPtr(tmat_g2l), ElementCroSec.getCPtr(crosec)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int ind() {
    // Returns the native integer unchanged.
    int ret = quadariaPINVOKE.Eccentricity_ind(swigCPtr);
    return ret;
  }

}

}

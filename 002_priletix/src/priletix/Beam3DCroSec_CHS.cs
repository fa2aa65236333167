/*
 * Wraps a native Beam3DCroSec_CHS object under Beam3DCroSecYZSymm and forwards every member to
 * functions on quadariaPINVOKE. Its constructors take d and t before the section values shared
 * with the other cross-section wrappers. Each one passes a native pointer to the internal
 * constructor, which splits it into an upcast pointer for the base and swigCPtr for this class.
 * Dispose uses the inherited swigCMemOwn flag to delete only objects this wrapper owns. Besides
 * clone, copy and stress queries, the class overrides section classification and shape tests, each
 * answered by native code.
 */
namespace priletix {
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Its overrides return whatever the native object computes, and no result is cached in the
/// wrapper.
/// </summary>
public class Beam3DCroSec_CHS : Beam3DCroSecYZSymm {
  /// <summary>
  /// Pointer to the native object as this type, tied to the wrapper by HandleRef for the duration
  /// of each call. It is reset to zero on Dispose.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base is built from the pointer returned by Beam3DCroSec_CHS_SWIGUpcast. cMemoryOwn decides
  /// whether disposing deletes the native object.
  /// </summary>
  internal Beam3DCroSec_CHS(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.Beam3DCroSec_CHS_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Beam3DCroSec_CHS obj) {
    // A null object becomes a zero pointer, which the native function receives as null.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The lock keeps concurrent Dispose calls from deleting the native object twice.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // The ownership flag is cleared before the delete, so neither a second Dispose nor the
          // base class, which shares the flag, deletes it again.
          swigCMemOwn = false;
          quadariaPINVOKE.delete_Beam3DCroSec_CHS(swigCPtr);
        }
        // Later calls to Dispose see a zero handle and skip the release.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base cleanup runs on every call, including when nothing was held here.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// All public constructors pass true, so the wrapper owns what they create.
  /// </summary>
  public Beam3DCroSec_CHS() : this(quadariaPINVOKE.new_Beam3DCroSec_CHS__SWIG_0(), true) {
  }

  /// <summary>
  /// The longest form. Each following overload drops the last parameter and calls the next native
  /// entry point, down to SWIG_18, leaving the omitted values to native code. d and t come first in
  /// every form that takes values.
  /// </summary>
  public Beam3DCroSec_CHS(Material material, double d, double t, double A, double Iyy, double Izz, double Ipp, double ky, double kz, int _group, double Wely, double iy, double Welz, double iz, double alpha_y, double alpha_z, double Wply, double Wplz, double Wt, double Ay_, double Az_, double Cw, double alpha_LT) : this(quadariaPINVOKE.new_Beam3DCroSec_CHS__SWIG_1(Material.getCPtr(material), d, t, A, Iyy, Izz, Ipp, ky, kz, _group, Wely, iy, Welz, iz, alpha_y, alpha_z, Wply, Wplz, Wt, Ay_, Az_, Cw, alpha_LT), true) {
  }

  public Beam3DCroSec_CHS(Material material, double d, double t, double A, double Iyy, double Izz, double Ipp, double ky, double kz, int _group, double Wely, double iy, double Welz, double iz, double alpha_y, double alpha_z, double Wply, double Wplz, double Wt, double Ay_, double Az_, double Cw) : this(quadariaPINVOKE.new_Beam3DCroSec_CHS__SWIG_2(Material.getCPtr(material), d, t, A, Iyy, Izz, Ipp, ky, kz, _group, Wely, iy, Welz, iz, alpha_y, alpha_z, Wply, Wplz, Wt, Ay_, Az_, Cw), true) {
  }

  public Beam3DCroSec_CHS(Material material, double d, double t, double A, double Iyy, double Izz, double Ipp, double ky, double kz, int _group, double Wely, double iy, double Welz, double iz, double alpha_y, double alpha_z, double Wply, double Wplz, double Wt, double Ay_, double Az_) : this(quadariaPINVOKE.new_Beam3DCroSec_CHS__SWIG_3(Material.getCPtr(material), d, t, A, Iyy, Izz, Ipp, ky, kz, _group, Wely, iy, Welz, iz, alpha_y, alpha_z, Wply, Wplz, Wt, Ay_, Az_), true) {
  }

  public Beam3DCroSec_CHS(Material material, double d, double t, double A, double Iyy, double Izz, double Ipp, double ky, double kz, int _group, double Wely, double iy, double Welz, double iz, double alpha_y, double alpha_z, double Wply, double Wplz, double Wt, double Ay_) : this(quadariaPINVOKE.new_Beam3DCroSec_CHS__SWIG_4(Material.getCPtr(material), d, t, A, Iyy, Izz, Ipp, ky, kz, _group, Wely, iy, Welz, iz, alpha_y, alpha_z, Wply, Wplz, Wt, Ay_), true) {
  }

  public Beam3DCroSec_CHS(Material material, double d, double t, double A, double Iyy, double Izz, double Ipp, double ky, double kz, int _group, double Wely, double iy, double Welz, double iz, double alpha_y, double alpha_z, double Wply, double Wplz, double Wt) : this(quadariaPINVOKE.new_Beam3DCroSec_CHS__SWIG_5(Material.getCPtr(material), d, t, A, Iyy, Izz, Ipp, ky, kz, _group, Wely, iy, Welz, iz, alpha_y, alpha_z, Wply, Wplz, Wt), true) {
  }

  public Beam3DCroSec_CHS(Material material, double d, double t, double A, double Iyy, double Izz, double Ipp, double ky, double kz, int _group, double Wely, double iy, double Welz, double iz, double alpha_y, double alpha_z, double Wply, double Wplz) : this(quadariaPINVOKE.new_Beam3DCroSec_CHS__SWIG_6(Material.getCPtr(material), d, t, A, Iyy, Izz, Ipp, ky, kz, _group, Wely, iy, Welz, iz, alpha_y, alpha_z, Wply, Wplz), true) {
  }

  public Beam3DCroSec_CHS(Material material, double d, double t, double A, double Iyy, double Izz, double Ipp, double ky, double kz, int _group, double Wely, double iy, double Welz, double iz, double alpha_y, double alpha_z, double Wply) : this(quadariaPINVOKE.new_Beam3DCroSec_CHS__SWIG_7(Material.getCPtr(material), d, t, A, Iyy, Izz, Ipp, ky, kz, _group, Wely, iy, Welz, iz, alpha_y, alpha_z, Wply), true) {
  }

  public Beam3DCroSec_CHS(Material material, double d, double t, double A, double Iyy, double Izz, double Ipp, double ky, double kz, int _group, double Wely, double iy, double Welz, double iz, double alpha_y, double alpha_z) : this(quadariaPINVOKE.new_Beam3DCroSec_CHS__SWIG_8(Material.getCPtr(material), d, t, A, Iyy, Izz, Ipp, ky, kz, _group, Wely, iy, Welz, iz, alpha_y, alpha_z), true) {
  }

  public Beam3DCroSec_CHS(Material material, double d, double t, double A, double Iyy, double Izz, double Ipp, double ky, double kz, int _group, double Wely, double iy, double Welz, double iz, double alpha_y) : this(quadariaPINVOKE.new_Beam3DCroSec_CHS__SWIG_9(Material.getCPtr(material), d, t, A, Iyy, Izz, Ipp, ky, kz, _group, Wely, iy, Welz, iz, alpha_y), true) {
  }

  public Beam3DCroSec_CHS(Material material, double d, double t, double A, double Iyy, double Izz, double Ipp, double ky, double kz, int _group, double Wely, double iy, double Welz, double iz) : this(quadariaPINVOKE.new_Beam3DCroSec_CHS__SWIG_10(Material.getCPtr(material), d, t, A, Iyy, Izz, Ipp, ky, kz, _group, Wely, iy, Welz, iz), true) {
  }

  public Beam3DCroSec_CHS(Material material, double d, double t, double A, double Iyy, double Izz, double Ipp, double ky, double kz, int _group, double Wely, double iy, double Welz) : this(quadariaPINVOKE.new_Beam3DCroSec_CHS__SWIG_11(Material.getCPtr(material), d, t, A, Iyy, Izz, Ipp, ky, kz, _group, Wely, iy, Welz), true) {
  }

  public Beam3DCroSec_CHS(Material material, double d, double t, double A, double Iyy, double Izz, double Ipp, double ky, double kz, int _group, double Wely, double iy) : this(quadariaPINVOKE.new_Beam3DCroSec_CHS__SWIG_12(Material.getCPtr(material), d, t, A, Iyy, Izz, Ipp, ky, kz, _group, Wely, iy), true) {
  }

  /// <summary>
  /// Wely here is a single value, unlike the two bounds taken by the other cross-section wrapper.
  /// </summary>
  public Beam3DCroSec_CHS(Material material, double d, double t, double A, double Iyy, double Izz, double Ipp, double ky, double kz, int _group, double Wely) : this(quadariaPINVOKE.new_Beam3DCroSec_CHS__SWIG_13(Material.getCPtr(material), d, t, A, Iyy, Izz, Ipp, ky, kz, _group, Wely), true) {
  }

  public Beam3DCroSec_CHS(Material material, double d, double t, double A, double Iyy, double Izz, double Ipp, double ky, double kz, int _group) : this(quadariaPINVOKE.new_Beam3DCroSec_CHS__SWIG_14(Material.getCPtr(material), d, t, A, Iyy, Izz, Ipp, ky, kz, _group), true) {
  }

  public Beam3DCroSec_CHS(Material material, double d, double t, double A, double Iyy, double Izz, double Ipp, double ky, double kz) : this(quadariaPINVOKE.new_Beam3DCroSec_CHS__SWIG_15(Material.getCPtr(material), d, t, A, Iyy, Izz, Ipp, ky, kz), true) {
  }

  public Beam3DCroSec_CHS(Material material, double d, double t, double A, double Iyy, double Izz, double Ipp, double ky) : this(quadariaPINVOKE.new_Beam3DCroSec_CHS__SWIG_16(Material.getCPtr(material), d, t, A, Iyy, Izz, Ipp, ky), true) {
  }

  public Beam3DCroSec_CHS(Material material, double d, double t, double A, double Iyy, double Izz, double Ipp) : this(quadariaPINVOKE.new_Beam3DCroSec_CHS__SWIG_17(Material.getCPtr(material), d, t, A, Iyy, Izz, Ipp), true) {
  }

  /// <summary>
  /// This is the shortest form with values, taking material, d, t, A, Iyy and Izz, and it maps to
  /// new_Beam3DCroSec_CHS__SWIG_18.
  /// </summary>
  public Beam3DCroSec_CHS(Material material, double d, double t, double A, double Iyy, double Izz) : this(quadariaPINVOKE.new_Beam3DCroSec_CHS__SWIG_18(Material.getCPtr(material), d, t, A, Iyy, Izz), true) {
  }

  /// <summary>
  /// Native copy of arg with the mapDict handle passed unchanged. A null arg arrives as a zero
  /// pointer.
  /// </summary>
  public Beam3DCroSec_CHS(Beam3DCroSec_CHS arg, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) : this(quadariaPINVOKE.new_Beam3DCroSec_CHS__SWIG_19(Beam3DCroSec_CHS.getCPtr(arg), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict)), true) {
    // A failure recorded natively is rethrown only after the owning wrapper already exists.
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copy without a map handle, with the same exception check.
  /// </summary>
  public Beam3DCroSec_CHS(Beam3DCroSec_CHS arg) : this(quadariaPINVOKE.new_Beam3DCroSec_CHS__SWIG_20(Beam3DCroSec_CHS.getCPtr(arg)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Assigns arg into this native object.
  /// </summary>
  public Beam3DCroSec_CHS assign(Beam3DCroSec_CHS arg) {
    // The returned pointer is wrapped without ownership, so disposing the result leaves the native
    // object alone.
    Beam3DCroSec_CHS ret = new Beam3DCroSec_CHS(quadariaPINVOKE.Beam3DCroSec_CHS_assign(swigCPtr, Beam3DCroSec_CHS.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Native clone that uses mapDict, returned typed as DeepCloneable.
  /// </summary>
  public override DeepCloneable clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.Beam3DCroSec_CHS_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    // A zero pointer yields null. Any other pointer gets a wrapper with ownership false, so
    // Dispose does not free the clone.
    Beam3DCroSec_CHS ret = (cPtr == IntPtr.Zero) ? null : new Beam3DCroSec_CHS(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Same as above through the native clone that takes no map handle.
  /// </summary>
  public override DeepCloneable clone() {
    IntPtr cPtr = quadariaPINVOKE.Beam3DCroSec_CHS_clone__SWIG_1(swigCPtr);
    Beam3DCroSec_CHS ret = (cPtr == IntPtr.Zero) ? null : new Beam3DCroSec_CHS(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Copies from orig, which is typed as ElementCroSec, so the compiler accepts any cross-section
  /// subtype.
  /// </summary>
  public override void copy(ElementCroSec orig, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    quadariaPINVOKE.Beam3DCroSec_CHS_copy__SWIG_0(swigCPtr, ElementCroSec.getCPtr(orig), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Single-argument copy, followed by the pending-exception check.
  /// </summary>
  public override void copy(ElementCroSec orig) {
    quadariaPINVOKE.Beam3DCroSec_CHS_copy__SWIG_1(swigCPtr, ElementCroSec.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The class number comes from native code, given the compressive force, both moments and eps. No
  /// pending-exception check follows, and the int is returned as is.
  /// </summary>
  public override int croSecClass(double Ncompr, double My, double Mz, double eps) {
    int ret = quadariaPINVOKE.Beam3DCroSec_CHS_croSecClass(swigCPtr, Ncompr, My, Mz, eps);
    return ret;
  }

  /// <summary>
  /// The shape tests below each return the native answer directly, overriding the base versions.
  /// </summary>
  public override bool isCircular() {
    bool ret = quadariaPINVOKE.Beam3DCroSec_CHS_isCircular(swigCPtr);
    return ret;
  }

  public override bool isHollow() {
    bool ret = quadariaPINVOKE.Beam3DCroSec_CHS_isHollow(swigCPtr);
    return ret;
  }

  public override bool isIProfile() {
    bool ret = quadariaPINVOKE.Beam3DCroSec_CHS_isIProfile(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Each sig_min arity (N; N and My; N, My and Mz) calls its own native entry rather than passing
  /// zeros for the missing moments.
  /// </summary>
  public override double sig_min(double N, double My, double Mz) {
    double ret = quadariaPINVOKE.Beam3DCroSec_CHS_sig_min__SWIG_0(swigCPtr, N, My, Mz);
    return ret;
  }

  public override double sig_min(double N, double My) {
    double ret = quadariaPINVOKE.Beam3DCroSec_CHS_sig_min__SWIG_1(swigCPtr, N, My);
    return ret;
  }

  public override double sig_min(double N) {
    double ret = quadariaPINVOKE.Beam3DCroSec_CHS_sig_min__SWIG_2(swigCPtr, N);
    return ret;
  }

  /// <summary>
  /// sig_max follows the same pattern as sig_min, with three arities each forwarded to a separate
  /// native function.
  /// </summary>
  public override double sig_max(double N, double My, double Mz) {
    double ret = quadariaPINVOKE.Beam3DCroSec_CHS_sig_max__SWIG_0(swigCPtr, N, My, Mz);
    return ret;
  }

  public override double sig_max(double N, double My) {
    double ret = quadariaPINVOKE.Beam3DCroSec_CHS_sig_max__SWIG_1(swigCPtr, N, My);
    return ret;
  }

  public override double sig_max(double N) {
    double ret = quadariaPINVOKE.Beam3DCroSec_CHS_sig_max__SWIG_2(swigCPtr, N);
    return ret;
  }
}

}

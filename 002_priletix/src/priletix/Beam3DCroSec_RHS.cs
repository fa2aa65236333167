/*
 * Wraps a native cross-section object; its managed base class refers to the same native object
 * through an upcast pointer. Nineteen member-wise constructors take a material followed by a run
 * of section values that shrinks by one trailing parameter at a time, from 29 values down to 11.
 * Copy constructors, assign, clone and copy duplicate or overwrite sections, and the remaining
 * overrides forward queries to the native object. The ownership flag set at construction decides
 * whether Dispose deletes the native object, and Dispose then hands over to the base class.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class Beam3DCroSec_RHS : Beam3DCroSec_I {
  /// <summary>
  /// Pointer to the native object as this class sees it. The base class keeps its own upcast
  /// pointer, so calls declared here must use this one.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by the Upcast entry point, while this class stores the
  /// unconverted one. With cMemoryOwn false, as for assign and clone results, neither level deletes
  /// the native object.
  /// </summary>
  internal Beam3DCroSec_RHS(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.Beam3DCroSec_RHS_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Beam3DCroSec_RHS obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes through this class's own entry point, then clears the inherited ownership flag before
  /// base.Dispose runs. The base therefore only zeroes its own pointer, and the object is not
  /// deleted twice. A second call finds a zero handle here and goes straight to the base.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_Beam3DCroSec_RHS(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Parameterless form: every value is left to the native constructor.
  /// </summary>
  public Beam3DCroSec_RHS() : this(quadariaPINVOKE.new_Beam3DCroSec_RHS__SWIG_0(), true) {
  }

  /// <summary>
  /// Full form: the material plus 29 values, with the int _group sixteenth, right after kz. Unlike
  /// the two copy constructors, none of the member-wise overloads checks for a pending native
  /// exception afterwards.
  /// </summary>
  public Beam3DCroSec_RHS(Material material, double h, double w_thick, double u_width, double u_thick, double l_width, double l_thick, double zs, double r, double A, double Iyy, double Izz, double Ipp, double ky, double kz, int _group, double Wely_min, double Wely_max, double iy, double Welz_, double iz, double alpha_y, double alpha_z, double Wply, double Wplz, double Wt, double Ay_, double Az_, double Cw, double alpha_LT) : this(quadariaPINVOKE.new_Beam3DCroSec_RHS__SWIG_1(Material.getCPtr(material), h, w_thick, u_width, u_thick, l_width, l_thick, zs, r, A, Iyy, Izz, Ipp, ky, kz, _group, Wely_min, Wely_max, iy, Welz_, iz, alpha_y, alpha_z, Wply, Wplz, Wt, Ay_, Az_, Cw, alpha_LT), true) {
  }

  /// <summary>
  /// Drops alpha_LT, leaving 28 values. Each overload below drops the last parameter of the one
  /// above it.
  /// </summary>
  public Beam3DCroSec_RHS(Material material, double h, double w_thick, double u_width, double u_thick, double l_width, double l_thick, double zs, double r, double A, double Iyy, double Izz, double Ipp, double ky, double kz, int _group, double Wely_min, double Wely_max, double iy, double Welz_, double iz, double alpha_y, double alpha_z, double Wply, double Wplz, double Wt, double Ay_, double Az_, double Cw) : this(quadariaPINVOKE.new_Beam3DCroSec_RHS__SWIG_2(Material.getCPtr(material), h, w_thick, u_width, u_thick, l_width, l_thick, zs, r, A, Iyy, Izz, Ipp, ky, kz, _group, Wely_min, Wely_max, iy, Welz_, iz, alpha_y, alpha_z, Wply, Wplz, Wt, Ay_, Az_, Cw), true) {
  }

  /// <summary>
  /// 27 values, ending at Az_.
  /// </summary>
  public Beam3DCroSec_RHS(Material material, double h, double w_thick, double u_width, double u_thick, double l_width, double l_thick, double zs, double r, double A, double Iyy, double Izz, double Ipp, double ky, double kz, int _group, double Wely_min, double Wely_max, double iy, double Welz_, double iz, double alpha_y, double alpha_z, double Wply, double Wplz, double Wt, double Ay_, double Az_) : this(quadariaPINVOKE.new_Beam3DCroSec_RHS__SWIG_3(Material.getCPtr(material), h, w_thick, u_width, u_thick, l_width, l_thick, zs, r, A, Iyy, Izz, Ipp, ky, kz, _group, Wely_min, Wely_max, iy, Welz_, iz, alpha_y, alpha_z, Wply, Wplz, Wt, Ay_, Az_), true) {
  }

  /// <summary>
  /// 26 values, ending at Ay_.
  /// </summary>
  public Beam3DCroSec_RHS(Material material, double h, double w_thick, double u_width, double u_thick, double l_width, double l_thick, double zs, double r, double A, double Iyy, double Izz, double Ipp, double ky, double kz, int _group, double Wely_min, double Wely_max, double iy, double Welz_, double iz, double alpha_y, double alpha_z, double Wply, double Wplz, double Wt, double Ay_) : this(quadariaPINVOKE.new_Beam3DCroSec_RHS__SWIG_4(Material.getCPtr(material), h, w_thick, u_width, u_thick, l_width, l_thick, zs, r, A, Iyy, Izz, Ipp, ky, kz, _group, Wely_min, Wely_max, iy, Welz_, iz, alpha_y, alpha_z, Wply, Wplz, Wt, Ay_), true) {
  }

  /// <summary>
  /// 25 values, ending at Wt.
  /// </summary>
  public Beam3DCroSec_RHS(Material material, double h, double w_thick, double u_width, double u_thick, double l_width, double l_thick, double zs, double r, double A, double Iyy, double Izz, double Ipp, double ky, double kz, int _group, double Wely_min, double Wely_max, double iy, double Welz_, double iz, double alpha_y, double alpha_z, double Wply, double Wplz, double Wt) : this(quadariaPINVOKE.new_Beam3DCroSec_RHS__SWIG_5(Material.getCPtr(material), h, w_thick, u_width, u_thick, l_width, l_thick, zs, r, A, Iyy, Izz, Ipp, ky, kz, _group, Wely_min, Wely_max, iy, Welz_, iz, alpha_y, alpha_z, Wply, Wplz, Wt), true) {
  }

  /// <summary>
  /// 24 values, ending at Wplz.
  /// </summary>
  public Beam3DCroSec_RHS(Material material, double h, double w_thick, double u_width, double u_thick, double l_width, double l_thick, double zs, double r, double A, double Iyy, double Izz, double Ipp, double ky, double kz, int _group, double Wely_min, double Wely_max, double iy, double Welz_, double iz, double alpha_y, double alpha_z, double Wply, double Wplz) : this(quadariaPINVOKE.new_Beam3DCroSec_RHS__SWIG_6(Material.getCPtr(material), h, w_thick, u_width, u_thick, l_width, l_thick, zs, r, A, Iyy, Izz, Ipp, ky, kz, _group, Wely_min, Wely_max, iy, Welz_, iz, alpha_y, alpha_z, Wply, Wplz), true) {
  }

  /// <summary>
  /// 23 values, ending at Wply.
  /// </summary>
  public Beam3DCroSec_RHS(Material material, double h, double w_thick, double u_width, double u_thick, double l_width, double l_thick, double zs, double r, double A, double Iyy, double Izz, double Ipp, double ky, double kz, int _group, double Wely_min, double Wely_max, double iy, double Welz_, double iz, double alpha_y, double alpha_z, double Wply) : this(quadariaPINVOKE.new_Beam3DCroSec_RHS__SWIG_7(Material.getCPtr(material), h, w_thick, u_width, u_thick, l_width, l_thick, zs, r, A, Iyy, Izz, Ipp, ky, kz, _group, Wely_min, Wely_max, iy, Welz_, iz, alpha_y, alpha_z, Wply), true) {
  }

  /// <summary>
  /// 22 values, ending at alpha_z.
  /// </summary>
  public Beam3DCroSec_RHS(Material material, double h, double w_thick, double u_width, double u_thick, double l_width, double l_thick, double zs, double r, double A, double Iyy, double Izz, double Ipp, double ky, double kz, int _group, double Wely_min, double Wely_max, double iy, double Welz_, double iz, double alpha_y, double alpha_z) : this(quadariaPINVOKE.new_Beam3DCroSec_RHS__SWIG_8(Material.getCPtr(material), h, w_thick, u_width, u_thick, l_width, l_thick, zs, r, A, Iyy, Izz, Ipp, ky, kz, _group, Wely_min, Wely_max, iy, Welz_, iz, alpha_y, alpha_z), true) {
  }

  /// <summary>
  /// 21 values, ending at alpha_y.
  /// </summary>
  public Beam3DCroSec_RHS(Material material, double h, double w_thick, double u_width, double u_thick, double l_width, double l_thick, double zs, double r, double A, double Iyy, double Izz, double Ipp, double ky, double kz, int _group, double Wely_min, double Wely_max, double iy, double Welz_, double iz, double alpha_y) : this(quadariaPINVOKE.new_Beam3DCroSec_RHS__SWIG_9(Material.getCPtr(material), h, w_thick, u_width, u_thick, l_width, l_thick, zs, r, A, Iyy, Izz, Ipp, ky, kz, _group, Wely_min, Wely_max, iy, Welz_, iz, alpha_y), true) {
  }

  /// <summary>
  /// 20 values, ending at iz.
  /// </summary>
  public Beam3DCroSec_RHS(Material material, double h, double w_thick, double u_width, double u_thick, double l_width, double l_thick, double zs, double r, double A, double Iyy, double Izz, double Ipp, double ky, double kz, int _group, double Wely_min, double Wely_max, double iy, double Welz_, double iz) : this(quadariaPINVOKE.new_Beam3DCroSec_RHS__SWIG_10(Material.getCPtr(material), h, w_thick, u_width, u_thick, l_width, l_thick, zs, r, A, Iyy, Izz, Ipp, ky, kz, _group, Wely_min, Wely_max, iy, Welz_, iz), true) {
  }

  /// <summary>
  /// 19 values, ending at Welz_.
  /// </summary>
  public Beam3DCroSec_RHS(Material material, double h, double w_thick, double u_width, double u_thick, double l_width, double l_thick, double zs, double r, double A, double Iyy, double Izz, double Ipp, double ky, double kz, int _group, double Wely_min, double Wely_max, double iy, double Welz_) : this(quadariaPINVOKE.new_Beam3DCroSec_RHS__SWIG_11(Material.getCPtr(material), h, w_thick, u_width, u_thick, l_width, l_thick, zs, r, A, Iyy, Izz, Ipp, ky, kz, _group, Wely_min, Wely_max, iy, Welz_), true) {
  }

  /// <summary>
  /// 18 values, ending at iy.
  /// </summary>
  public Beam3DCroSec_RHS(Material material, double h, double w_thick, double u_width, double u_thick, double l_width, double l_thick, double zs, double r, double A, double Iyy, double Izz, double Ipp, double ky, double kz, int _group, double Wely_min, double Wely_max, double iy) : this(quadariaPINVOKE.new_Beam3DCroSec_RHS__SWIG_12(Material.getCPtr(material), h, w_thick, u_width, u_thick, l_width, l_thick, zs, r, A, Iyy, Izz, Ipp, ky, kz, _group, Wely_min, Wely_max, iy), true) {
  }

  /// <summary>
  /// 17 values, ending at Wely_max.
  /// </summary>
  public Beam3DCroSec_RHS(Material material, double h, double w_thick, double u_width, double u_thick, double l_width, double l_thick, double zs, double r, double A, double Iyy, double Izz, double Ipp, double ky, double kz, int _group, double Wely_min, double Wely_max) : this(quadariaPINVOKE.new_Beam3DCroSec_RHS__SWIG_13(Material.getCPtr(material), h, w_thick, u_width, u_thick, l_width, l_thick, zs, r, A, Iyy, Izz, Ipp, ky, kz, _group, Wely_min, Wely_max), true) {
  }

  /// <summary>
  /// 16 values, ending at Wely_min.
  /// </summary>
  public Beam3DCroSec_RHS(Material material, double h, double w_thick, double u_width, double u_thick, double l_width, double l_thick, double zs, double r, double A, double Iyy, double Izz, double Ipp, double ky, double kz, int _group, double Wely_min) : this(quadariaPINVOKE.new_Beam3DCroSec_RHS__SWIG_14(Material.getCPtr(material), h, w_thick, u_width, u_thick, l_width, l_thick, zs, r, A, Iyy, Izz, Ipp, ky, kz, _group, Wely_min), true) {
  }

  /// <summary>
  /// 15 values, so _group becomes the last argument.
  /// </summary>
  public Beam3DCroSec_RHS(Material material, double h, double w_thick, double u_width, double u_thick, double l_width, double l_thick, double zs, double r, double A, double Iyy, double Izz, double Ipp, double ky, double kz, int _group) : this(quadariaPINVOKE.new_Beam3DCroSec_RHS__SWIG_15(Material.getCPtr(material), h, w_thick, u_width, u_thick, l_width, l_thick, zs, r, A, Iyy, Izz, Ipp, ky, kz, _group), true) {
  }

  /// <summary>
  /// 14 values, all doubles, ending at kz; from here on _group is no longer passed.
  /// </summary>
  public Beam3DCroSec_RHS(Material material, double h, double w_thick, double u_width, double u_thick, double l_width, double l_thick, double zs, double r, double A, double Iyy, double Izz, double Ipp, double ky, double kz) : this(quadariaPINVOKE.new_Beam3DCroSec_RHS__SWIG_16(Material.getCPtr(material), h, w_thick, u_width, u_thick, l_width, l_thick, zs, r, A, Iyy, Izz, Ipp, ky, kz), true) {
  }

  /// <summary>
  /// 13 values, ending at ky.
  /// </summary>
  public Beam3DCroSec_RHS(Material material, double h, double w_thick, double u_width, double u_thick, double l_width, double l_thick, double zs, double r, double A, double Iyy, double Izz, double Ipp, double ky) : this(quadariaPINVOKE.new_Beam3DCroSec_RHS__SWIG_17(Material.getCPtr(material), h, w_thick, u_width, u_thick, l_width, l_thick, zs, r, A, Iyy, Izz, Ipp, ky), true) {
  }

  /// <summary>
  /// 12 values, ending at Ipp.
  /// </summary>
  public Beam3DCroSec_RHS(Material material, double h, double w_thick, double u_width, double u_thick, double l_width, double l_thick, double zs, double r, double A, double Iyy, double Izz, double Ipp) : this(quadariaPINVOKE.new_Beam3DCroSec_RHS__SWIG_18(Material.getCPtr(material), h, w_thick, u_width, u_thick, l_width, l_thick, zs, r, A, Iyy, Izz, Ipp), true) {
  }

  /// <summary>
  /// Shortest member-wise form: 11 values, from h through Izz.
  /// </summary>
  public Beam3DCroSec_RHS(Material material, double h, double w_thick, double u_width, double u_thick, double l_width, double l_thick, double zs, double r, double A, double Iyy, double Izz) : this(quadariaPINVOKE.new_Beam3DCroSec_RHS__SWIG_19(Material.getCPtr(material), h, w_thick, u_width, u_thick, l_width, l_thick, zs, r, A, Iyy, Izz), true) {
  }

  /// <summary>
  /// Copy constructor that also hands a map to the native side. A null arg goes in as a zero handle
  /// through getCPtr, and any error the native call records is rethrown once the owning wrapper
  /// exists.
  /// </summary>
  public Beam3DCroSec_RHS(Beam3DCroSec_RHS arg, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) : this(quadariaPINVOKE.new_Beam3DCroSec_RHS__SWIG_20(Beam3DCroSec_RHS.getCPtr(arg), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Plain copy. The new wrapper owns the copy, so disposing it deletes the copy and not arg.
  /// </summary>
  public Beam3DCroSec_RHS(Beam3DCroSec_RHS arg) : this(quadariaPINVOKE.new_Beam3DCroSec_RHS__SWIG_21(Beam3DCroSec_RHS.getCPtr(arg)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned wrapper does not own its native object, so disposing it never deletes anything.
  /// The pending-exception check comes after the wrapper is built.
  /// </summary>
  public Beam3DCroSec_RHS assign(Beam3DCroSec_RHS arg) {
    Beam3DCroSec_RHS ret = new Beam3DCroSec_RHS(quadariaPINVOKE.Beam3DCroSec_RHS_assign(swigCPtr, Beam3DCroSec_RHS.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero pointer from the native side becomes null rather than a wrapper; any other result is
  /// wrapped without ownership. The overload without a map below does the same.
  /// </summary>
  public override DeepCloneable clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.Beam3DCroSec_RHS_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    Beam3DCroSec_RHS ret = (cPtr == IntPtr.Zero) ? null : new Beam3DCroSec_RHS(cPtr, false);
    return ret;
  }

  public override DeepCloneable clone() {
    IntPtr cPtr = quadariaPINVOKE.Beam3DCroSec_RHS_clone__SWIG_1(swigCPtr);
    Beam3DCroSec_RHS ret = (cPtr == IntPtr.Zero) ? null : new Beam3DCroSec_RHS(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Overwrites this section from orig, which is typed as the wider ElementCroSec. Errors the
  /// native call records are rethrown, as in the overload without a map.
  /// </summary>
  public override void copy(ElementCroSec orig, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    quadariaPINVOKE.Beam3DCroSec_RHS_copy__SWIG_0(swigCPtr, ElementCroSec.getCPtr(orig), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void copy(ElementCroSec orig) {
    quadariaPINVOKE.Beam3DCroSec_RHS_copy__SWIG_1(swigCPtr, ElementCroSec.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native integer result unchanged for the given compressive force, two moments and
  /// eps.
  /// </summary>
  public override int croSecClass(double Ncompr, double My, double Mz, double eps) {
    int ret = quadariaPINVOKE.Beam3DCroSec_RHS_croSecClass(swigCPtr, Ncompr, My, Mz, eps);
    return ret;
  }

  /// <summary>
  /// isHollow and isIProfile each forward straight to the native object; nothing is computed or
  /// cached here.
  /// </summary>
  public override bool isHollow() {
    bool ret = quadariaPINVOKE.Beam3DCroSec_RHS_isHollow(swigCPtr);
    return ret;
  }

  public override bool isIProfile() {
    bool ret = quadariaPINVOKE.Beam3DCroSec_RHS_isIProfile(swigCPtr);
    return ret;
  }
}

}

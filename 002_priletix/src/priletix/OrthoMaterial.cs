/*
 * Wraps a native orthotropic material so managed code can build one, copy or clone it, and query
 * stiffness, stress, utilization and per-direction properties through quadariaPINVOKE. Thirteen
 * public constructors differ only in how many trailing parameters they take, from 18 down to 6,
 * and each maps to its own native entry point. Enum arguments such as yieldCrit and dir go across
 * the boundary as int. Ownership of returned native objects is fixed per method by the flag passed
 * to each wrapper constructor, and Dispose frees only what this wrapper owns.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class OrthoMaterial : Material {
  /// <summary>
  /// Derived-class native pointer, kept separate from the upcast pointer that Material stores.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Material gets the pointer converted by OrthoMaterial_SWIGUpcast, so Material-level calls and
  /// OrthoMaterial-level calls each use the address that matches their own type.
  /// </summary>
  internal OrthoMaterial(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.OrthoMaterial_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(OrthoMaterial obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Under a lock on this wrapper, the ownership flag is cleared before delete_OrthoMaterial and
  /// the handle is zeroed, so repeated Dispose calls delete the native object at most once, and the
  /// base class is still disposed each time.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_OrthoMaterial(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Full form with all 18 values. yieldCrit is cast to int because the native entry takes the enum
  /// as an integer.
  /// </summary>
  public OrthoMaterial(double E_1, double E_2, double Gip, double nue, double Gtr_1, double Gtr_2, double gamma, double ft_1, double ft_2, double fc_1, double fc_2, double t12, double f12, Material.YieldCriteria yieldCrit, double eps_1, double eps_2, double alphaT_1, double alphaT_2) : this(quadariaPINVOKE.new_OrthoMaterial__SWIG_0(E_1, E_2, Gip, nue, Gtr_1, Gtr_2, gamma, ft_1, ft_2, fc_1, fc_2, t12, f12, (int)yieldCrit, eps_1, eps_2, alphaT_1, alphaT_2), true) {
  }

  /// <summary>
  /// Each shorter overload drops the last parameter of the one before it and calls a different
  /// native constructor; for example a call ending at eps_2 (16 values) goes to
  /// new_OrthoMaterial__SWIG_2.
  /// </summary>
  public OrthoMaterial(double E_1, double E_2, double Gip, double nue, double Gtr_1, double Gtr_2, double gamma, double ft_1, double ft_2, double fc_1, double fc_2, double t12, double f12, Material.YieldCriteria yieldCrit, double eps_1, double eps_2, double alphaT_1) : this(quadariaPINVOKE.new_OrthoMaterial__SWIG_1(E_1, E_2, Gip, nue, Gtr_1, Gtr_2, gamma, ft_1, ft_2, fc_1, fc_2, t12, f12, (int)yieldCrit, eps_1, eps_2, alphaT_1), true) {
  }

  public OrthoMaterial(double E_1, double E_2, double Gip, double nue, double Gtr_1, double Gtr_2, double gamma, double ft_1, double ft_2, double fc_1, double fc_2, double t12, double f12, Material.YieldCriteria yieldCrit, double eps_1, double eps_2) : this(quadariaPINVOKE.new_OrthoMaterial__SWIG_2(E_1, E_2, Gip, nue, Gtr_1, Gtr_2, gamma, ft_1, ft_2, fc_1, fc_2, t12, f12, (int)yieldCrit, eps_1, eps_2), true) {
  }

  public OrthoMaterial(double E_1, double E_2, double Gip, double nue, double Gtr_1, double Gtr_2, double gamma, double ft_1, double ft_2, double fc_1, double fc_2, double t12, double f12, Material.YieldCriteria yieldCrit, double eps_1) : this(quadariaPINVOKE.new_OrthoMaterial__SWIG_3(E_1, E_2, Gip, nue, Gtr_1, Gtr_2, gamma, ft_1, ft_2, fc_1, fc_2, t12, f12, (int)yieldCrit, eps_1), true) {
  }

  /// <summary>
  /// Stops at yieldCrit (14 values) and routes to new_OrthoMaterial__SWIG_4, and every overload
  /// from here down lets the native constructor supply the omitted trailing parameters.
  /// </summary>
  public OrthoMaterial(double E_1, double E_2, double Gip, double nue, double Gtr_1, double Gtr_2, double gamma, double ft_1, double ft_2, double fc_1, double fc_2, double t12, double f12, Material.YieldCriteria yieldCrit) : this(quadariaPINVOKE.new_OrthoMaterial__SWIG_4(E_1, E_2, Gip, nue, Gtr_1, Gtr_2, gamma, ft_1, ft_2, fc_1, fc_2, t12, f12, (int)yieldCrit), true) {
  }

  public OrthoMaterial(double E_1, double E_2, double Gip, double nue, double Gtr_1, double Gtr_2, double gamma, double ft_1, double ft_2, double fc_1, double fc_2, double t12, double f12) : this(quadariaPINVOKE.new_OrthoMaterial__SWIG_5(E_1, E_2, Gip, nue, Gtr_1, Gtr_2, gamma, ft_1, ft_2, fc_1, fc_2, t12, f12), true) {
  }

  public OrthoMaterial(double E_1, double E_2, double Gip, double nue, double Gtr_1, double Gtr_2, double gamma, double ft_1, double ft_2, double fc_1, double fc_2, double t12) : this(quadariaPINVOKE.new_OrthoMaterial__SWIG_6(E_1, E_2, Gip, nue, Gtr_1, Gtr_2, gamma, ft_1, ft_2, fc_1, fc_2, t12), true) {
  }

  public OrthoMaterial(double E_1, double E_2, double Gip, double nue, double Gtr_1, double Gtr_2, double gamma, double ft_1, double ft_2, double fc_1, double fc_2) : this(quadariaPINVOKE.new_OrthoMaterial__SWIG_7(E_1, E_2, Gip, nue, Gtr_1, Gtr_2, gamma, ft_1, ft_2, fc_1, fc_2), true) {
  }

  public OrthoMaterial(double E_1, double E_2, double Gip, double nue, double Gtr_1, double Gtr_2, double gamma, double ft_1, double ft_2, double fc_1) : this(quadariaPINVOKE.new_OrthoMaterial__SWIG_8(E_1, E_2, Gip, nue, Gtr_1, Gtr_2, gamma, ft_1, ft_2, fc_1), true) {
  }

  public OrthoMaterial(double E_1, double E_2, double Gip, double nue, double Gtr_1, double Gtr_2, double gamma, double ft_1, double ft_2) : this(quadariaPINVOKE.new_OrthoMaterial__SWIG_9(E_1, E_2, Gip, nue, Gtr_1, Gtr_2, gamma, ft_1, ft_2), true) {
  }

  public OrthoMaterial(double E_1, double E_2, double Gip, double nue, double Gtr_1, double Gtr_2, double gamma, double ft_1) : this(quadariaPINVOKE.new_OrthoMaterial__SWIG_10(E_1, E_2, Gip, nue, Gtr_1, Gtr_2, gamma, ft_1), true) {
  }

  public OrthoMaterial(double E_1, double E_2, double Gip, double nue, double Gtr_1, double Gtr_2, double gamma) : this(quadariaPINVOKE.new_OrthoMaterial__SWIG_11(E_1, E_2, Gip, nue, Gtr_1, Gtr_2, gamma), true) {
  }

  /// <summary>
  /// Shortest form, taking the six stiffness-related values E_1 through Gtr_2 and routing to
  /// new_OrthoMaterial__SWIG_12.
  /// </summary>
  public OrthoMaterial(double E_1, double E_2, double Gip, double nue, double Gtr_1, double Gtr_2) : this(quadariaPINVOKE.new_OrthoMaterial__SWIG_12(E_1, E_2, Gip, nue, Gtr_1, Gtr_2), true) {
  }

  /// <summary>
  /// Copy constructor that also hands mapDict to the native copy. The result is owned, and a native
  /// error is rethrown once construction returns.
  /// </summary>
  public OrthoMaterial(OrthoMaterial arg, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) : this(quadariaPINVOKE.new_OrthoMaterial__SWIG_13(OrthoMaterial.getCPtr(arg), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public OrthoMaterial(OrthoMaterial arg) : this(quadariaPINVOKE.new_OrthoMaterial__SWIG_14(OrthoMaterial.getCPtr(arg)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned wrapper does not own its native object (false), so disposing it has no effect on
  /// native memory.
  /// </summary>
  public OrthoMaterial assign(OrthoMaterial arg) {
    OrthoMaterial ret = new OrthoMaterial(quadariaPINVOKE.OrthoMaterial_assign(swigCPtr, OrthoMaterial.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns null when the native clone yields a zero pointer, otherwise a non-owning OrthoMaterial
  /// wrapper typed as DeepCloneable.
  /// </summary>
  public override DeepCloneable clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.OrthoMaterial_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    OrthoMaterial ret = (cPtr == IntPtr.Zero) ? null : new OrthoMaterial(cPtr, false);
    return ret;
  }

  public override DeepCloneable clone() {
    IntPtr cPtr = quadariaPINVOKE.OrthoMaterial_clone__SWIG_1(swigCPtr);
    OrthoMaterial ret = (cPtr == IntPtr.Zero) ? null : new OrthoMaterial(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Takes any Material as the source, not only OrthoMaterial, and the native side decides how to
  /// copy from it.
  /// </summary>
  public override void copy(Material orig, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    quadariaPINVOKE.OrthoMaterial_copy__SWIG_0(swigCPtr, Material.getCPtr(orig), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void copy(Material orig) {
    quadariaPINVOKE.OrthoMaterial_copy__SWIG_1(swigCPtr, Material.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The strain is passed by native pointer, and the returned stress vector is owned by its new
  /// wrapper.
  /// </summary>
  public override Vec3d stress(Vec3d strain) {
    Vec3d ret = new Vec3d(quadariaPINVOKE.OrthoMaterial_stress(swigCPtr, Vec3d.getCPtr(strain)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native stiffness values as an owned VecReal wrapper.
  /// </summary>
  public override SWIGTYPE_p_VecReal stiff() {
    SWIGTYPE_p_VecReal ret = new SWIGTYPE_p_VecReal(quadariaPINVOKE.OrthoMaterial_stiff(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Passes the edge unit vectors and theta to the native routine, which returns an owned VecReal.
  /// </summary>
  public override SWIGTYPE_p_VecReal kapaCT(VectVec3d vec_unit_edge, double theta) {
    SWIGTYPE_p_VecReal ret = new SWIGTYPE_p_VecReal(quadariaPINVOKE.OrthoMaterial_kapaCT__SWIG_0(swigCPtr, VectVec3d.getCPtr(vec_unit_edge), theta), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same call without theta, using the second native overload.
  /// </summary>
  public override SWIGTYPE_p_VecReal kapaCT(VectVec3d vec_unit_edge) {
    SWIGTYPE_p_VecReal ret = new SWIGTYPE_p_VecReal(quadariaPINVOKE.OrthoMaterial_kapaCT__SWIG_1(swigCPtr, VectVec3d.getCPtr(vec_unit_edge)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native utilization for the given stress vector, and any error recorded by the
  /// native call is thrown here.
  /// </summary>
  public override double utilization(Vec3d sig) {
    double ret = quadariaPINVOKE.OrthoMaterial_utilization(swigCPtr, Vec3d.getCPtr(sig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// dir is sent as its int value, and the native side selects the direction-specific value.
  /// </summary>
  public override double E(Material.MatDir dir) {
    double ret = quadariaPINVOKE.OrthoMaterial_E__SWIG_0(swigCPtr, (int)dir);
    return ret;
  }

  /// <summary>
  /// The direction-less overload calls a separate native function instead of passing a default dir.
  /// </summary>
  public override double E() {
    double ret = quadariaPINVOKE.OrthoMaterial_E__SWIG_1(swigCPtr);
    return ret;
  }

  public override double Gtr(Material.MatDir dir) {
    double ret = quadariaPINVOKE.OrthoMaterial_Gtr__SWIG_0(swigCPtr, (int)dir);
    return ret;
  }

  public override double Gtr() {
    double ret = quadariaPINVOKE.OrthoMaterial_Gtr__SWIG_1(swigCPtr);
    return ret;
  }

  public override double Gip(Material.MatDir dir) {
    double ret = quadariaPINVOKE.OrthoMaterial_Gip__SWIG_0(swigCPtr, (int)dir);
    return ret;
  }

  public override double Gip() {
    double ret = quadariaPINVOKE.OrthoMaterial_Gip__SWIG_1(swigCPtr);
    return ret;
  }

  public override double ft(Material.MatDir dir) {
    double ret = quadariaPINVOKE.OrthoMaterial_ft__SWIG_0(swigCPtr, (int)dir);
    return ret;
  }

  public override double ft() {
    double ret = quadariaPINVOKE.OrthoMaterial_ft__SWIG_1(swigCPtr);
    return ret;
  }

  public override double fc(Material.MatDir dir) {
    double ret = quadariaPINVOKE.OrthoMaterial_fc__SWIG_0(swigCPtr, (int)dir);
    return ret;
  }

  public override double fc() {
    double ret = quadariaPINVOKE.OrthoMaterial_fc__SWIG_1(swigCPtr);
    return ret;
  }

  /// <summary>
  /// t12 and f12 exist only on this class, so they are virtual rather than overrides of Material.
  /// </summary>
  public virtual double t12() {
    double ret = quadariaPINVOKE.OrthoMaterial_t12(swigCPtr);
    return ret;
  }

  public virtual double f12() {
    double ret = quadariaPINVOKE.OrthoMaterial_f12(swigCPtr);
    return ret;
  }

  public override double eps(Material.MatDir dir) {
    double ret = quadariaPINVOKE.OrthoMaterial_eps__SWIG_0(swigCPtr, (int)dir);
    return ret;
  }

  public override double eps() {
    double ret = quadariaPINVOKE.OrthoMaterial_eps__SWIG_1(swigCPtr);
    return ret;
  }

  public override double alphaT(Material.MatDir dir) {
    double ret = quadariaPINVOKE.OrthoMaterial_alphaT__SWIG_0(swigCPtr, (int)dir);
    return ret;
  }

  public override double alphaT() {
    double ret = quadariaPINVOKE.OrthoMaterial_alphaT__SWIG_1(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Unlike the other property getters, gamma has no direction-specific overload here.
  /// </summary>
  public override double gamma() {
    double ret = quadariaPINVOKE.OrthoMaterial_gamma(swigCPtr);
    return ret;
  }

}

}

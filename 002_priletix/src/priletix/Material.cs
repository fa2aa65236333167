/*
 * Wraps a native material and exposes its elastic constants, strengths, thermal coefficient and
 * stress evaluation. Most properties come in two overloads: one takes a MatDir, sent to native
 * code as its int value, and the other takes no direction. Strain and stress vectors go in as
 * Vec3d handles and results come back as new wrappers, so the native object behind swigCPtr must
 * stay alive while they are computed. Copy and assign overwrite this material from another one,
 * with copy optionally taking a mapDict argument.
 */
namespace priletix {
  using System;
  using System.Runtime.InteropServices;

public class Material : DeepCloneable {
  private HandleRef swigCPtr;

   /// <summary>
   /// The base receives the pointer converted by Material_SWIGUpcast while this class keeps the
   /// original, so each layer calls native code with its own pointer.
   /// </summary>
   internal Material(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.Material_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Material obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// swigCMemOwn is cleared before base.Dispose runs, so the base sees it false after this class
  /// has deleted an owned object.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_Material(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public Material assign(Material arg) {
    // The result is built with ownership flag false, and the pending-error check runs after it is
    // built, so a native failure still throws before anything is returned.
    Material ret = new Material(quadariaPINVOKE.Material_assign(swigCPtr, Material.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void copy(Material orig, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    quadariaPINVOKE.Material_copy__SWIG_0(swigCPtr, Material.getCPtr(orig), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void copy(Material orig) {
    quadariaPINVOKE.Material_copy__SWIG_1(swigCPtr, Material.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Declaration order sets the int values 0, 1 and 2 that the direction overloads below send to
  /// native code.
  /// </summary>
  public enum MatDir {
    mat_x,
    mat_y,
    mat_z
  }
  
  /// <summary>
  /// Values 0 to 3 follow declaration order.
  /// </summary>
  public enum YieldCriteria {
    mises,
    tresca,
    rankine,
    tsaiwu
  }
  
  /// <summary>
  /// Both overloads return an int from native code; this one also passes new_ind in.
  /// </summary>
  public int ind(int new_ind) {
    int ret = quadariaPINVOKE.Material_ind__SWIG_0(swigCPtr, new_ind);
    return ret;
  }

  public int ind() {
    int ret = quadariaPINVOKE.Material_ind__SWIG_1(swigCPtr);
    return ret;
  }

  public virtual Vec3d stress(Vec3d strain) {
    // Unlike assign, this result wrapper is built with ownership flag true, as are the results of
    // stiff and kapaCT.
    Vec3d ret = new Vec3d(quadariaPINVOKE.Material_stress(swigCPtr, Vec3d.getCPtr(strain)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SWIGTYPE_p_VecReal stiff() {
    SWIGTYPE_p_VecReal ret = new SWIGTYPE_p_VecReal(quadariaPINVOKE.Material_stiff(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// The overload without theta calls a separate native entry point instead of passing a default.
  /// </summary>
  public virtual SWIGTYPE_p_VecReal kapaCT(VectVec3d vec_unit_edge, double theta) {
    SWIGTYPE_p_VecReal ret = new SWIGTYPE_p_VecReal(quadariaPINVOKE.Material_kapaCT__SWIG_0(swigCPtr, VectVec3d.getCPtr(vec_unit_edge), theta), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SWIGTYPE_p_VecReal kapaCT(VectVec3d vec_unit_edge) {
    SWIGTYPE_p_VecReal ret = new SWIGTYPE_p_VecReal(quadariaPINVOKE.Material_kapaCT__SWIG_1(swigCPtr, VectVec3d.getCPtr(vec_unit_edge)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double utilization(Vec3d sig) {
    // Both utilization methods take a stress Vec3d and rethrow pending native errors; the signed
    // variant calls its own entry point.
    double ret = quadariaPINVOKE.Material_utilization(swigCPtr, Vec3d.getCPtr(sig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double utilization_signed(Vec3d sig) {
    double ret = quadariaPINVOKE.Material_utilization_signed(swigCPtr, Vec3d.getCPtr(sig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double E(MatDir dir) {
    // The direction-free overloads of E, Gip, Gtr, ft, fc, eps and alphaT each call a separate
    // native entry point; none of these getters checks for pending native errors.
    double ret = quadariaPINVOKE.Material_E__SWIG_0(swigCPtr, (int)dir);
    return ret;
  }

  public virtual double E() {
    double ret = quadariaPINVOKE.Material_E__SWIG_1(swigCPtr);
    return ret;
  }

  public virtual double Gip(MatDir dir) {
    double ret = quadariaPINVOKE.Material_Gip__SWIG_0(swigCPtr, (int)dir);
    return ret;
  }

  public virtual double Gip() {
    double ret = quadariaPINVOKE.Material_Gip__SWIG_1(swigCPtr);
    return ret;
  }

  public virtual double Gtr(MatDir dir) {
    double ret = quadariaPINVOKE.Material_Gtr__SWIG_0(swigCPtr, (int)dir);
    return ret;
  }

  public virtual double Gtr() {
    double ret = quadariaPINVOKE.Material_Gtr__SWIG_1(swigCPtr);
    return ret;
  }

  public virtual double ft(MatDir dir) {
    double ret = quadariaPINVOKE.Material_ft__SWIG_0(swigCPtr, (int)dir);
    return ret;
  }

  public virtual double ft() {
    double ret = quadariaPINVOKE.Material_ft__SWIG_1(swigCPtr);
    return ret;
  }

  public virtual double fc(MatDir dir) {
    double ret = quadariaPINVOKE.Material_fc__SWIG_0(swigCPtr, (int)dir);
    return ret;
  }

  public virtual double fc() {
    double ret = quadariaPINVOKE.Material_fc__SWIG_1(swigCPtr);
    return ret;
  }

  public virtual double eps(MatDir dir) {
    double ret = quadariaPINVOKE.Material_eps__SWIG_0(swigCPtr, (int)dir);
    return ret;
  }

  public virtual double eps() {
    double ret = quadariaPINVOKE.Material_eps__SWIG_1(swigCPtr);
    return ret;
  }

  public virtual double alphaT(MatDir dir) {
    double ret = quadariaPINVOKE.Material_alphaT__SWIG_0(swigCPtr, (int)dir);
    return ret;
  }

  public virtual double alphaT() {
    double ret = quadariaPINVOKE.Material_alphaT__SWIG_1(swigCPtr);
    return ret;
  }

  public virtual double gamma() {
    double ret = quadariaPINVOKE.Material_gamma(swigCPtr);
    return ret;
  }

}
}

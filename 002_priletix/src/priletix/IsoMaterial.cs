/*
 * Wraps a native IsoMaterial as a Material. It exposes construction from elastic and strength
 * constants, copy and clone, stress for a strain vector, stiff and kapaCT results, and property
 * getters. Most getters come in pairs, one taking a Material.MatDir and one without, and each
 * calls its own native entry. The subclass passes an upcast pointer to Material and keeps its raw
 * pointer for its own calls. Dispose releases this level before handing over to the base.
 */
using System;
using System.Runtime.InteropServices;

namespace priletix {

public class IsoMaterial : Material {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the pointer from IsoMaterial_SWIGUpcast, and swigCPtr keeps the raw one for the
  /// IsoMaterial entry points below.
  /// </summary>
  internal IsoMaterial(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.IsoMaterial_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IsoMaterial obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The native object is deleted here only while the inherited swigCMemOwn is set. The flag is
  /// cleared first, so a repeat call or the base cleanup does not delete it again.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_IsoMaterial(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// yieldCrit crosses as its integer value, so the numbering of Material.YieldCriteria is what the
  /// native side receives. None of the value constructors check for a pending exception.
  /// </summary>
  public IsoMaterial(double E, double Gip, double Gtr, double gamma, double ft, double fc, Material.YieldCriteria yieldCrit, double eps, double alphaT) : this(quadariaPINVOKE.new_IsoMaterial__SWIG_0(E, Gip, Gtr, gamma, ft, fc, (int)yieldCrit, eps, alphaT), true) {
  }

  /// <summary>
  /// Each shorter constructor drops the last parameter and calls its own numbered native entry,
  /// down to one taking only E, Gip and Gtr. No C# default values are supplied.
  /// </summary>
  public IsoMaterial(double E, double Gip, double Gtr, double gamma, double ft, double fc, Material.YieldCriteria yieldCrit, double eps) : this(quadariaPINVOKE.new_IsoMaterial__SWIG_1(E, Gip, Gtr, gamma, ft, fc, (int)yieldCrit, eps), true) {
  }

  public IsoMaterial(double E, double Gip, double Gtr, double gamma, double ft, double fc, Material.YieldCriteria yieldCrit) : this(quadariaPINVOKE.new_IsoMaterial__SWIG_2(E, Gip, Gtr, gamma, ft, fc, (int)yieldCrit), true) {
  }

  public IsoMaterial(double E, double Gip, double Gtr, double gamma, double ft, double fc) : this(quadariaPINVOKE.new_IsoMaterial__SWIG_3(E, Gip, Gtr, gamma, ft, fc), true) {
  }

  public IsoMaterial(double E, double Gip, double Gtr, double gamma, double ft) : this(quadariaPINVOKE.new_IsoMaterial__SWIG_4(E, Gip, Gtr, gamma, ft), true) {
  }

  public IsoMaterial(double E, double Gip, double Gtr, double gamma) : this(quadariaPINVOKE.new_IsoMaterial__SWIG_5(E, Gip, Gtr, gamma), true) {
  }

  public IsoMaterial(double E, double Gip, double Gtr) : this(quadariaPINVOKE.new_IsoMaterial__SWIG_6(E, Gip, Gtr), true) {
  }

  /// <summary>
  /// This copy constructor also takes mapDict, an opaque native map passed by pointer. A native
  /// error raised during the copy is rethrown here through SWIGPendingException.
  /// </summary>
  public IsoMaterial(IsoMaterial arg, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) : this(quadariaPINVOKE.new_IsoMaterial__SWIG_7(IsoMaterial.getCPtr(arg), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public IsoMaterial(IsoMaterial arg) : this(quadariaPINVOKE.new_IsoMaterial__SWIG_8(IsoMaterial.getCPtr(arg)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public IsoMaterial assign(IsoMaterial arg) {
    // The result of assign is wrapped with ownership false, unlike the constructors, which pass
    // true.
    IsoMaterial ret = new IsoMaterial(quadariaPINVOKE.IsoMaterial_assign(swigCPtr, IsoMaterial.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The declared return type is DeepCloneable, so callers must cast to reach IsoMaterial members.
  /// A zero pointer gives null.
  /// </summary>
  public override DeepCloneable clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.IsoMaterial_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    IsoMaterial ret = (cPtr == IntPtr.Zero) ? null : new IsoMaterial(cPtr, false);
    return ret;
  }

  public override DeepCloneable clone() {
    IntPtr cPtr = quadariaPINVOKE.IsoMaterial_clone__SWIG_1(swigCPtr);
    IsoMaterial ret = (cPtr == IntPtr.Zero) ? null : new IsoMaterial(cPtr, false);
    return ret;
  }

  /// <summary>
  /// orig may be any Material, not only an IsoMaterial. Errors from the native copy are rethrown
  /// after the call.
  /// </summary>
  public override void copy(Material orig, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    quadariaPINVOKE.IsoMaterial_copy__SWIG_0(swigCPtr, Material.getCPtr(orig), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void copy(Material orig) {
    quadariaPINVOKE.IsoMaterial_copy__SWIG_1(swigCPtr, Material.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override Vec3d stress(Vec3d strain) {
    // The result Vec3d is wrapped with ownership true, unlike the non-owning clone wrappers. A
    // native error is rethrown before the value is returned.
    Vec3d ret = new Vec3d(quadariaPINVOKE.IsoMaterial_stress(swigCPtr, Vec3d.getCPtr(strain)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The stiff result is wrapped with ownership true, and no pending-exception check follows.
  /// </summary>
  public override SWIGTYPE_p_VecReal stiff() {
    SWIGTYPE_p_VecReal ret = new SWIGTYPE_p_VecReal(quadariaPINVOKE.IsoMaterial_stiff(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// The theta overload and the overload without it call separate native entries, and both rethrow
  /// native errors.
  /// </summary>
  public override SWIGTYPE_p_VecReal kapaCT(VectVec3d vec_unit_edge, double theta) {
    SWIGTYPE_p_VecReal ret = new SWIGTYPE_p_VecReal(quadariaPINVOKE.IsoMaterial_kapaCT__SWIG_0(swigCPtr, VectVec3d.getCPtr(vec_unit_edge), theta), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override SWIGTYPE_p_VecReal kapaCT(VectVec3d vec_unit_edge) {
    SWIGTYPE_p_VecReal ret = new SWIGTYPE_p_VecReal(quadariaPINVOKE.IsoMaterial_kapaCT__SWIG_1(swigCPtr, VectVec3d.getCPtr(vec_unit_edge)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// MatDir is passed as its integer value. The overload without a direction calls a separate
  /// native entry instead of passing a direction from C#. The same pattern repeats for Gtr, Gip,
  /// ft, fc, eps and alphaT.
  /// </summary>
  public override double E(Material.MatDir dir) {
    double ret = quadariaPINVOKE.IsoMaterial_E__SWIG_0(swigCPtr, (int)dir);
    return ret;
  }

  public override double E() {
    double ret = quadariaPINVOKE.IsoMaterial_E__SWIG_1(swigCPtr);
    return ret;
  }

  public override double Gtr(Material.MatDir dir) {
    double ret = quadariaPINVOKE.IsoMaterial_Gtr__SWIG_0(swigCPtr, (int)dir);
    return ret;
  }

  public override double Gtr() {
    double ret = quadariaPINVOKE.IsoMaterial_Gtr__SWIG_1(swigCPtr);
    return ret;
  }

  public override double Gip(Material.MatDir dir) {
    double ret = quadariaPINVOKE.IsoMaterial_Gip__SWIG_0(swigCPtr, (int)dir);
    return ret;
  }

  public override double Gip() {
    double ret = quadariaPINVOKE.IsoMaterial_Gip__SWIG_1(swigCPtr);
    return ret;
  }

  public override double ft(Material.MatDir dir) {
    double ret = quadariaPINVOKE.IsoMaterial_ft__SWIG_0(swigCPtr, (int)dir);
    return ret;
  }

  public override double ft() {
    double ret = quadariaPINVOKE.IsoMaterial_ft__SWIG_1(swigCPtr);
    return ret;
  }

  public override double fc(Material.MatDir dir) {
    double ret = quadariaPINVOKE.IsoMaterial_fc__SWIG_0(swigCPtr, (int)dir);
    return ret;
  }

  public override double fc() {
    double ret = quadariaPINVOKE.IsoMaterial_fc__SWIG_1(swigCPtr);
    return ret;
  }

  public override double eps(Material.MatDir dir) {
    double ret = quadariaPINVOKE.IsoMaterial_eps__SWIG_0(swigCPtr, (int)dir);
    return ret;
  }

  public override double eps() {
    double ret = quadariaPINVOKE.IsoMaterial_eps__SWIG_1(swigCPtr);
    return ret;
  }

  public override double alphaT(Material.MatDir dir) {
    double ret = quadariaPINVOKE.IsoMaterial_alphaT__SWIG_0(swigCPtr, (int)dir);
    return ret;
  }

  public override double alphaT() {
    double ret = quadariaPINVOKE.IsoMaterial_alphaT__SWIG_1(swigCPtr);
    return ret;
  }

  /// <summary>
  /// gamma is the only property getter with no MatDir overload.
  /// </summary>
  public override double gamma() {
    double ret = quadariaPINVOKE.IsoMaterial_gamma(swigCPtr);
    return ret;
  }

}

}

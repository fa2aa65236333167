/*
 * Wraps a native beam cross-section object so C# code can build it, copy it, query its section
 * values and ask it for stresses. Every member forwards to a quadariaPINVOKE entry point, passing
 * the native pointer held in swigCPtr. Constructors create a native object that this wrapper owns.
 * clone and assign wrap returned pointers without taking ownership. Dispose deletes the native
 * object only when owned, and calls that can fail on the native side check for a pending native
 * exception and rethrow it in C#.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Derives from Truss3DCroSec, so base-class members work on the same native object through the
/// upcast pointer given to the base constructor.
/// </summary>
public class Beam3DCroSecYZSymm : Truss3DCroSec {
  /// <summary>
  /// Native pointer typed for this class, used by every call below. HandleRef keeps the wrapper
  /// reachable for the length of a native call. It is reset to a zero handle once disposed.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object. The base receives the pointer
  /// converted by Beam3DCroSecYZSymm_SWIGUpcast, while this class keeps the unconverted cPtr for
  /// its own entry points.
  /// </summary>
  internal Beam3DCroSecYZSymm(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.Beam3DCroSecYZSymm_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so passing null to any native call hands the native side
  /// a null pointer rather than throwing here.
  /// </summary>
  internal static HandleRef getCPtr(Beam3DCroSecYZSymm obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The lock stops two threads from both seeing a live, owned handle and deleting it twice. The
  /// ownership flag is cleared before the delete, so a repeated Dispose skips it. The handle is
  /// zeroed whether or not it was owned. base.Dispose runs in every case so the base can release
  /// its own pointer.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_Beam3DCroSecYZSymm(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Creates a default native object and marks it owned, so Dispose will delete it.
  /// </summary>
  public Beam3DCroSecYZSymm() : this(quadariaPINVOKE.new_Beam3DCroSecYZSymm__SWIG_0(), true) {
  }

  /// <summary>
  /// Fullest overload. Each overload below drops one trailing argument and calls its own numbered
  /// native constructor, down to material, A, Iyy and Izz. All of them create an owned native
  /// object.
  /// </summary>
  public Beam3DCroSecYZSymm(Material material, double A, double Iyy, double Izz, double Ipp, double ky, double kz, int _group, double Wely, double iy, double Welz, double iz, double alpha_y, double alpha_z, double Wply, double Wplz, double Wt, double Ay_, double Az_, double Cw, double alpha_LT, double zg) : this(quadariaPINVOKE.new_Beam3DCroSecYZSymm__SWIG_1(Material.getCPtr(material), A, Iyy, Izz, Ipp, ky, kz, _group, Wely, iy, Welz, iz, alpha_y, alpha_z, Wply, Wplz, Wt, Ay_, Az_, Cw, alpha_LT, zg), true) {
  }

  public Beam3DCroSecYZSymm(Material material, double A, double Iyy, double Izz, double Ipp, double ky, double kz, int _group, double Wely, double iy, double Welz, double iz, double alpha_y, double alpha_z, double Wply, double Wplz, double Wt, double Ay_, double Az_, double Cw, double alpha_LT) : this(quadariaPINVOKE.new_Beam3DCroSecYZSymm__SWIG_2(Material.getCPtr(material), A, Iyy, Izz, Ipp, ky, kz, _group, Wely, iy, Welz, iz, alpha_y, alpha_z, Wply, Wplz, Wt, Ay_, Az_, Cw, alpha_LT), true) {
  }

  public Beam3DCroSecYZSymm(Material material, double A, double Iyy, double Izz, double Ipp, double ky, double kz, int _group, double Wely, double iy, double Welz, double iz, double alpha_y, double alpha_z, double Wply, double Wplz, double Wt, double Ay_, double Az_, double Cw) : this(quadariaPINVOKE.new_Beam3DCroSecYZSymm__SWIG_3(Material.getCPtr(material), A, Iyy, Izz, Ipp, ky, kz, _group, Wely, iy, Welz, iz, alpha_y, alpha_z, Wply, Wplz, Wt, Ay_, Az_, Cw), true) {
  }

  public Beam3DCroSecYZSymm(Material material, double A, double Iyy, double Izz, double Ipp, double ky, double kz, int _group, double Wely, double iy, double Welz, double iz, double alpha_y, double alpha_z, double Wply, double Wplz, double Wt, double Ay_, double Az_) : this(quadariaPINVOKE.new_Beam3DCroSecYZSymm__SWIG_4(Material.getCPtr(material), A, Iyy, Izz, Ipp, ky, kz, _group, Wely, iy, Welz, iz, alpha_y, alpha_z, Wply, Wplz, Wt, Ay_, Az_), true) {
  }

  public Beam3DCroSecYZSymm(Material material, double A, double Iyy, double Izz, double Ipp, double ky, double kz, int _group, double Wely, double iy, double Welz, double iz, double alpha_y, double alpha_z, double Wply, double Wplz, double Wt, double Ay_) : this(quadariaPINVOKE.new_Beam3DCroSecYZSymm__SWIG_5(Material.getCPtr(material), A, Iyy, Izz, Ipp, ky, kz, _group, Wely, iy, Welz, iz, alpha_y, alpha_z, Wply, Wplz, Wt, Ay_), true) {
  }

  public Beam3DCroSecYZSymm(Material material, double A, double Iyy, double Izz, double Ipp, double ky, double kz, int _group, double Wely, double iy, double Welz, double iz, double alpha_y, double alpha_z, double Wply, double Wplz, double Wt) : this(quadariaPINVOKE.new_Beam3DCroSecYZSymm__SWIG_6(Material.getCPtr(material), A, Iyy, Izz, Ipp, ky, kz, _group, Wely, iy, Welz, iz, alpha_y, alpha_z, Wply, Wplz, Wt), true) {
  }

  public Beam3DCroSecYZSymm(Material material, double A, double Iyy, double Izz, double Ipp, double ky, double kz, int _group, double Wely, double iy, double Welz, double iz, double alpha_y, double alpha_z, double Wply, double Wplz) : this(quadariaPINVOKE.new_Beam3DCroSecYZSymm__SWIG_7(Material.getCPtr(material), A, Iyy, Izz, Ipp, ky, kz, _group, Wely, iy, Welz, iz, alpha_y, alpha_z, Wply, Wplz), true) {
  }

  public Beam3DCroSecYZSymm(Material material, double A, double Iyy, double Izz, double Ipp, double ky, double kz, int _group, double Wely, double iy, double Welz, double iz, double alpha_y, double alpha_z, double Wply) : this(quadariaPINVOKE.new_Beam3DCroSecYZSymm__SWIG_8(Material.getCPtr(material), A, Iyy, Izz, Ipp, ky, kz, _group, Wely, iy, Welz, iz, alpha_y, alpha_z, Wply), true) {
  }

  public Beam3DCroSecYZSymm(Material material, double A, double Iyy, double Izz, double Ipp, double ky, double kz, int _group, double Wely, double iy, double Welz, double iz, double alpha_y, double alpha_z) : this(quadariaPINVOKE.new_Beam3DCroSecYZSymm__SWIG_9(Material.getCPtr(material), A, Iyy, Izz, Ipp, ky, kz, _group, Wely, iy, Welz, iz, alpha_y, alpha_z), true) {
  }

  public Beam3DCroSecYZSymm(Material material, double A, double Iyy, double Izz, double Ipp, double ky, double kz, int _group, double Wely, double iy, double Welz, double iz, double alpha_y) : this(quadariaPINVOKE.new_Beam3DCroSecYZSymm__SWIG_10(Material.getCPtr(material), A, Iyy, Izz, Ipp, ky, kz, _group, Wely, iy, Welz, iz, alpha_y), true) {
  }

  public Beam3DCroSecYZSymm(Material material, double A, double Iyy, double Izz, double Ipp, double ky, double kz, int _group, double Wely, double iy, double Welz, double iz) : this(quadariaPINVOKE.new_Beam3DCroSecYZSymm__SWIG_11(Material.getCPtr(material), A, Iyy, Izz, Ipp, ky, kz, _group, Wely, iy, Welz, iz), true) {
  }

  public Beam3DCroSecYZSymm(Material material, double A, double Iyy, double Izz, double Ipp, double ky, double kz, int _group, double Wely, double iy, double Welz) : this(quadariaPINVOKE.new_Beam3DCroSecYZSymm__SWIG_12(Material.getCPtr(material), A, Iyy, Izz, Ipp, ky, kz, _group, Wely, iy, Welz), true) {
  }

  public Beam3DCroSecYZSymm(Material material, double A, double Iyy, double Izz, double Ipp, double ky, double kz, int _group, double Wely, double iy) : this(quadariaPINVOKE.new_Beam3DCroSecYZSymm__SWIG_13(Material.getCPtr(material), A, Iyy, Izz, Ipp, ky, kz, _group, Wely, iy), true) {
  }

  public Beam3DCroSecYZSymm(Material material, double A, double Iyy, double Izz, double Ipp, double ky, double kz, int _group, double Wely) : this(quadariaPINVOKE.new_Beam3DCroSecYZSymm__SWIG_14(Material.getCPtr(material), A, Iyy, Izz, Ipp, ky, kz, _group, Wely), true) {
  }

  public Beam3DCroSecYZSymm(Material material, double A, double Iyy, double Izz, double Ipp, double ky, double kz, int _group) : this(quadariaPINVOKE.new_Beam3DCroSecYZSymm__SWIG_15(Material.getCPtr(material), A, Iyy, Izz, Ipp, ky, kz, _group), true) {
  }

  public Beam3DCroSecYZSymm(Material material, double A, double Iyy, double Izz, double Ipp, double ky, double kz) : this(quadariaPINVOKE.new_Beam3DCroSecYZSymm__SWIG_16(Material.getCPtr(material), A, Iyy, Izz, Ipp, ky, kz), true) {
  }

  public Beam3DCroSecYZSymm(Material material, double A, double Iyy, double Izz, double Ipp, double ky) : this(quadariaPINVOKE.new_Beam3DCroSecYZSymm__SWIG_17(Material.getCPtr(material), A, Iyy, Izz, Ipp, ky), true) {
  }

  public Beam3DCroSecYZSymm(Material material, double A, double Iyy, double Izz, double Ipp) : this(quadariaPINVOKE.new_Beam3DCroSecYZSymm__SWIG_18(Material.getCPtr(material), A, Iyy, Izz, Ipp), true) {
  }

  /// <summary>
  /// Shortest value-based overload: only the material and three numbers reach the native side,
  /// through a constructor distinct from every longer overload.
  /// </summary>
  public Beam3DCroSecYZSymm(Material material, double A, double Iyy, double Izz) : this(quadariaPINVOKE.new_Beam3DCroSecYZSymm__SWIG_19(Material.getCPtr(material), A, Iyy, Izz), true) {
  }

  /// <summary>
  /// Copies arg into a new owned native object, with mapDict passed through to the native copy. If
  /// the native side reports a pending exception, it is thrown from this constructor, so the caller
  /// never receives the wrapper.
  /// </summary>
  public Beam3DCroSecYZSymm(Beam3DCroSecYZSymm arg, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) : this(quadariaPINVOKE.new_Beam3DCroSecYZSymm__SWIG_20(Beam3DCroSecYZSymm.getCPtr(arg), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same as the constructor above but without a map, so it calls a different native copy
  /// constructor.
  /// </summary>
  public Beam3DCroSecYZSymm(Beam3DCroSecYZSymm arg) : this(quadariaPINVOKE.new_Beam3DCroSecYZSymm__SWIG_21(Beam3DCroSecYZSymm.getCPtr(arg)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Runs the native assignment on this object from arg. The returned pointer is wrapped with
  /// cMemoryOwn false, so disposing ret never deletes that native object. A pending native
  /// exception is thrown before ret is handed back.
  /// </summary>
  public Beam3DCroSecYZSymm assign(Beam3DCroSecYZSymm arg) {
    Beam3DCroSecYZSymm ret = new Beam3DCroSecYZSymm(quadariaPINVOKE.Beam3DCroSecYZSymm_assign(swigCPtr, Beam3DCroSecYZSymm.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero pointer from the native clone becomes null rather than a wrapper. A non-zero result is
  /// wrapped without ownership, so disposing the returned DeepCloneable does not free the native
  /// clone. mapDict is passed by pointer only.
  /// </summary>
  public override DeepCloneable clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.Beam3DCroSecYZSymm_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    Beam3DCroSecYZSymm ret = (cPtr == IntPtr.Zero) ? null : new Beam3DCroSecYZSymm(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Same null and ownership handling as the overload above, using the native clone that takes no
  /// map.
  /// </summary>
  public override DeepCloneable clone() {
    IntPtr cPtr = quadariaPINVOKE.Beam3DCroSecYZSymm_clone__SWIG_1(swigCPtr);
    Beam3DCroSecYZSymm ret = (cPtr == IntPtr.Zero) ? null : new Beam3DCroSecYZSymm(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Copies from orig, passed as its ElementCroSec pointer, into this native object, handing
  /// mapDict to the native side. Errors raised natively surface here as a thrown exception after
  /// the call.
  /// </summary>
  public override void copy(ElementCroSec orig, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    quadariaPINVOKE.Beam3DCroSecYZSymm_copy__SWIG_0(swigCPtr, ElementCroSec.getCPtr(orig), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Map-free variant of copy, using a separate native entry point, with the same pending-exception
  /// check.
  /// </summary>
  public override void copy(ElementCroSec orig) {
    quadariaPINVOKE.Beam3DCroSecYZSymm_copy__SWIG_1(swigCPtr, ElementCroSec.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native result is read first. If a native exception is pending it is thrown instead, and
  /// ret is discarded, so a failed comparison never returns false silently.
  /// </summary>
  public override bool strongerThan(ElementCroSec other) {
    bool ret = quadariaPINVOKE.Beam3DCroSecYZSymm_strongerThan(swigCPtr, ElementCroSec.getCPtr(other));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Shape queries such as this one and isIProfile below return the native answer directly, with no
  /// pending-exception check.
  /// </summary>
  public virtual bool isHollow() {
    bool ret = quadariaPINVOKE.Beam3DCroSecYZSymm_isHollow(swigCPtr);
    return ret;
  }

  public virtual bool isIProfile() {
    bool ret = quadariaPINVOKE.Beam3DCroSecYZSymm_isIProfile(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Each property from here reads or writes the native field on every access. Nothing is cached in
  /// C#, so values set through another wrapper of the same native object show up at once.
  /// </summary>
  public double Iyy {
    set {
      quadariaPINVOKE.Beam3DCroSecYZSymm_Iyy_set(swigCPtr, value);
    } 
    get {
      double ret = quadariaPINVOKE.Beam3DCroSecYZSymm_Iyy_get(swigCPtr);
      return ret;
    } 
  }

  public double Izz {
    set {
      quadariaPINVOKE.Beam3DCroSecYZSymm_Izz_set(swigCPtr, value);
    } 
    get {
      double ret = quadariaPINVOKE.Beam3DCroSecYZSymm_Izz_get(swigCPtr);
      return ret;
    } 
  }

  public double Ipp {
    set {
      quadariaPINVOKE.Beam3DCroSecYZSymm_Ipp_set(swigCPtr, value);
    } 
    get {
      double ret = quadariaPINVOKE.Beam3DCroSecYZSymm_Ipp_get(swigCPtr);
      return ret;
    } 
  }

  public double Cw {
    set {
      quadariaPINVOKE.Beam3DCroSecYZSymm_Cw_set(swigCPtr, value);
    } 
    get {
      double ret = quadariaPINVOKE.Beam3DCroSecYZSymm_Cw_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// ky, kz, iy, iz and the alpha_ properties below follow the same pattern: a plain native get and
  /// set per access.
  /// </summary>
  public double ky {
    set {
      quadariaPINVOKE.Beam3DCroSecYZSymm_ky_set(swigCPtr, value);
    } 
    get {
      double ret = quadariaPINVOKE.Beam3DCroSecYZSymm_ky_get(swigCPtr);
      return ret;
    } 
  }

  public double kz {
    set {
      quadariaPINVOKE.Beam3DCroSecYZSymm_kz_set(swigCPtr, value);
    } 
    get {
      double ret = quadariaPINVOKE.Beam3DCroSecYZSymm_kz_get(swigCPtr);
      return ret;
    } 
  }

  public double iy {
    set {
      quadariaPINVOKE.Beam3DCroSecYZSymm_iy_set(swigCPtr, value);
    } 
    get {
      double ret = quadariaPINVOKE.Beam3DCroSecYZSymm_iy_get(swigCPtr);
      return ret;
    } 
  }

  public double iz {
    set {
      quadariaPINVOKE.Beam3DCroSecYZSymm_iz_set(swigCPtr, value);
    } 
    get {
      double ret = quadariaPINVOKE.Beam3DCroSecYZSymm_iz_get(swigCPtr);
      return ret;
    } 
  }

  public double alpha_y {
    set {
      quadariaPINVOKE.Beam3DCroSecYZSymm_alpha_y_set(swigCPtr, value);
    } 
    get {
      double ret = quadariaPINVOKE.Beam3DCroSecYZSymm_alpha_y_get(swigCPtr);
      return ret;
    } 
  }

  public double alpha_z {
    set {
      quadariaPINVOKE.Beam3DCroSecYZSymm_alpha_z_set(swigCPtr, value);
    } 
    get {
      double ret = quadariaPINVOKE.Beam3DCroSecYZSymm_alpha_z_get(swigCPtr);
      return ret;
    } 
  }

  public double alpha_LT {
    set {
      quadariaPINVOKE.Beam3DCroSecYZSymm_alpha_LT_set(swigCPtr, value);
    } 
    get {
      double ret = quadariaPINVOKE.Beam3DCroSecYZSymm_alpha_LT_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Ay and Az are read and written through their own native accessors. The constructor arguments
  /// Ay_ and Az_ reach the native object only through the constructor calls above.
  /// </summary>
  public double Ay {
    set {
      quadariaPINVOKE.Beam3DCroSecYZSymm_Ay_set(swigCPtr, value);
    } 
    get {
      double ret = quadariaPINVOKE.Beam3DCroSecYZSymm_Ay_get(swigCPtr);
      return ret;
    } 
  }

  public double Az {
    set {
      quadariaPINVOKE.Beam3DCroSecYZSymm_Az_set(swigCPtr, value);
    } 
    get {
      double ret = quadariaPINVOKE.Beam3DCroSecYZSymm_Az_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// zg is exposed as a property, and only the fullest constructor overload passes a zg value to
  /// the native side.
  /// </summary>
  public double zg {
    set {
      quadariaPINVOKE.Beam3DCroSecYZSymm_zg_set(swigCPtr, value);
    } 
    get {
      double ret = quadariaPINVOKE.Beam3DCroSecYZSymm_zg_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The only virtual one among these section-modulus queries, so a subclass can replace it. Wply,
  /// Welz_min_abs, Wplz and Wt below are non-virtual native calls.
  /// </summary>
  public virtual double Wely_min_abs() {
    double ret = quadariaPINVOKE.Beam3DCroSecYZSymm_Wely_min_abs(swigCPtr);
    return ret;
  }

  /// <summary>
  /// A method call into Beam3DCroSecYZSymm_Wply, separate from the Wply_ property at 308, which
  /// uses its own get and set entry points.
  /// </summary>
  public double Wply() {
    double ret = quadariaPINVOKE.Beam3DCroSecYZSymm_Wply(swigCPtr);
    return ret;
  }

  public double Welz_min_abs() {
    double ret = quadariaPINVOKE.Beam3DCroSecYZSymm_Welz_min_abs(swigCPtr);
    return ret;
  }

  public double Wplz() {
    double ret = quadariaPINVOKE.Beam3DCroSecYZSymm_Wplz(swigCPtr);
    return ret;
  }

  public double Wt() {
    double ret = quadariaPINVOKE.Beam3DCroSecYZSymm_Wt(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Field accessors for Wply_, Wplz_ and Wt_. Writing them goes straight to the native fields,
  /// while the Wply(), Wplz() and Wt() methods above go through separate native calls.
  /// </summary>
  public double Wply_ {
    set {
      quadariaPINVOKE.Beam3DCroSecYZSymm_Wply__set(swigCPtr, value);
    } 
    get {
      double ret = quadariaPINVOKE.Beam3DCroSecYZSymm_Wply__get(swigCPtr);
      return ret;
    } 
  }

  public double Wplz_ {
    set {
      quadariaPINVOKE.Beam3DCroSecYZSymm_Wplz__set(swigCPtr, value);
    } 
    get {
      double ret = quadariaPINVOKE.Beam3DCroSecYZSymm_Wplz__get(swigCPtr);
      return ret;
    } 
  }

  public double Wt_ {
    set {
      quadariaPINVOKE.Beam3DCroSecYZSymm_Wt__set(swigCPtr, value);
    } 
    get {
      double ret = quadariaPINVOKE.Beam3DCroSecYZSymm_Wt__get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Forwards to the native shape test. Like isHollow, it has no exception check.
  /// </summary>
  public virtual bool isCircular() {
    bool ret = quadariaPINVOKE.Beam3DCroSecYZSymm_isCircular(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Hands the compressive force, both moments and eps to the native routine and returns its
  /// integer result unchanged, with no pending-exception check.
  /// </summary>
  public virtual int croSecClass(double Ncompr, double My, double Mz, double eps) {
    int ret = quadariaPINVOKE.Beam3DCroSecYZSymm_croSecClass(swigCPtr, Ncompr, My, Mz, eps);
    return ret;
  }

  /// <summary>
  /// Passes the visitor by its native pointer, so dispatch happens on the native side. A visitor
  /// error surfaces as a thrown exception after the call.
  /// </summary>
  public override void accept(CroSecVisitor v) {
    quadariaPINVOKE.Beam3DCroSecYZSymm_accept__SWIG_0(swigCPtr, CroSecVisitor.getCPtr(v));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Two-argument visitor form that also passes the element's native pointer. It has the same
  /// pending-exception check.
  /// </summary>
  public override void accept(CroSecVisitor_Element v, Element e) {
    quadariaPINVOKE.Beam3DCroSecYZSymm_accept__SWIG_1(swigCPtr, CroSecVisitor_Element.getCPtr(v), Element.getCPtr(e));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Three sig_min overloads (N with My and Mz, N with My, N alone) each call a distinct native
  /// entry point. The shorter forms are not built from the longer one on the C# side.
  /// </summary>
  public override double sig_min(double N, double My, double Mz) {
    double ret = quadariaPINVOKE.Beam3DCroSecYZSymm_sig_min__SWIG_0(swigCPtr, N, My, Mz);
    return ret;
  }

  public override double sig_min(double N, double My) {
    double ret = quadariaPINVOKE.Beam3DCroSecYZSymm_sig_min__SWIG_1(swigCPtr, N, My);
    return ret;
  }

  public override double sig_min(double N) {
    double ret = quadariaPINVOKE.Beam3DCroSecYZSymm_sig_min__SWIG_2(swigCPtr, N);
    return ret;
  }

  /// <summary>
  /// sig_max mirrors sig_min: three overloads, each with its own native call, and no
  /// pending-exception check.
  /// </summary>
  public override double sig_max(double N, double My, double Mz) {
    double ret = quadariaPINVOKE.Beam3DCroSecYZSymm_sig_max__SWIG_0(swigCPtr, N, My, Mz);
    return ret;
  }

  public override double sig_max(double N, double My) {
    double ret = quadariaPINVOKE.Beam3DCroSecYZSymm_sig_max__SWIG_1(swigCPtr, N, My);
    return ret;
  }

  public override double sig_max(double N) {
    double ret = quadariaPINVOKE.Beam3DCroSecYZSymm_sig_max__SWIG_2(swigCPtr, N);
    return ret;
  }

  /// <summary>
  /// tau_y_max overloads take Mt, then optionally Vy and Vz, each reaching a separate native entry
  /// point and returning its value directly.
  /// </summary>
  public override double tau_y_max(double Mt, double Vy, double Vz) {
    double ret = quadariaPINVOKE.Beam3DCroSecYZSymm_tau_y_max__SWIG_0(swigCPtr, Mt, Vy, Vz);
    return ret;
  }

  public override double tau_y_max(double Mt, double Vy) {
    double ret = quadariaPINVOKE.Beam3DCroSecYZSymm_tau_y_max__SWIG_1(swigCPtr, Mt, Vy);
    return ret;
  }

  public override double tau_y_max(double Mt) {
    double ret = quadariaPINVOKE.Beam3DCroSecYZSymm_tau_y_max__SWIG_2(swigCPtr, Mt);
    return ret;
  }

  /// <summary>
  /// tau_z_max mirrors tau_y_max, with one native entry point per argument count.
  /// </summary>
  public override double tau_z_max(double Mt, double Vy, double Vz) {
    double ret = quadariaPINVOKE.Beam3DCroSecYZSymm_tau_z_max__SWIG_0(swigCPtr, Mt, Vy, Vz);
    return ret;
  }

  public override double tau_z_max(double Mt, double Vy) {
    double ret = quadariaPINVOKE.Beam3DCroSecYZSymm_tau_z_max__SWIG_1(swigCPtr, Mt, Vy);
    return ret;
  }

  public override double tau_z_max(double Mt) {
    double ret = quadariaPINVOKE.Beam3DCroSecYZSymm_tau_z_max__SWIG_2(swigCPtr, Mt);
    return ret;
  }

}

}

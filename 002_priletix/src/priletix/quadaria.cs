/*
 * Exposes native engine functions and constants as static C# members. Each method turns its
 * arguments into native handles through getCPtr, or into ints by casting, and calls the matching
 * quadariaPINVOKE entry point. Any native pointer it gets back is wrapped in a new proxy object.
 * Methods that follow the call with a SWIGPendingException check throw a native-side error as a
 * managed exception instead of returning a result. Readonly fields are read from native code once,
 * while the properties query native code on every access.
 */
namespace priletix {
/// <summary>
/// Static facade over the native engine; every call crosses into native code through
/// quadariaPINVOKE, and most calls check for a native exception afterwards.
/// </summary>
public class quadaria {
  public static string encode_base64(string source) {
    string ret = quadariaPINVOKE.encode_base64(source);
    // The check comes after the native call and before the return, so a value produced alongside a
    // recorded native error is never handed back.
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static string decode_base64(string source) {
    string ret = quadariaPINVOKE.decode_base64(source);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static LicenseType license_type_from_string(string lic_type) {
    // The native int is cast straight to LicenseType, and a C# enum cast accepts any int, so a
    // value with no named member passes through unchanged.
    LicenseType ret = (LicenseType)quadariaPINVOKE.license_type_from_string(lic_type);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// These readonly statics are filled in by the type initializer before the class's static fields
  /// are first used, so each reflects the native value at that moment and is not re-read.
  /// </summary>
  public readonly static double K_LIMIT_BJ_REAL = quadariaPINVOKE.K_LIMIT_BJ_REAL_get();
  public readonly static double VERY_SMALL_NUM = quadariaPINVOKE.VERY_SMALL_NUM_get();
  public readonly static double SMALL_NUM = quadariaPINVOKE.SMALL_NUM_get();
  public readonly static double SMALL_NUM3 = quadariaPINVOKE.SMALL_NUM3_get();
  public readonly static double DEFAULT_SPLIT_TOLERANCE = quadariaPINVOKE.DEFAULT_SPLIT_TOLERANCE_get();
  public readonly static double ABS_BEAM_LENGTH_LIMIT = quadariaPINVOKE.ABS_BEAM_LENGTH_LIMIT_get();
  public readonly static double REL_BEAM_LENGTH_LIMIT = quadariaPINVOKE.REL_BEAM_LENGTH_LIMIT_get();
  /// <summary>
  /// Unlike the readonly fields, this getter calls native code on each read.
  /// </summary>
  public static double minimum_lic_version {
    get {
      double ret = quadariaPINVOKE.minimum_lic_version_get();
      return ret;
    } 
  }

  public readonly static int TRIALVERSION_MAX_BEAMS = quadariaPINVOKE.TRIALVERSION_MAX_BEAMS_get();
  public readonly static int TRIALVERSION_MAX_SHELLS = quadariaPINVOKE.TRIALVERSION_MAX_SHELLS_get();
  public static string license_mechanism_to_string(LicenseMechanism mechanism) {
    // The enum crosses the boundary as its underlying int value.
    string ret = quadariaPINVOKE.license_mechanism_to_string((int)mechanism);
    return ret;
  }

  public static LicenseMechanism license_mechanism_from_string(string mechanism) {
    LicenseMechanism ret = (LicenseMechanism)quadariaPINVOKE.license_mechanism_from_string(mechanism);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static SWIGTYPE_p_time_t to_time_t(SWIGTYPE_p_boost__gregorian__date date) {
    // The date goes over as a raw native handle, and the returned handle is wrapped with true
    // passed as the second constructor argument, as in every pointer-returning method here.
    SWIGTYPE_p_time_t ret = new SWIGTYPE_p_time_t(quadariaPINVOKE.to_time_t(SWIGTYPE_p_boost__gregorian__date.getCPtr(date)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static SWIGTYPE_p_boost__gregorian__date from_time_t(SWIGTYPE_p_time_t s) {
    SWIGTYPE_p_boost__gregorian__date ret = new SWIGTYPE_p_boost__gregorian__date(quadariaPINVOKE.from_time_t(SWIGTYPE_p_time_t.getCPtr(s)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static SWIGTYPE_p_boost__gregorian__date date_of_compilation() {
    SWIGTYPE_p_boost__gregorian__date ret = new SWIGTYPE_p_boost__gregorian__date(quadariaPINVOKE.date_of_compilation(), true);
    return ret;
  }

  public static double squared_distance(Vec3d vec1, Vec3d vec2) {
    // Both vectors are passed as native handles, and the result is a plain double, so no proxy is
    // created.
    double ret = quadariaPINVOKE.squared_distance(Vec3d.getCPtr(vec1), Vec3d.getCPtr(vec2));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Vec3d normalize(Vec3d a) {
    // A new Vec3d proxy wraps the native result, leaving the argument's proxy separate.
    Vec3d ret = new Vec3d(quadariaPINVOKE.normalize(Vec3d.getCPtr(a)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static SWIGTYPE_p_Mat33 rotationMatrix(double phix, double phiy, double phiz) {
    // The three angles are passed through unchanged, and no pending-exception check follows this
    // call.
    SWIGTYPE_p_Mat33 ret = new SWIGTYPE_p_Mat33(quadariaPINVOKE.rotationMatrix(phix, phiy, phiz), true);
    return ret;
  }

  public static SWIGTYPE_p_VecReal prod(SWIGTYPE_p_Mat33 Ti, SWIGTYPE_p_VecReal v) {
    // prod, prod6 and prod8 follow the same pattern and differ only in the vector type they wrap.
    SWIGTYPE_p_VecReal ret = new SWIGTYPE_p_VecReal(quadariaPINVOKE.prod(SWIGTYPE_p_Mat33.getCPtr(Ti), SWIGTYPE_p_VecReal.getCPtr(v)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static SWIGTYPE_p_VecReal6 prod6(SWIGTYPE_p_Mat33 Ti, SWIGTYPE_p_VecReal6 v) {
    SWIGTYPE_p_VecReal6 ret = new SWIGTYPE_p_VecReal6(quadariaPINVOKE.prod6(SWIGTYPE_p_Mat33.getCPtr(Ti), SWIGTYPE_p_VecReal6.getCPtr(v)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static SWIGTYPE_p_VecReal8 prod8(SWIGTYPE_p_Mat33 Ti, SWIGTYPE_p_VecReal8 v) {
    SWIGTYPE_p_VecReal8 ret = new SWIGTYPE_p_VecReal8(quadariaPINVOKE.prod8(SWIGTYPE_p_Mat33.getCPtr(Ti), SWIGTYPE_p_VecReal8.getCPtr(v)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static int all_loadcases {
    get {
      // Read from native code on every access, like the two properties below.
      int ret = quadariaPINVOKE.all_loadcases_get();
      return ret;
    } 
  }

  public static int MAX_NUM_INTERSECTIONS {
    get {
      // Each read calls native code.
      int ret = quadariaPINVOKE.MAX_NUM_INTERSECTIONS_get();
      return ret;
    } 
  }

  public static int NO_EXCENTRICITY {
    get {
      // Each read calls native code.
      int ret = quadariaPINVOKE.NO_EXCENTRICITY_get();
      return ret;
    } 
  }

}

}

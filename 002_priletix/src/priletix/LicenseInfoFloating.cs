/*
 * Wraps a native floating-license record in a disposable managed object that forwards each
 * property access and method to native calls through quadariaPINVOKE. The public constructor gives
 * an owning instance and the internal one may give a non-owning one; only an owning instance
 * deletes its native object on Dispose or finalization. Properties read and write the native
 * fields on each access, so nothing is cached here. Calls that take strings or objects check
 * SWIGPendingException afterwards and rethrow a native error as a managed exception.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class LicenseInfoFloating : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object; because the field is public, any holder can
  /// clear it and take over deletion.
  /// </summary>
  public bool swigCMemOwn;

  internal LicenseInfoFloating(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(LicenseInfoFloating obj) {
    // A null wrapper becomes a zero handle, so native code receives a null pointer and no
    // NullReferenceException is thrown here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LicenseInfoFloating() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Suppressing finalization stops the finalizer from repeating cleanup that has already run.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock keeps the finalizer and an explicit Dispose from deleting twice; clearing the flag
    // first and then zeroing the handle turns every later call into a no-op.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_LicenseInfoFloating(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public LicenseInfoFloating() : this(quadariaPINVOKE.new_LicenseInfoFloating(), true) {
  }

  public LicenseType type {
    set {
      // The enum crosses to native code as its int value.
      quadariaPINVOKE.LicenseInfoFloating_type_set(swigCPtr, (int)value);
    } 
    get {
      LicenseType ret = (LicenseType)quadariaPINVOKE.LicenseInfoFloating_type_get(swigCPtr);
      return ret;
    } 
  }

  public string user_name {
    set {
      quadariaPINVOKE.LicenseInfoFloating_user_name_set(swigCPtr, value);
      // A native error is held as a pending exception and rethrown here, once the native call has
      // returned.
      if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = quadariaPINVOKE.LicenseInfoFloating_user_name_get(swigCPtr);
      if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool is_cloud_license {
    set {
      quadariaPINVOKE.LicenseInfoFloating_is_cloud_license_set(swigCPtr, value);
    } 
    get {
      bool ret = quadariaPINVOKE.LicenseInfoFloating_is_cloud_license_get(swigCPtr);
      return ret;
    } 
  }

  public int product_version {
    set {
      quadariaPINVOKE.LicenseInfoFloating_product_version_set(swigCPtr, value);
    } 
    get {
      int ret = quadariaPINVOKE.LicenseInfoFloating_product_version_get(swigCPtr);
      return ret;
    } 
  }

  public int license_version {
    set {
      quadariaPINVOKE.LicenseInfoFloating_license_version_set(swigCPtr, value);
    } 
    get {
      int ret = quadariaPINVOKE.LicenseInfoFloating_license_version_get(swigCPtr);
      return ret;
    } 
  }

  public SWIGTYPE_p_time_t issue_date {
    set {
      quadariaPINVOKE.LicenseInfoFloating_issue_date_set(swigCPtr, SWIGTYPE_p_time_t.getCPtr(value));
      if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      // Each get builds a new wrapper that is marked as owner of the returned pointer.
      SWIGTYPE_p_time_t ret = new SWIGTYPE_p_time_t(quadariaPINVOKE.LicenseInfoFloating_issue_date_get(swigCPtr), true);
      if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public SWIGTYPE_p_time_t expiration_date {
    set {
      quadariaPINVOKE.LicenseInfoFloating_expiration_date_set(swigCPtr, SWIGTYPE_p_time_t.getCPtr(value));
      if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      SWIGTYPE_p_time_t ret = new SWIGTYPE_p_time_t(quadariaPINVOKE.LicenseInfoFloating_expiration_date_get(swigCPtr), true);
      if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool load_from_file(string lic_path) {
    bool ret = quadariaPINVOKE.LicenseInfoFloating_load_from_file__SWIG_0(swigCPtr, lic_path);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// With no path the native side picks the file, and unlike the path overload this one checks no
  /// pending exception.
  /// </summary>
  public bool load_from_file() {
    bool ret = quadariaPINVOKE.LicenseInfoFloating_load_from_file__SWIG_1(swigCPtr);
    return ret;
  }

  public bool load_from_license_info(LicenseInfo license_info) {
    bool ret = quadariaPINVOKE.LicenseInfoFloating_load_from_license_info(swigCPtr, LicenseInfo.getCPtr(license_info));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string save_to_file(string lic_path) {
    string ret = quadariaPINVOKE.LicenseInfoFloating_save_to_file__SWIG_0(swigCPtr, lic_path);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string save_to_file() {
    string ret = quadariaPINVOKE.LicenseInfoFloating_save_to_file__SWIG_1(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Static, so it runs without an instance and passes no handle.
  /// </summary>
  public static bool remove_file() {
    bool ret = quadariaPINVOKE.LicenseInfoFloating_remove_file();
    return ret;
  }

  public string summary() {
    string ret = quadariaPINVOKE.LicenseInfoFloating_summary(swigCPtr);
    return ret;
  }

  public void setIssueDate(int year, int month, int day) {
    // The three ints go to native code unchanged; no range check happens here.
    quadariaPINVOKE.LicenseInfoFloating_setIssueDate(swigCPtr, year, month, day);
  }
}

}

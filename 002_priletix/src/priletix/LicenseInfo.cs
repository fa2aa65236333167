/*
 * Read-only view of a native licence record: each method queries the native object through
 * swigCPtr and converts the result to a managed bool, string or enum. Only internal code can
 * construct it, so instances come from elsewhere in this assembly.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// What the licence validation found: holder, type and dates of the licence.
/// </summary>
public class LicenseInfo : IDisposable {
  private HandleRef swigCPtr;
  public bool swigCMemOwn;

  internal LicenseInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(LicenseInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LicenseInfo() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_LicenseInfo(swigCPtr);
        }
        // Zeroing the handle makes later Dispose calls, including the finalizer's, do nothing.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public bool has_expired() {
    return quadariaPINVOKE.LicenseInfo_has_expired(swigCPtr);
  }

  public LicenseType license_type() {
    // The native integer is cast straight to LicenseType, so the enum's member order must match
    // the native numbering.
    return (LicenseType)quadariaPINVOKE.LicenseInfo_license_type(swigCPtr);
  }

  public static string license_type_as_string(LicenseType type) {
    // Static, so it needs no instance; the enum travels to native code as its int value.
    return quadariaPINVOKE.LicenseInfo_license_type_as_string((int)type);
  }

  public string user_name() {
    return quadariaPINVOKE.LicenseInfo_user_name(swigCPtr);
  }

  public string user_email() {
    return quadariaPINVOKE.LicenseInfo_user_email(swigCPtr);
  }

  public bool has_issue_date() {
    return quadariaPINVOKE.LicenseInfo_has_issue_date(swigCPtr);
  }

  public string issue_date_as_string() {
    return quadariaPINVOKE.LicenseInfo_issue_date_as_string(swigCPtr);
  }

  public string expir_date_as_string() {
    return quadariaPINVOKE.LicenseInfo_expir_date_as_string(swigCPtr);
  }

}

}

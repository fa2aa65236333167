/*
 * Exposes a native license validator to managed code; the only way to get one here is instance(),
 * since the class has no public constructor. validate_license takes a license path and a key path,
 * license_info, error_flg and error_msg read back native state, and test and test_withErrorMsg
 * pass a Model to native checks, the latter returning a string. The wrapper from instance() does
 * not own the native object, so disposing it never deletes the validator.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class LicenseValidation : IDisposable {
  private HandleRef swigCPtr;
  public bool swigCMemOwn;

  internal LicenseValidation(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(LicenseValidation obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LicenseValidation() {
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
          quadariaPINVOKE.delete_LicenseValidation(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public static LicenseValidation instance() {
    IntPtr cPtr = quadariaPINVOKE.LicenseValidation_instance();
    // A zero pointer yields null; any other pointer is wrapped with ownership false.
    LicenseValidation ret = (cPtr == IntPtr.Zero) ? null : new LicenseValidation(cPtr, false);
    return ret;
  }

  public void validate_license(string lic_path, string key_path) {
    // This method returns nothing, so a native failure reported as a pending exception is the only
    // error it raises.
    quadariaPINVOKE.LicenseValidation_validate_license(swigCPtr, lic_path, key_path);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public LicenseInfo license_info() {
    // The LicenseInfo wrapper does not own its pointer, so disposing it leaves the native record
    // in place.
    LicenseInfo ret = new LicenseInfo(quadariaPINVOKE.LicenseValidation_license_info(swigCPtr), false);
    return ret;
  }

  public bool save_machine_id(string machineIDPath) {
    bool ret = quadariaPINVOKE.LicenseValidation_save_machine_id(swigCPtr, machineIDPath);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public string test_withErrorMsg(Model model) {
    string ret = quadariaPINVOKE.LicenseValidation_test_withErrorMsg(swigCPtr, Model.getCPtr(model));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void test(Model model, LicenseType min_reqirement) {
    // The minimum requirement goes across as its int value; the one-argument overload calls a
    // separate native entry that takes no such value.
    quadariaPINVOKE.LicenseValidation_test__SWIG_0(swigCPtr, Model.getCPtr(model), (int)min_reqirement);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public void test(Model model) {
    quadariaPINVOKE.LicenseValidation_test__SWIG_1(swigCPtr, Model.getCPtr(model));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool error_flg() {
    bool ret = quadariaPINVOKE.LicenseValidation_error_flg(swigCPtr);
    return ret;
  }

  public string error_msg() {
    string ret = quadariaPINVOKE.LicenseValidation_error_msg(swigCPtr);
    return ret;
  }

  public void unload() {
    quadariaPINVOKE.LicenseValidation_unload(swigCPtr);
  }

  public bool supportHasExpired(int mainVersionNumber) {
    // The version number is passed unchanged, and the bool comes straight from native code.
    bool ret = quadariaPINVOKE.LicenseValidation_supportHasExpired(swigCPtr, mainVersionNumber);
    return ret;
  }
}

}

// Replacement of the native FEM kernel (libquadaria): the licence stand-in (priletix.LicenseValidation,
// LicenseInfo). It never validates: it reads no key and no licence file, makes no key and writes
// no machine id; every model is reported as not licensed, and the licence info describes an
// unlicensed, expired state.
#include <string>

#include "swig_glue.h"

namespace qx {

const char* const kNoLicence =
    "No valid licence: this build of Quadaria carries no licence validation, so the licensed "
    "analysis components do not run. The SynoRo toolkit runs without a licence.";

class LicenseInfo {
 public:
  bool has_expired() const { return true; }
  int license_type() const { return 0; }  // LicenseType.Trial: the lowest level
  std::string user_name() const { return ""; }
  std::string user_email() const { return ""; }
  bool has_issue_date() const { return false; }
  std::string issue_date_as_string() const { return ""; }
  std::string expir_date_as_string() const { return "expired"; }
};

class LicenseValidation {
 public:
  static LicenseValidation& instance() {
    static LicenseValidation inst;
    return inst;
  }
  // Accepts nothing: neither file is opened.
  void validate_license(const std::string&, const std::string&) { error_msg = kNoLicence; }
  void unload() { error_msg = kNoLicence; }
  bool save_machine_id(const std::string&) { return false; }
  std::string test(const void*) const { return kNoLicence; }
  LicenseInfo info;
  std::string error_msg = kNoLicence;
};

}  // namespace qx

using namespace qx;

QX_FN(void*, LicenseValidation_instance)() { return &LicenseValidation::instance(); }
QX_FN(void, delete_LicenseValidation)(void* p) {}  // the singleton lives as long as the library
QX_FN(void, LicenseValidation_validate_license)(void* self, const char* lic, const char* key) {
  QX_TRY ref<LicenseValidation>(self).validate_license(lic ? lic : "", key ? key : ""); QX_CATCH()
}
QX_FN(void, LicenseValidation_unload)(void* self) { QX_TRY ref<LicenseValidation>(self).unload(); QX_CATCH() }
QX_FN(char*, LicenseValidation_test_withErrorMsg)(void* self, void* model) {
  QX_TRY return managedString(ref<LicenseValidation>(self).test(model)); QX_CATCH(nullptr)
}
QX_FN(bool, LicenseValidation_error_flg)(void* self) { return true; }
QX_FN(char*, LicenseValidation_error_msg)(void* self) {
  QX_TRY return managedString(ref<LicenseValidation>(self).error_msg); QX_CATCH(nullptr)
}
QX_FN(bool, LicenseValidation_save_machine_id)(void* self, const char* path) {
  QX_TRY return ref<LicenseValidation>(self).save_machine_id(path ? path : ""); QX_CATCH(false)
}
QX_FN(void*, LicenseValidation_license_info)(void* self) { return &ref<LicenseValidation>(self).info; }

QX_FN(void, delete_LicenseInfo)(void* p) {
  if (p != &LicenseValidation::instance().info) delete static_cast<LicenseInfo*>(p);
}
QX_FN(bool, LicenseInfo_has_expired)(void* self) { return ref<LicenseInfo>(self).has_expired(); }
QX_FN(int, LicenseInfo_license_type)(void* self) { return ref<LicenseInfo>(self).license_type(); }
QX_FN(bool, LicenseInfo_has_issue_date)(void* self) { return ref<LicenseInfo>(self).has_issue_date(); }
#define QX_INFO_STRING(name)                                                                   \
  QX_FN(char*, LicenseInfo_##name)(void* self) {                                               \
    QX_TRY return managedString(ref<LicenseInfo>(self).name()); QX_CATCH(nullptr)              \
  }
QX_EXPORT char *CSharp_priletix_LicenseInfo_license_type_as_string(int type) {
  static const char *names[] = {"Trial", "Free", "Educational", "Commercial"};
  return managedString(type >= 0 && type < 4 ? names[type] : "unknown");
}
QX_INFO_STRING(user_name)
QX_INFO_STRING(user_email)
QX_INFO_STRING(issue_date_as_string)
QX_INFO_STRING(expir_date_as_string)

/*
 * Resolves the license-related file paths, which all sit under one directory taken from an INI
 * entry or a plug-in default. It also wraps a priletix LicenseValidation object. Each query method
 * calls getLicense with the default paths, which fetches that object and validates it against the
 * license and key files again before anything is read from it.
 */
using System;
using System.IO;

using Quadaria.Utilities;

namespace Quadaria.Licenses
{
    /**
     * \brief Helper class for dealing with Quadaria3D 
     * licenses.
     */
    public static class License
    {
        #region public static methods

        /**
        * \brief Version string
        * 
        *\return product name, version and build number
        */
        public static String version() {
            return "Quadaria3D 1.3.3 - build 200511";
        }

        public static string licensePath()
        {   // assemble the default license path
            // An entry "license_path" in the INI file takes precedence; otherwise the default is
            // the plug-in path, the Quadaria directory and then "License".
            return INIReader.Instance()
                .asString("license_path",
                      Path.Combine(
                          Utils.PluginPath(),
                          Utils.quadariaDir(),
                          "License"));
        }

        public static string licenseFilePath()
        {
            // The PRO license file wins whenever it exists; otherwise the standard license.lic in
            // the same directory is used, and licensePath is evaluated again for each path built.
            return File.Exists(licenseProFilePath())
                 ? licenseProFilePath()
                 : Path.Combine(licensePath(), "license.lic");
        }

        public static string licenseProFilePath()
        {
            return Path.Combine(licensePath(), "licensePRO.lic");
        }

        public static string keyFilePath()
        {
            return Path.Combine(licensePath(), "public.key");
        }

        public static string machineIDFilePath()
        {
            return Path.Combine(licensePath(), "machine.id");
        }

        public static priletix.LicenseValidation getLicense(string licFilepath = "",
                                                       string keyFilepath = "")
        {
            // Only an empty string selects the default path; a null argument is passed on
            // unchanged.
            if (licFilepath == "")
                licFilepath = License.licenseFilePath();

            if (keyFilepath == "")
                keyFilepath = License.keyFilePath();

            priletix.LicenseValidation lic = priletix.LicenseValidation.instance();
            // Clearing swigCMemOwn tells the SWIG proxy it does not own the native object, so
            // disposing or finalizing this wrapper will not delete it.
            lic.swigCMemOwn = false;
            lic.validate_license(licFilepath, keyFilepath);

            return lic;
        }

        public static bool has_expired()
        {
            priletix.LicenseValidation lic = getLicense();
            return lic.license_info().has_expired();
        }

        public static priletix.LicenseType licenseType()
        {
            priletix.LicenseValidation lic = getLicense();
            return lic.license_info().license_type();
        }

        public static void unload()
        {
            priletix.LicenseValidation lic = getLicense();
            lic.unload();
        }

        public static bool license_is_valid(Models.Model model,
                                            out string message)
        {
            priletix.LicenseValidation lic = getLicense();
            message = lic.test_withErrorMsg(model.febmodel);

            // The license counts as valid when the returned error text is null, empty or only
            // whitespace.
            return message == null || message.Trim() == "";
        }

        #endregion
    }
}

/*
 * A hidden Grasshopper component reports the license status as a list of text lines, and its
 * context menu saves a machine-id file and installs a license file. SolveInstance first probes the
 * native license library, and if that fails it reports the missing DLL and stops. Otherwise it
 * reads the license type, dates and licensee and builds the text in a fixed order. Each menu
 * handler runs a file dialog and records its progress in a step counter that goes into any error
 * message. After a license file has been copied successfully, ExpireSolution makes the component
 * recompute so that its output reflects the new license.
 */
using System;
using System.Collections.Generic;

using System.Drawing;

using Quadaria.GHopper.Utilities;
using Quadaria.Utilities;
using Quadaria.Licenses;

using Grasshopper.Kernel;
using System.Windows.Forms;


using Quadaria.Licenses;
using Grasshopper.Kernel.Types;
using System.Windows.Forms;
using System.IO;


namespace Quadaria.GHopper.Licenses
{
  public class Component_License : GH_Component
  {
    public Component_License()
      : base("License (Quadaria3D)", "License",
        "Informs you about and lets you manage your current license. " +
        "Right-click on the icon and you can save your machine-id or load a license via the context menu.",
              CategoryName.name(),
              SubCategoryName.license())
    {
      // Turns off the viewport preview; the component produces only text.
      this.Hidden = true;
    }

    protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
    {
    }

    protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
    {
      // Single unnamed output that receives the whole list of text lines at once.
      pManager.Register_StringParam("", "", "Information regarding the license.");
    }

    protected override void SolveInstance(IGH_DataAccess DA)
    {
      // Lines are collected here and written to the output only at the end, after the license has
      // been read.
      List<GH_String> info = new List<GH_String>();
      info.Add(new GH_String("-----------"));
      info.Add(new GH_String(License.version()));
      info.Add(new GH_String("for RHINO 6"));
      info.Add(new GH_String("-----------"));

      try
      {
        // The factory method "License.getLicense()" could raise a TypeInitializationException
        License.getLicense("", "").unload();

      }
      catch (System.TypeInitializationException)
      {
        // The missing library is reported both by a dialog and as an error on the component;
        // returning here leaves the output unset.
        MessageBox.Show(missing_quadaria_dll_msg);

        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, missing_quadaria_dll_msg);

        return;
      }

      // A fresh license object is fetched for the real query, since the probe object was unloaded.
      var license_validation = License.getLicense("", "");

      // A validation error does not stop the method: its message is listed and shown as a warning,
      // and the license details are still read and appended.
      if (license_validation.error_flg())
      {
        info.Add(new GH_String(license_validation.error_msg()));
        info.Add(new GH_String("-----------"));

        AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, license_validation.error_msg());

      }

      string lic_name = license_validation.license_info().user_name();
      string lic_email = license_validation.license_info().user_email();
      priletix.LicenseType lic_type = license_validation.license_info().license_type();
      string lic_type_str = priletix.LicenseInfo.license_type_as_string(lic_type);

      // Educational licenses get a fixed label in place of the library's text.
      if (lic_type == priletix.LicenseType.Educational)
      {
        lic_type_str = "Educational";
      }

      string lic_expir = license_validation.license_info().expir_date_as_string();
      string lic_issued = license_validation.license_info().issue_date_as_string();

      // Only the Commercial type counts as commercial, so Educational, Trial and Free all show the
      // non-commercial notice.
      bool commercial_use = (lic_type == priletix.LicenseType.Commercial);

      info.Add(new GH_String("License type: " + lic_type_str));

      if (!commercial_use)
      {
        info.Add(new GH_String("FOR NON-COMMERCIAL USE ONLY"));
      }
      else
      {
        info.Add(new GH_String("FOR COMMERCIAL USE"));
      }

      info.Add(new GH_String("Date of expiration: " + lic_expir));


      // The issue date line is added only when the license has one.
      if (license_validation.license_info().has_issue_date()) info.Add(new GH_String("Date of issue: " + lic_issued));

      info.Add(new GH_String("-----------"));

      // Trial and Free licenses get a purchase hint, and every other type lists the licensee, with
      // the e-mail only when it is not empty.
      if (lic_type == priletix.LicenseType.Trial || lic_type == priletix.LicenseType.Free)
      {
        string str = "In order to purchase a Quadaria3D license visit 'http://www.structural-plugin.example'.";

        info.Add(new GH_String(str));
        info.Add(new GH_String("-----------"));
      }
      else
      {
        info.Add(new GH_String("Licensee:"));

        info.Add(new GH_String(lic_name));

        if (lic_email != "")
        {
          info.Add(new GH_String("E-Mail: " + lic_email));
        }
      }

      info.Add(new GH_String(" "));
      info.Add(new GH_String("Best regards,"));
      info.Add(new GH_String("your Quadaria3D-team"));

      // The output is set before the INI warning is checked, so that warning appears only as a
      // runtime message.
      DA.SetDataList(0, info);

      INIReader ini = INIReader.Instance();
      if (ini.warning != "")
      {
        AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, ini.warning);
      }
    }

    protected override void AppendAdditionalComponentMenuItems(
     ToolStripDropDown iMenu)
    {
      // Both entries are added enabled and unchecked, with the same icon.
      Menu_AppendItem(
        iMenu,
        "Save machine-id file",
        saveMachineId,
        Properties.Resources.AssemblyInfo,
        true,
        false);

      Menu_AppendItem(
        iMenu,
        "Load license file",
        loadLicenseFile,
        Properties.Resources.AssemblyInfo,
        true,
        false);
    }

    private void saveMachineId(Object sender, EventArgs e)
    {
      string fileName = "";
      // Counts progress through the handler so that the generic exception message can show where
      // it failed.
      int step = 0;
      try
      {
        step = 1;
        SaveFileDialog saveFileDialog1 = new SaveFileDialog();

        step = 2;
        saveFileDialog1.Filter = "id files (*.id)|*.id|All files (*.*)|*.*";

        step = 3;
        // The dialog opens in the directory the license library uses for machine-id files.
        saveFileDialog1.InitialDirectory = License.machineIDFilePath();

        step = 4;
        saveFileDialog1.Title = "Save id-file of your computer";

        step = 5;
        if (saveFileDialog1.ShowDialog() == DialogResult.OK)
        {
          step = 6;
          fileName = saveFileDialog1.FileName;
          step = 7;

          priletix.LicenseValidation lic = priletix.LicenseValidation.instance();
          // Clearing the SWIG ownership flag stops this wrapper from releasing the native object
          // when it is disposed or finalized.
          lic.swigCMemOwn = false;

          step = 8;

          bool success = false;

          try
          {
            // Any exception from saving counts as a failure and leads to the write-permission
            // message below.
            success = lic.save_machine_id(saveFileDialog1.FileName);
          }
          catch
          {
            success = false;
          }


          step = 9;
          if (success)
          {
            step = 10;
            MessageBox.Show("The machine-id has been saved to '" + saveFileDialog1.FileName + "'");
          }
          else
          {
            step = 11;
            MessageBox.Show("Could not save machine-id to '" + saveFileDialog1.FileName + "'. " +
              "Is the target write protected? Do you have the necessary rights?");
          }
        }
      }
      catch (System.TypeInitializationException)
      {
        // Raised when the native license library cannot be loaded; this message is shared with
        // SolveInstance.
        MessageBox.Show(missing_quadaria_dll_msg);
      }
      catch (Exception w)
      {
        // Other exceptions are reported with the step reached, and then a second save is attempted
        // under the relative name "machine.id".
        MessageBox.Show("An exception occurred during saving the machine.id to '" + fileName + "' at step " + step + ". \n" +
          " Exception: '" + w.Message + "'\n" + "I will save the machine.id-file to 'C:\\machine.id'.");

        priletix.LicenseValidation lic = priletix.LicenseValidation.instance();
        lic.swigCMemOwn = false;
        lic.save_machine_id("machine.id");
      }
    }

    private void loadLicenseFile(Object sender, EventArgs e)
    {
      // Progress counter used in the generic exception message; the early-return paths set it to
      // 8, 11 or 14.
      int step = 0;
      string fileName = "";
      try
      {
        OpenFileDialog openFileDialog1 = new OpenFileDialog();
        step = 1;
        fileName = openFileDialog1.FileName;

        openFileDialog1.Filter = "lic files (*.lic)|*.lic|All files (*.*)|*.*";
        openFileDialog1.InitialDirectory = "C:";
        openFileDialog1.Title = "Load license file";

        step = 2;
        if (openFileDialog1.ShowDialog() == DialogResult.OK)
        {

          step = 3;
          // A missing license directory is created, and the user is told that the public key file
          // must be copied into it by hand.
          if (!Directory.Exists(License.licensePath()))
          {
            step = 4;

            MessageBox.Show("The default license directory '" + License.licensePath() + "' does not exist and thus I create it. " +
              "Please search the Quadaria installation directory for the file 'public.key' and copy it to the new license directory. " +
              "You can set the default license directory in 'quadaria.ini' which is located in the 'Quadaria'-folder. " +
              "This file can be edited with any text editor");

            step = 5;

            Directory.CreateDirectory(License.licensePath());

            step = 6;
          }

          // If the chosen file does not exist, the handler stops before any copy is made.
          if (!File.Exists(openFileDialog1.FileName))
          {
            step = 7;

            MessageBox.Show("The license-file '" + openFileDialog1.FileName + "' does not exist.");

            step = 8;

            return;
          }

          try
          {
            // Overwrites any existing license file at the path the license library reads from.
            File.Copy(openFileDialog1.FileName, License.licenseProFilePath(), true);

            step = 9;
          }
          catch (UnauthorizedAccessException uu)
          {
            // Access denied usually means missing write rights, so the user is advised to run
            // Rhino as an administrator.
            MessageBox.Show(uu.Message + "\nStart Rhino as an administrator and try again.");

            step = 14;
            return;

          }
          catch (Exception r)
          {
            step = 10;
            MessageBox.Show(r.Message + "\n" +
              "The file '" + openFileDialog1.FileName + "' could not be copied to '" + License.licenseProFilePath());
            step = 11;
            return;
          }

          MessageBox.Show("The license-file '" + openFileDialog1.FileName + "' has been successfully copied.");

          step = 12;

          // Expiring the solution reruns SolveInstance, so the output shows the newly installed
          // license.
          ExpireSolution(true);
          step = 13;
        }
      }
      catch (Exception w)
      {
        MessageBox.Show("An exception occurred during loading the machine.id from '" + fileName +
          "' at step " + step + ". \n" + " Exception: '" + w.Message + "'\n");
      }
    }





    public override System.Guid ComponentGuid
    {
      // Saved definitions refer to the component by this id, so it must stay constant.
      get { return new Guid("{bc3c2ccd-8f49-491d-adf9-5fc6c1b13351}"); }
    }

    // The Exposure enum indicates where in the Toolbar the icon should exist by default.
    public override GH_Exposure Exposure
    {
      get { return GH_Exposure.secondary; }
    }


    /// <summary>
    /// Shared by SolveInstance and saveMachineId whenever the native license library fails to
    /// initialize.
    /// </summary>
    string missing_quadaria_dll_msg = "Grasshopper can not find a suitable version of 'quadaria.dll'. " +
      "Check whether you use Quadaria3D 64bit with Rhino 5 64bit (it has 64 in its program name) and Quadaria3D 32 bit with all " +
      "other Rhino versions. Try to uninstall and reinstall Quadaria. " +
      "If this does not help check out the trouble shooting section of the manual.";

    /// <summary>
    /// Provides an Icon for the component.
    /// </summary>
    protected override System.Drawing.Bitmap Icon
    {
      get
      {
        return Properties.Resources.LicenceInformation;
      }
    }
  }

  internal class NamespaceDoc
  {
  }
}

/*
 * Turns a list of cross sections into table rows: a caption row, a units row and one row per cross
 * section, output as strings. The list from the last solve is kept in the crosecs field for the
 * context menu's save action. That action writes a binary .bin file, a BinaryFormatter .dat file,
 * or CSV text for any other extension. Both the solve and the CSV save refuse to produce output if
 * any cross section lacks a family or a name.
 */
using Grasshopper.Kernel;
using Quadaria.CrossSections;
using Quadaria.GHopper;
using Quadaria.GHopper.Utilities;
using Quadaria.Properties;
using Quadaria.Utilities;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace Quadaria.GHopper.CrossSections
{
  public class Component_CroSec_TableWrite : GH_Component
  {
    #region component evaluation
    /// <summary>
    /// Shared with saveCroSecTable: it holds the list from the last solve that had input and stays
    /// empty until then.
    /// </summary>
    protected List<CroSec> crosecs = new List<CroSec>();

    public Component_CroSec_TableWrite()
      : base(
        "Generate Cross Section Table (Quadaria3D)",
        "GenCSTable",
        "Converts a list of cross sections into a string\nwhich can be streamed as a csv-file and used as a cross section table. Use 'Save cross section table to file' from the context menu to save the table to '.bin', '.dat' or '.csv' files",
        CategoryName.name(),
        SubCategoryName.crosec())
    { Hidden = true; }

    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
      pManager.AddParameter(new Param_CrossSection(), "Cross sections", "CroSecs",
        "List of cross sections with properties to be written to a table.", GH_ParamAccess.list);
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      pManager.Register_StringParam("Table", "Table", "Cross section properties in the format needed for cross section tables.");
    }

    protected override void SolveInstance(IGH_DataAccess DA)
    {
      List<GH_CrossSection> ghCrosecs = new List<GH_CrossSection>();
      // With no input there is no output, and the stored list keeps its previous contents.
      if (!DA.GetDataList(0, ghCrosecs)) return;
      crosecs = FromGH.Values(ghCrosecs);
      MessageLogger logger = new MessageLogger();
      List<string> rows = toCSV(crosecs, logger);
      // Any logged problem turns the whole result into an error; no partial table is output.
      if (logger.hasMessage())
      {
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, logger.message());
        return;
      }
      DA.SetDataList(0, ToGH.Values(rows));
    }

    /// <summary>
    /// Both caption rows come from an empty CroSecTableRow. The same row object is then refilled
    /// for each cross section and turned into a string at once, so reusing it does not mix rows.
    /// Message indices are zero-based: if the second of three cross sections lacks a name, the
    /// message reads 'Cross section number 1 has no name.'
    /// </summary>
    protected List<string> toCSV(List<CroSec> crosecs, MessageLogger logger)
    {
      List<string> rows = new List<string>();
      CroSecTableRow crosecRow = new CroSecTableRow();
      rows.Add(crosecRow.captionHeadings());
      rows.Add(crosecRow.captionUnits());      

      for (int i = 0; i < crosecs.Count; ++i)
      {
        CroSec crosec = crosecs[i];
        // Family is checked first, so a cross section missing both reports only the missing
        // family.
        if (crosec.family == "") logger.add("Cross section number " + i + " has no family name.");
        else if (crosec.name == "") logger.add("Cross section number " + i + " has no name.");
        else
        {
          crosec.writeToTableRow(crosecRow);
          rows.Add(crosecRow.ToString());
        }
      }
      return rows;
    }

    protected override void AppendAdditionalComponentMenuItems(ToolStripDropDown iMenu)
    {
      Menu_AppendItem(iMenu, "Save cross section table to file", saveCroSecTable, Resources.GenerateCrossSectionTable, true, false);
    }

    private void saveCroSecTable(object sender, EventArgs e)
    {
      string _path = "";
      
      try
      {
        SaveFileDialog saveFileDialog = new SaveFileDialog();
        saveFileDialog.Filter = "bin files (*.bin)|*.bin|dat files (*.dat)|*.dat|csv files (*.csv)|*.csv|All files (*.*)|*.*";
        saveFileDialog.InitialDirectory = "";
        saveFileDialog.Title = "Save id-file of your computer";
        if (saveFileDialog.ShowDialog() == DialogResult.OK)
        {
          _path = saveFileDialog.FileName;
          // The extension match is exact and case-sensitive, so anything other than '.bin' or
          // '.dat' falls through to CSV text.
          if (Path.GetExtension(_path) == ".bin")
          {
            using (FileStream fs = File.Create(_path))
            {
              using (BinaryWriter binWriter = new BinaryWriter(fs))
              {
                CroSecReaderWriter.write(crosecs, binWriter);
              }
              // Returning inside the using blocks still disposes the writer and the stream.
              return;
            }
          }
          else if (Path.GetExtension(_path) == ".dat")
          {
            using (FileStream fs = File.Create(_path))
            {
              BinaryFormatter bf = new BinaryFormatter();
              bf.Serialize(fs, crosecs);
              return;
            }
          }
          MessageLogger logger = new MessageLogger();
          List<string> csv = toCSV(crosecs, logger);
          // Unlike SolveInstance, missing names are shown in a message box here and no file is
          // written.
          if( logger.hasMessage() ) System.Windows.Forms.MessageBox.Show(logger.message());
          else using (TextWriter tw = new StreamWriter(_path))
          {
            foreach (string line in csv) tw.WriteLine(line);
          }
        }
      }
      catch (Exception ex)
      {
        // Any exception from the dialog, file creation or serialization ends up here with the path
        // shown; _path is still empty if the failure came before a file was chosen.
        System.Windows.Forms.MessageBox.Show("An exception occurred during saving the cross section table to '" + _path + "': " + ex.Message);
      }
    }

    #endregion

    public override Guid ComponentGuid
    {
      get { return new Guid("{77A208AE-855D-41FE-946B-7B0F2F070AD0}"); }
    }

    public override GH_Exposure Exposure
    {
      get { return GH_Exposure.tertiary; }
    }

    protected override Bitmap Icon
    {
      get { return Resources.GenerateCrossSectionTable; }
    }
  }
}

/*
 * Reads a cross section table from a file path and outputs its cross sections, plus the heading
 * text from CroSecTable.read as verification info. An empty path falls back to the default table
 * location. The context menu's file dialog writes the chosen path straight into the path input and
 * reruns the solution.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using Quadaria.CrossSections;
using Quadaria.GHopper;
using Quadaria.GHopper.Utilities;
using Quadaria.Properties;
using Quadaria.Utilities;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Quadaria.GHopper.CrossSections
{
  public class Component_CroSec_TableRead : GH_Component
  {
    /// <summary>
    /// Stays empty here; it only seeds the path input's default and the dialog's starting folder.
    /// </summary>
    private string table_path = "";
    private static string default_table_path = Path.Combine(Utils.quadariaDir(), "CrossSectionValues.bin");

    public Component_CroSec_TableRead() : base(
      "Read Cross Section Table from File (Quadaria3D)",
      "ReadCSTable",
      "Reads cross section data from a csv-file.",
      CategoryName.name(),
      SubCategoryName.crosec())
    { Hidden = true; }
    
    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
      table_path = "";
      pManager.AddTextParameter("File path of cross section table", "Path", "File path to the location of the cross section table.", GH_ParamAccess.item, table_path);
      Params.Input[0].Optional = true; 
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      pManager.RegisterParam(new Param_CrossSection(), "Cross section", "CroSec", "Cross sections read from cross section table.");
      pManager.Register_StringParam("Info", "Info", "Information regarding the verification of the cross section table. Table rows with a non-empty entry in column one get verified against calculated cross section properties. A message is generated if deviation is more than 10% with respect to the calculated value. Positive values mean that the calculated value is larger than that of the table.");
    }

    protected override void SolveInstance(IGH_DataAccess DA)
    {
      GH_String ghPath = new GH_String("");
      DA.GetData(0, ref ghPath);
      // An empty or unwired path uses the default table. Path.Combine returns default_table_path
      // unchanged when that path is already rooted.
      if (ghPath.Value=="") ghPath = new GH_String(Path.Combine(Utils.PluginPath(), default_table_path));

      string headingTxt;
      CroSecTable croSecTable = new CroSecTable();
      // Any failure while reading is reported as an error and leaves both outputs unset.
      try
      {
        headingTxt = croSecTable.read(ghPath.Value);
      }
      catch (Exception exc)
      {
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, exc.Message);
        return;
      }
      // Each table entry is wrapped and collected, in read order, into one data tree for output 0.
      Grasshopper.DataTree<GH_CrossSection> ghCrosecTree = new Grasshopper.DataTree<GH_CrossSection>();
      foreach (CroSec_Beam crosec in croSecTable.crosecs)
        ghCrosecTree.Add(new GH_CrossSection(crosec));
      DA.SetDataTree(0, ghCrosecTree);
      DA.SetData(1, new GH_String(headingTxt));
    }

    #region Menu_Options
    public override Guid ComponentGuid
    {
      get { return new Guid("{1250DB85-C1BA-466E-98B4-03E1C57C3FE8}"); }
    }

    public override GH_Exposure Exposure
    {
      get { return GH_Exposure.tertiary; }
    }
    #endregion

    protected override void AppendAdditionalComponentMenuItems(ToolStripDropDown iMenu)
    {
      Menu_AppendItem(iMenu, "Select file path to cross section definitions", selectFilePath_Click, Resources.ModifyBeam, true, false);
    }

    private void selectFilePath_Click(object sender, EventArgs e)
    {
      OpenFileDialog openFileDialog = new OpenFileDialog();
      // The first filter entry is the default choice, so .bin files are listed first.
      openFileDialog.Filter = "bin files (*.bin)|*.bin|dat files (*.dat)|*.dat|csv files (*.csv)|*.csv|All files (*.*)|*.*";
      openFileDialog.InitialDirectory = table_path;
      openFileDialog.Title = "Select a csv file with definitions of cross section properties";
      if (openFileDialog.ShowDialog() == DialogResult.OK)
      {
        // The chosen path replaces whatever volatile data the path input held, at branch {0}, item
        // 0, so the next solve reads it through DA.GetData(0, ...).
        GH_Path gH_Path = new GH_Path(0);
        Params.Input[0].ClearData();
        Params.Input[0].AddVolatileData(gH_Path, 0, new GH_String(openFileDialog.FileName));
        // Expiring the solution makes SolveInstance read the newly chosen file.
        ExpirePreview(true);
        ExpireSolution(true);
      }
    }

    protected override System.Drawing.Bitmap Icon
    {
      get { return Resources.CrossSectionTableFromFile; }
    }
  }
}

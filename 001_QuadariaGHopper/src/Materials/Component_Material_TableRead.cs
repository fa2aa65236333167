using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using System.Drawing;
using Quadaria.Utilities;
using Quadaria.Materials;
using Quadaria.GHopper.Utilities;
using Rhino.Geometry;
using Rhino.DocObjects;
using System.Windows.Forms;

namespace Quadaria.GHopper.Materials
{
  /// <summary>
  /// Component for reading a table of material properties from a csv-file.
  /// </summary>
  public class Component_Material_TableRead : GH_Component
  {
    string table_path;
    /// <summary>
    /// This path is relative. SolveInstance puts the plugin path in front of it.
    /// </summary>
    static string default_table_path = Path.Combine(Utils.quadariaDir(), "MaterialProperties.csv");
    public Component_Material_TableRead()
      : base("Read Material Table from File (Quadaria3D)",
        "ReadMatTable",
        "Reads a list of materials from a table given in csv-format.", 
        CategoryName.name(),
        SubCategoryName.material())
    {
      Hidden = true;
    }

    /// <summary>
    /// Registers all the input parameters for this component.
    /// </summary>
    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
      // An empty default path means the table shipped with the plugin is read. The same string is
      // the starting folder of the file dialog.
      table_path = "";
      pManager.AddTextParameter("File path of cross section table", "Path", "File path to the location of the cross section table.", GH_ParamAccess.item, table_path);
      Params.Input[0].Optional = true;
    }

    /// <summary>
    /// Registers all the output parameters for this component.
    /// </summary>
    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      pManager.RegisterParam(new Param_FemMaterial(),"Material", "Mat", "Material properties");
    }

    /// <summary>
    /// This is the method that actually does the work.
    /// </summary>
    protected override void SolveInstance(IGH_DataAccess DA)
    {
      GH_String gh_s = new GH_String("");
      DA.GetData(0, ref gh_s);
      // Empty input falls back to the default table under the plugin directory.
      if (gh_s.Value == "")
      { gh_s = new GH_String(Path.Combine(Utils.PluginPath(), default_table_path)); }

      List<FemMaterial> mats = new List<FemMaterial>();
      // A missing or malformed file becomes an error message on the component and no output,
      // instead of an exception.
      try
      {
        mats = FemMaterial.readMaterialTable(gh_s.Value);
      }
      catch (Exception e)
      {
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, e.Message);
        return;
      }
      List<GH_FemMaterial> ghmats = ToGH.Values(mats);
      
      DA.SetDataList(0, ghmats);

    }

    /// <summary>
    /// Gets the unique ID for this component. Do not change this ID after release.
    /// </summary>
    public override Guid ComponentGuid
    {
      get { return new Guid("{22346428-C94E-4994-AB40-C53E42393BB1}"); }
    }

    public override GH_Exposure Exposure
    {
      get { return GH_Exposure.primary; }
    }

    /// <summary>
    /// Provides an Icon for the component.
    /// </summary>
    protected override System.Drawing.Bitmap Icon
    {
      get
      {
        return Properties.Resources.MaterialTableFromFile;
      }
    }

    protected override void AppendAdditionalComponentMenuItems(ToolStripDropDown iMenu)
    {
      Menu_AppendItem(iMenu,
                    "Select file path to material definitions",
                    selectFilePath_Click,
                    Properties.Resources.MaterialSelektor);
    }

    private void selectFilePath_Click(object sender, EventArgs e)
    {
      OpenFileDialog open_dialog = new OpenFileDialog();
      open_dialog.Filter = "csv files (*.csv)|*.csv|All files (*.*)|*.*";
      open_dialog.InitialDirectory = table_path;
      open_dialog.Title = "Select a csv file with definitions of material properties";
      if (open_dialog.ShowDialog()== DialogResult.OK)
      {
        // The chosen file is placed straight on input 0 as a single item at path {0}, replacing
        // whatever data it held.
        GH_Path p = new GH_Path(0);
        Params.Input[0].ClearData();
        Params.Input[0].AddVolatileData(p, 0, new Grasshopper.Kernel.Types.GH_String(open_dialog.FileName));
        // then we need to expire the previewcaches for the respective components
        ExpirePreview(true);
        // and we need to have the component recalculated
        ExpireSolution(true);
      }
    }
  }
}

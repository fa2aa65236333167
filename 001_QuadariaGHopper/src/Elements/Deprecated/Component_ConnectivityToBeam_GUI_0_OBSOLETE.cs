using System;
using System.Collections.Generic;
using System.Drawing;
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using Quadaria.Elements;
using Quadaria.Utilities;
using Quadaria.GHopper.Utilities;
using Quadaria.Geometry;

namespace Quadaria.GHopper.Elements.Deprecated
{
  /// <summary>
  /// Quadaria Element component. This is an interface to use Quadaria's API in Grasshopper.
  /// </summary>
  public class Component_ConnectivityToBeam_GUI_0_OBSOLETE : GH_Component
  {
    #region public methods

    /// <summary>
    /// Constructor
    /// </summary>
    public Component_ConnectivityToBeam_GUI_0_OBSOLETE ()
      : base("Connectivity to Beam (Quadaria3D)", "ConToBeam",
        "Creates beams with default properties from given connectivity diagram",
        CategoryName.name(), SubCategoryName.model()) { Hidden = true; }
    #endregion

    #region properties
    /// <summary>
    /// Ensures version compatibility
    /// </summary>
    public override Guid ComponentGuid
    { get { return new Guid("{8EB824B4-F5CB-45a3-805E-822A54716E55}"); } }

    /// <summary>
    /// exposure in ribbon
    /// </summary>
    public override GH_Exposure Exposure
    { get { return GH_Exposure.hidden; } }

    /// <summary>
    /// icon visible in ribbon
    /// </summary>
    protected override System.Drawing.Bitmap Icon
    { get { return Properties.Resources.ConnectivityToBeam; } }
    #endregion

    #region input & output register
    /// <summary>
    /// Registers all the input parameters for this component.
    /// </summary>
    protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
    {
      // Tree access: each branch stands for one node, and its branch position i is used as that
      // node's index. Each value in the branch is the index of a node connected to it.
      pManager.AddIntegerParameter("Connectivity", "C", "input connectivity diagram", GH_ParamAccess.tree);

      pManager.AddTextParameter("Identifier", "Id", "Identifier of beam in model. Need not be unique.",
      GH_ParamAccess.list, default_id);
      // Make this parameter optional
      pManager[1].Optional = true;
    }

    /// <summary>
    /// Registers all the output parameters for this component.
    /// </summary>
    protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
    {
      pManager.RegisterParam(new Param_Element(), "Element", "Elem", "Beam");
    }
    #endregion

    #region solve instance
    /// <summary>
    /// This is the method that actually does the work.
    /// </summary>
    /// <param name="DA"> The DA object is used to retrieve from inputs and store in outputs.</param>
    protected override void SolveInstance(IGH_DataAccess DA)
    {
      GH_Structure<GH_Integer> con = new GH_Structure<GH_Integer>();
      if (DA.GetDataTree("Connectivity", out con))
      {
        if (con == null)
          return;
        List<GH_String> ids = new List<GH_String>();
        // If no identifiers are supplied, a single default identifier is used for every beam.
        if (!DA.GetDataList(1, ids))
          ids.Add(new GH_String(default_id));
        DataTree<GH_Element> data = new DataTree<GH_Element>();
        int k = 0;
        // Branch order must follow node order, because the branch position becomes the start index
        // of the beam.
        for (int i = 0; i < con.PathCount; i++)
        {
          int Count = con[i].Count;
          for (int j = 0; j < Count; j++)
          {
            int index_B = con[i][j].Value;
            // Keeping only index_B > i makes an edge listed under both of its nodes produce one
            // beam. Self-references are dropped too. Example: branches {1,2}, {0,2}, {0,1} give
            // beams 0-1, 0-2 and 1-2.
            if (index_B > i)
            {
              BuilderBeam beam = new BuilderBeam(i, index_B);
              beam.id = ids[k].Value;
              // k stops at the last identifier, so that identifier is reused for all remaining
              // beams. With 2 ids and 4 beams, beams 1, 2 and 3 get ids[1].
              if (k < ids.Count - 1)
                k++;
              data.Add(new GH_Element(beam));
            }
          }
        }
        DA.SetDataTree(0, data);
      }
    }
    #endregion
    #region global fields
    static string default_id = "";
    #endregion
  }
}

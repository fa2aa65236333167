/*
 * Grasshopper component that registers a line-to-beam interface but performs no conversion. It
 * takes lines, points, flags, a limit distance and identifiers, and it offers points, beams and
 * info outputs. SolveInstance only raises an error message that points the user to a newer
 * component, so none of the outputs ever receives data. The component is listed under a literal
 * subcategory string and kept out of the toolbar by its hidden exposure.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Quadaria.Utilities;
using Quadaria.GHopper.Geometry;
using Quadaria.Properties;
using Quadaria.GHopper.Utilities;
using Quadaria.Elements.Deprecated;


namespace Quadaria.GHopper.Elements.Deprecated
{
  public class Line2Beam_0_OBSOLETE : GH_Component
  {
    private static readonly bool default_remove_dup = true;
    private static readonly bool default_new = true;
    private static readonly double default_limit_dist = 0.005;
    private static readonly string default_id = "";

    /// <summary>
    /// The constructor leaves Hidden untouched. The subcategory is a literal string rather than a
    /// SubCategoryName value.
    /// </summary>
    public Line2Beam_0_OBSOLETE()
      : base("Line to beam deprecated! (Quadaria3D)", // Name
        "LineToBeam Depr!",//Nickname
        "Deprecated: Extracts connectivity information - beams - and common points from given lines. " +
        "Lines that meet at a common point are thus connected with each other. " +
        "Quadaria assumes input to be in meter. Will be removed in one of the next versions.",
        CategoryName.name(), // Category
        "ZZZ-Deprecated") // Subcategory
    {
    }

    /// <summary>
    /// These inputs are registered, but SolveInstance never reads them. Only the Line input is
    /// required.
    /// </summary>
    protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
    {
      pManager.AddCurveParameter("Line", "Line",
        "these lines will be connected if they meet at their end-points. " +
        "Node and connection indices may change if lines are added.",
        GH_ParamAccess.list);
      pManager.AddPointParameter("Point", "Pt",
        "these points will be inserted at the beginning of the graphs node-list. " +
        "This makes it easy to reference them by index.",
        GH_ParamAccess.list);
      pManager[1].Optional = true;
      pManager.AddBooleanParameter("New", "New", "if false, lines will only be added to the graph if they connect to given points",
        GH_ParamAccess.item, default_new);
      pManager[2].Optional = true;
      pManager.AddBooleanParameter("Remove", "Remove", "remove duplicate edges - " +
        "otherwise there could be two elements on the same spot which is normally not what you want",
        GH_ParamAccess.item, default_remove_dup);
      pManager[3].Optional = true;
      pManager.AddNumberParameter(
        "LDist", "LDist", "Limit Distance for coincident points", GH_ParamAccess.item, default_limit_dist);
      pManager[4].Optional = true;
      
      pManager.AddTextParameter("Identifier", "Id", "Identifier of beam in model. Need not be unique.",
        GH_ParamAccess.list, default_id);
      pManager[5].Optional = true;

    }

    /// <summary>
    /// Three outputs are declared, but nothing is ever set on them.
    /// </summary>
    protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
    {
      pManager.Register_PointParam("Point", "Pt", "nodes of the model");
      pManager.RegisterParam(new Param_Element(), "Beam", "Beam", "beams of the model with default properties");
      pManager.Register_StringParam("Info", "Info", "information regarding the conversion of lines to beams");
    }

    protected override void SolveInstance(IGH_DataAccess DA)
    {
      // Raising a message at error level flags the component on the canvas. No data is computed or
      // written.
      AddRuntimeMessage(GH_RuntimeMessageLevel.Error
        , "For this component a newer version is available. Please use that. Outdated Quadaria-components may show strange behavior.");
    }

    /// <summary>
    /// This GUID is how saved definitions that reference the component find it again.
    /// </summary>
    public override Guid ComponentGuid => new Guid("{32B1FD0D-195A-41b8-981F-A836AC070009}");
    public override GH_Exposure Exposure => GH_Exposure.hidden;
    /// <summary>
    /// The icon is supplied through Internal_Icon_24x24 rather than the Icon property used by the
    /// neighbouring components.
    /// </summary>
    protected override System.Drawing.Bitmap Internal_Icon_24x24 => Resources.LineToBeam;
  }
}

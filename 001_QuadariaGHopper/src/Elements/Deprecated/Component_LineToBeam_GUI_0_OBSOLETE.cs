/*
 * Grasshopper component that converts a list of curves into beams with default properties,
 * connecting lines whose end points coincide. It reads flags for adding unconnected lines and for
 * removing duplicates, and converts the limit distance with the meter-based unit conversion.
 * Identifiers are matched to the curve count, then everything goes to
 * LineToBeam_1_Deprecated.solve. The outputs are written back in the order node points, beams,
 * info text. Preview is off and the toolbar exposure is hidden.
 */
using System;
using System.Collections.Generic;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Quadaria.Elements;
using Quadaria.Elements.Deprecated;
using Quadaria.GHopper.Utilities;
using Quadaria.Properties;
using Quadaria.Utilities;
using Point3 = Quadaria.Geometry.Point3;

namespace Quadaria.GHopper.Elements.Deprecated
{
  public class Component_LineToBeam_GUI_0_OBSOLETE : GH_Component
  {
    /// <summary>
    /// Defaults for the optional inputs. The limit distance 0.005 is shown to the user in the unit
    /// named by conv.unitB.
    /// </summary>
    private static bool default_remove_dup = true;
    private static bool default_new = true;
    private static double default_limit_dist = 0.005;
    private static string default_id = "";

    public Component_LineToBeam_GUI_0_OBSOLETE()
     : base("Line to Beam (Quadaria3D)", "LineToBeam",
       "Geometry is assumed to be given in " + UnitsConversionFactories.Conv().m().unitB 
       + ". Creates beams with default properties from given lines. "
       + "Lines that meet at a common point are thus connected with each other. Quadaria assumes input to be in meters.",
         CategoryName.name(), SubCategoryName.model())
   {
      this.Hidden = true;
    }

    protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
    {
      // The same meter-based conversion supplies the unit label for the limit-distance input here
      // and converts its value in SolveInstance.
      UnitConversion conv = UnitsConversionFactories.Conv().m();

      pManager.AddPointParameter("Points", "Pts",
        "List of points which will be inserted at the beginning of the node-list at the output-plug. "
        + "This makes it easy to reference them by index in the model later on.",
        GH_ParamAccess.list);
      pManager.AddCurveParameter("Line", "Line",
        "Straight line which will be connected to others if they meet at common points. "
        + "Node indexes may change if lines are added.",
        GH_ParamAccess.list);
      pManager.AddBooleanParameter("New", "New",
        "If false, a line only result in an element if it connects to points given in the 'Points' input-plug.",
        GH_ParamAccess.item, default_new);
      pManager.AddBooleanParameter("Remove", "Remove",
        "Remove duplicate lines - otherwise there could be two elements on the same spot which is normally not preferred.",
        GH_ParamAccess.item, default_remove_dup);
      pManager.AddNumberParameter("Limit distance " + conv.unitB, "LDist",
        "Limit distance " + conv.unitB + " for coincident points. "
        + "If negative, nodes of elements are tested for proximity (<ABS(LDist)) to list of points given to the input-plug only. "
        + "This allows to add zero-length elements.",
        GH_ParamAccess.item, default_limit_dist);
      pManager.AddTextParameter("Identifier", "Id",
        "Identifier of the beam. Need not be unique in a model.",
        GH_ParamAccess.list, default_id);
      // Every input except the Line list at index 1 is optional.
      pManager[0].Optional = true;
      pManager[2].Optional = true;
      pManager[3].Optional = true;
      pManager[4].Optional = true;
      pManager[5].Optional = true;
    }

    protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
    {
      pManager.Register_PointParam("Points", "Pts", "Points for the model");
      pManager.RegisterParam(new Param_Element(), "Element", "Elem", "Beam of the model with default properties");
      pManager.Register_StringParam("Info", "Info", "Information regarding the conversion of lines to beams");
    }

    protected override void SolveInstance(IGH_DataAccess DA)
    {
      UnitConversion conv = UnitsConversionFactories.Conv().m();

      var ghCrvs = new List<GH_Curve>();
      var ghPts = new List<GH_Point>();
      var ghStr = new List<GH_String>();

      bool add_iso = default_new;
      DA.GetData(2, ref add_iso);
      bool remove_duplicates = default_remove_dup;
      DA.GetData(3, ref remove_duplicates);
      double limitDist = default_limit_dist;
      // Only a value that was actually read is passed through conv.toBase. The input is in the
      // displayed unit, while solve receives base units.
      if (DA.GetData(4, ref limitDist))
        limitDist = conv.toBase(limitDist);

      // Points are optional, so a failed read just leaves the list empty.
      DA.GetDataList(0, ghPts);

      // mandatory input parameter list-access

      if (!DA.GetDataList(1, ghCrvs)) return;
      // Without curves nothing is computed and all outputs stay empty.
      if (ghCrvs == null || ghCrvs.Count == 0) return;

      // optional input parameter list_access:

      if (!DA.GetDataList(5, ghStr))
        ghStr.Add(new GH_String(default_id));
      // The fallback above guarantees at least one identifier before blowUp is given the curve
      // count to match the lines.
      ghStr.blowUp(ghCrvs.Count);

      var crvs = ghCrvs.Values();
      var pts = ghPts.Values();
      var strs = ghStr.Values();

      List<Point3> outPts;
      List<BuilderBeam> outBeams;
      string outInfo;

      // solve returns the node points, the beams and a text summary through its out parameters.
      LineToBeam_1_Deprecated.solve(pts, crvs, add_iso, remove_duplicates, limitDist, strs, out outPts, out outBeams, out outInfo);

      // Outputs are written in the order points, beams, info, which matches the order in
      // RegisterOutputParams.
      DA.SetDataList(0, outPts.Values());
      DA.SetDataList(1, outBeams.Values());
      DA.SetData(2, new GH_String(outInfo));
    }

    public override Guid ComponentGuid => new Guid("{761B7152-1FB9-4B23-AF3C-918D9C889DA8}");
    public override GH_Exposure Exposure => GH_Exposure.hidden;
    protected override System.Drawing.Bitmap Icon => Resources.LineToBeam;
  }
}

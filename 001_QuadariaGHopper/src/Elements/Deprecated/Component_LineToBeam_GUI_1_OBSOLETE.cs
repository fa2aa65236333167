/*
 * Switcher-style Grasshopper component that converts curves into beams with default properties.
 * Line, colour and identifier are ordinary inputs. Points, the New and Remove flags, the limit
 * distance and the z-orientation belong to a single evaluation unit and sit in a collapsed Options
 * menu. SolveInstance reads all eight inputs by index, stretches the optional per-line lists to
 * the curve count, warns on a negative limit distance, and passes everything to LineToBeam.solve
 * with an empty cross-section list. Beams, node points and an info text are written to the outputs
 * in that order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Quadaria.CrossSections;
using Quadaria.Elements;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Properties;
using Quadaria.Utilities;
using Point3 = Quadaria.Geometry.Point3;
using Vector3 = Quadaria.Geometry.Vector3;

namespace Quadaria.GHopper.Elements.Deprecated
{
  public class Component_LineToBeam_GUI_1_OBSOLETE : GH_SwitcherComponent
  {
    /// <summary>
    /// Defaults for the optional inputs. The limit distance 0.005 is in the unit named by
    /// conv.unitB.
    /// </summary>
    private static readonly bool default_remove_dup = true;
    private static readonly bool default_new = true;
    private static readonly double default_limit_dist = 0.005;
    private static readonly string default_id = "";
    private static readonly Rhino.Geometry.Vector3d default_z_axis = new Rhino.Geometry.Vector3d(0,0,1);

    public Component_LineToBeam_GUI_1_OBSOLETE()
     : base("Line to Beam (Quadaria3D)", "LineToBeam",
       "Geometry is assumed to be given in " + UnitsConversionFactories.Conv().m().unitB 
       + ". Creates beams with default properties from given lines. "
       + "Lines that meet at a common point are thus connected with each other. Quadaria assumes input to be in meters.",
         CategoryName.name(), SubCategoryName.model())
   {
      this.Hidden = true;
    }

    /// <summary>
    /// These three inputs take indexes 0 to 2, and the evaluation unit's inputs follow after them.
    /// </summary>
    protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
    {
      pManager.AddCurveParameter("Line", "Line",
        "Straight line which will be connected to others if they meet at common points. "
        + "Node indexes may change if lines are added.",
        GH_ParamAccess.list);
      pManager.AddColourParameter
      (
        "Color", "Color", "Colour of the beam.", GH_ParamAccess.list
      );
      pManager[1].Optional = true;
      pManager.AddTextParameter("Identifier", "Id",
        "Identifier of the beam. Need not be unique in a model.",
        GH_ParamAccess.list, default_id);
      pManager[2].Optional = true;
    }

    protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
    {
      pManager.RegisterParam(new Param_Element(), "Element", "Elem", "Beams with default properties");
      pManager.Register_PointParam("Points", "Pts", "Endpoints of the beams");
      pManager.Register_StringParam("Info", "Info", "Information regarding the conversion of lines to beams");
    }

    /// <summary>
    /// The unit's five inputs are registered in the order Points, New, Remove, limit distance,
    /// Z-Orientation. SolveInstance reads them as indexes 3 to 7, so reordering them here shifts
    /// those indexes.
    /// </summary>
    protected override void RegisterEvaluationUnits(EvaluationUnitManager mngr)
    {
      UnitConversion conv = UnitsConversionFactories.Conv().m();

      var unit = new EvaluationUnit
        ("Line to Beam", "Line to Beam", 
        "Generates beam elements from straight lines.",
        Resources.LineToBeam);
      mngr.RegisterUnit(unit);
      unit.RegisterInputParam(
        new Param_Point(),
        "Points", "Pts",
        "List of points which will be inserted at the beginning of the node-list at the output-plug. This makes it easy to reference them by index in the model later on. May contain duplicate points. " +
        "In case of duplicate points elements are attached to them alternating: first element to first duplicate point, second element to second duplicate point, third element to first duplicate point in case there are only two points in one position.",
        GH_ParamAccess.list);
      // Each unit input is made optional, so the component can solve with only the Line input
      // connected.
      unit.Inputs[0].Parameter.Optional = true;
      unit.RegisterInputParam(new Param_Boolean(), "New",
        "New",
        "If false, a line only results in an element if it connects to points given in the 'Points' input-plug.", GH_ParamAccess.item,
        new GH_Boolean(default_new));
      unit.Inputs[1].Parameter.Optional = true;
      unit.RegisterInputParam(new Param_Boolean(), "Remove",
        "Remove",
        "Remove duplicate lines - otherwise there could be two elements on the same spot which is normally not preferred."
          , GH_ParamAccess.item, new GH_Boolean(default_remove_dup));
      unit.Inputs[2].Parameter.Optional = true;
      unit.RegisterInputParam(new Param_Number(), "Limit distance " + conv.unitB,
        "LDist", "Limit distance " + conv.unitB + " for coincident points.",
        GH_ParamAccess.item, new GH_Number(default_limit_dist));
      unit.Inputs[3].Parameter.Optional = true;
      unit.RegisterInputParam(new Param_Vector(), "Z-Orientation",
        "Z-Ori", "New orientation of the local Z-axis of beam.", GH_ParamAccess.list);
      unit.Inputs[4].Parameter.Optional = true;

      // The Options menu starts collapsed and holds all five unit inputs, so they stay out of
      // sight until the user expands it.
      var olMenu = new GH_ExtendableMenu(0, "menu_settings");
      olMenu.Name = "Options";
      olMenu.Collapse();
      unit.AddMenu(olMenu);
      olMenu.RegisterInputPlug(unit.Inputs[0]);
      olMenu.RegisterInputPlug(unit.Inputs[1]);
      olMenu.RegisterInputPlug(unit.Inputs[2]);
      olMenu.RegisterInputPlug(unit.Inputs[3]);
      olMenu.RegisterInputPlug(unit.Inputs[4]);
    }

    protected override void SolveInstance
      (IGH_DataAccess DA, EvaluationUnit unit)
    {
      UnitConversion conv = UnitsConversionFactories.Conv().m();

      var ghCrvs = new List<GH_Curve>();
      var ghPts = new List<GH_Point>();
      var ghZaxes = new List<GH_Vector>();
      var ghStr = new List<GH_String>();
      var ghCols = new List<GH_Colour>();

      // The New, Remove and limit-distance values come from unit inputs 4, 5 and 6. A limit
      // distance read from the input is converted to base units.
      bool add_iso = default_new;
      DA.GetData(4, ref add_iso);
      bool remove_duplicates = default_remove_dup;
      DA.GetData(5, ref remove_duplicates);
      double limitDist = default_limit_dist;
      if (DA.GetData(6, ref limitDist))
        limitDist = conv.toBase(limitDist);

      // mandatory input parameter list-access

      if (!DA.GetDataList(0, ghCrvs)) return;
      // Without curves the method returns before any output is set.
      if (ghCrvs == null || ghCrvs.Count == 0) return;

      DA.GetDataList(3, ghPts);

      // optional input parameter list_access:

      if (DA.GetDataList(7, ghZaxes))
      {
        // Z-axes are stretched to the curve count only when some were given. Otherwise the empty
        // list goes to solve.
        ghZaxes.blowUp(ghCrvs.Count);
      }

      if (DA.GetDataList(1, ghCols))
      {
        // Colours follow the same rule: they are stretched when supplied and left empty otherwise.
        ghCols.blowUp(ghCrvs.Count);
      }

      if (!DA.GetDataList(2, ghStr))
        ghStr.Add(new GH_String(default_id));
      // Identifiers always get at least the default entry before being matched to the curve count.
      ghStr.blowUp(ghCrvs.Count);

      var crvs = ghCrvs.Values();
      var pts = ghPts.Values();
      var strs = ghStr.Values();
      // colVs holds the converted z-axis vectors and colCs holds the colours.
      List<Vector3> colVs = ghZaxes.Values();
      List<System.Drawing.Color> colCs = ghCols.Values();

      // A negative limit distance only triggers this warning. The value is still passed to solve
      // unchanged.
      if (limitDist < 0)
        AddRuntimeMessage(GH_RuntimeMessageLevel.Warning,
          "The way to generate zero length elements has changed from Quadaria 1.2.2 to the current version. " 
          + "See input-plug 'Points' or the manual for details.");

      bool addInfo = true;
      List<Point3> outPts;
      List<BuilderBeam> outBeams;
      string outInfo;

      // solve receives an empty cross-section list and addInfo set to true. It returns points,
      // beams and info through its out parameters.
      LineToBeam.solve(pts, crvs, add_iso, remove_duplicates, limitDist, colVs, strs, colCs, new List<CroSec>(), addInfo, out outPts, out outBeams, out outInfo);

      // The output order here is beams, points, info, which matches RegisterOutputParams and
      // differs from the points-first order used elsewhere.
      DA.SetDataList(0, outBeams.Values());
      DA.SetDataList(1, outPts.Values());
      DA.SetData(2, new GH_String(outInfo));
    }

    public override Guid ComponentGuid => new Guid("{1314DDAB-D44D-40DB-B91D-57DBAAF50992}");
    public override GH_Exposure Exposure => GH_Exposure.hidden;
    protected override System.Drawing.Bitmap Icon => Resources.LineToBeam;
  }
}

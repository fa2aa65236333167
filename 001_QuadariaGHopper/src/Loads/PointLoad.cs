/*
 * Two Grasshopper entry points build PointLoad objects and emit them wrapped in GH_Load.
 * SubComponent_PointLoad is one unit of a switcher component. Its registerEvaluationUnits declares
 * five inputs whose order matches the indexes read in SolveInstance. SolveInstance converts force
 * from kN and moment from kNm to base units, reads Pos|Ind first as an index and otherwise as a
 * position, and reports failure through its out parameters. Component_PointLoad_0_OBSOLETE is a
 * hidden standalone component that takes only a force, with zero moment and the local flag fixed
 * to true.
 */
using System;
using System.Reflection.Emit;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Quadaria.Elements;
using Quadaria.GHopper.Geometry;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Loads;
using Quadaria.Models;
using Quadaria.Utilities;
using Point3 = Quadaria.Geometry.Point3;
using Vector3 = Quadaria.Geometry.Vector3;

namespace Quadaria.GHopper.Loads
{
  public class SubComponent_PointLoad : SubComponent
  {
    public override string name()
    {
      return "Point";
    }

    public override string display_name()
    {
      return "Point";
    }

    public override void registerEvaluationUnits(EvaluationUnitManager mngr)
    {
      // Conversions are fetched here only to put their unit labels into the input descriptions.
      UnitsConversionFactory ucf = UnitsConversionFactories.Conv();
      UnitConversion force_conv = ucf.kN();
      UnitConversion moment_conv = ucf.kNm();

      EvaluationUnit e = new EvaluationUnit(
        this.name(),
        this.display_name(),
        "Creates point loads at points of given index or position.",
        null);
      e.Icon = Quadaria.Properties.Resources.Force;

      mngr.RegisterUnit(e);
      // Input order is 0 force, 1 moment, 2 local flag, 3 position or index, 4 load case. It must
      // match the DA indexes in SolveInstance, because reordering shifts every read.
      e.RegisterInputParam(new Param_Vector(), "Force Vector", "Force", 
        "Input force vector " + force_conv.unitB, GH_ParamAccess.item);
      e.Inputs[0].Parameter.Optional = true;

      e.RegisterInputParam(
        new Param_Vector(), 
        "Moment Vector", "Moment", 
        "Input moment vector " + moment_conv.unitB, 
        GH_ParamAccess.item);
      e.Inputs[1].Parameter.Optional = true;

      e.RegisterInputParam(
        new Param_Boolean(),
        @"Local?", @"Local?", 
        @"'True' if the load rotates with the node in large deformation analysis.",
        GH_ParamAccess.item, new GH_Boolean(default_local));
      e.Inputs[2].Parameter.Optional = true;

      // This is the only input not marked Optional. SolveInstance returns without output when it
      // is empty.
      e.RegisterInputParam(new Param_GenericObject(),
        "Pos|Ind", "Pos|Ind", "Input indexes or coordinates",
        GH_ParamAccess.item);

      e.RegisterInputParam(
        new Param_Integer(), 
        "LCase", "LCase", 
        "Number of loadcase", 
        GH_ParamAccess.item, new GH_Integer(default_loadcase));
      e.Inputs[4].Parameter.Optional = true;
    }

    public override void SolveInstance(IGH_DataAccess DA, out string msg, out GH_RuntimeMessageLevel level)
    {
      msg = "";
      // Remark with an empty message is the normal result. Only a failed Pos|Ind conversion
      // changes it.
      level = GH_RuntimeMessageLevel.Remark;
      UnitsConversionFactory ucf = UnitsConversionFactories.Conv();

      // An unconnected force or moment keeps the default zero vector, so either one can be
      // omitted. For example, giving only a force of (0,0,-10) kN yields a load with zero moment.
      GH_Vector force = new GH_Vector();
      DA.GetData(0, ref force);
      GH_Vector moment = new GH_Vector();
      DA.GetData(1, ref moment);
      // Starts from the same defaults that were registered on the inputs, so an unconnected plug
      // and the registered default give the same value.
      GH_Boolean local = new GH_Boolean(default_local);
      DA.GetData(2, ref local);
      IGH_Goo obj_wrapper = null;
      if (!DA.GetData(3, ref obj_wrapper)) return;
      GH_Integer lcase = new GH_Integer(default_loadcase);
      DA.GetData(4, ref lcase);

      // toBase rescales from the display units (kN, kNm) to the model's base units before the load
      // is built.
      Vector3 f = ucf.kN().toBase(force.Value.Convert());
      Vector3 m = ucf.kNm().toBase(moment.Value.Convert());
      int ind = 0;
      Point3 pos = new Point3();
      PointLoad pointLoad;
      // Integer conversion is tried first, so an input that converts to an integer is taken as a
      // node index even if it could also be read as a position.
      if (GHUtils.convert(obj_wrapper, ref ind))
        pointLoad = new PointLoad(ind, f, m, lcase.Value, local.Value);
      else if (GHUtils.convert(obj_wrapper, ref pos))
        pointLoad = new PointLoad(pos, f, m, lcase.Value, local.Value);
      else
      {
        msg = "Input plug Pos|Ind: could not convert values to integers or vectors.";
        level = GH_RuntimeMessageLevel.Error;
        return;
      }
      // Output 0 carries the load. The error path above returns before this line, so nothing is
      // emitted there.
      DA.SetData(0, new GH_Load(pointLoad));
    }

    static int default_loadcase = 0;
    static bool default_local = false;
  }

  public class Component_PointLoad_0_OBSOLETE : GH_Component
  {
    /// <summary>
    /// Initializes a new instance of the Component_PointLoad_0_OBSOLETE class.
    /// </summary>
    public Component_PointLoad_0_OBSOLETE()
      : base("Point-Load (Quadaria3D)", "PLoad",
        "Creates point loads at points of given index or position.",
        CategoryName.name(),
        SubCategoryName.load())
    { }

    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
      // The conversion supplies the unit label for the description and, in SolveInstance, the
      // scaling to base units.
      UnitConversion uc = UnitsConversionFactories.Conv().kN();

      pManager.AddVectorParameter("Vector", "Vec",
        "Input point-load Vector " + uc.unitB, GH_ParamAccess.item);
      pManager.AddGenericParameter("Pos|Ind", "Pos|Ind",
        "Input indexes or coordinates", GH_ParamAccess.item);
      pManager.AddIntegerParameter("LCase", "LCase",
        "Number of loadcase", GH_ParamAccess.item, default_loadcase);
      // Only the load case is optional; the vector and the position or index are required.
      Params.Input[2].Optional = true;
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      pManager.RegisterParam(new Param_Load(),
        "PointLoad", "PLoad", "Point-loads");
    }

    protected override void SolveInstance(IGH_DataAccess DA)
    {
      UnitConversion uc = UnitsConversionFactories.Conv().kN();

      // Input 1: vector

      GH_Vector in_vec = new GH_Vector();
      // Without a vector nothing is produced, because force is a required input in this component.
      if (!DA.GetData(0, ref in_vec)) return;
      var pLoad = uc.toBase(in_vec.Value.Convert());

      // Input 2: index or position; input 3: number of loadcase (optional)

      IGH_Goo obj_wrapper = null;
      if (!DA.GetData(1, ref obj_wrapper)) return;

      GH_Integer gh_nCase = new GH_Integer(default_loadcase);
      DA.GetData(2, ref gh_nCase);
      int nCase = gh_nCase.Value;

      PointLoad pointLoad = null;

      // Convert index or position
      int ind = 0;
      Point3 pos = new Point3();
      // As in the sub-component, the index reading takes precedence over the position reading. The
      // moment is a zero Vector3 and the local flag is passed as true.
      if (GHUtils.convert(obj_wrapper, ref ind))
        pointLoad = new PointLoad(ind, pLoad, new Vector3(), nCase, true);
      else if (GHUtils.convert(obj_wrapper, ref pos))
        pointLoad = new PointLoad(pos, pLoad, new Vector3(), nCase, true);
      else
      {
        this.AddRuntimeMessage(GH_RuntimeMessageLevel.Error,
          "Input plug Index: could not convert values to integers or vectors.");
        return;
      }

      // Outputs

      if (pointLoad != null)
        DA.SetData(0, new GH_Load(pointLoad));
    }

    /// <summary>
    /// Hidden keeps the component off the ribbon, while its ComponentGuid still identifies it.
    /// </summary>
    public override GH_Exposure Exposure
    {
      get { return GH_Exposure.hidden; }
    }

    protected override System.Drawing.Bitmap Icon
    {
      get { return Quadaria.Properties.Resources.Force; }
    }

    /// <summary>
    /// Gets the unique ID for this component. Do not change this ID after release.
    /// </summary>
    public override Guid ComponentGuid
    {
      get { return new Guid("{652FFE85-4FFC-44cc-B7E4-EE50411C72CE}"); }
    }

    /// <summary>
    /// Load case used when LCase is unconnected. It serves both as the parameter default and as the
    /// fallback value in SolveInstance.
    /// </summary>
    static int default_loadcase = 0;
  }
}

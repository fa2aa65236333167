/*
 * Supplies the Gravity choice of the switchable load component. registerEvaluationUnits adds a
 * unit with an optional direction vector and an optional load-case input. SolveInstance reads
 * them, keeps the static defaults for any input without data, and writes one GravityLoad to output
 * 0.
 */
using Quadaria.GHopper.Utilities.UIWidgets;
using Grasshopper.Kernel.Parameters;
using Quadaria.Loads;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;
using Quadaria.GHopper.Geometry;


namespace Quadaria.GHopper.Loads {
  public class SubComponent_Gravity : SubComponent {

    static int default_loadcase = 0;
    static Vector3d default_gravity = new Vector3d(0.0, 0.0, -1.0);


    public override string name() {
      return "Gravity";
    }

    public override string display_name() {
      return "Gravity";
    }
    
    public override void registerEvaluationUnits(
      EvaluationUnitManager mngr)  {
      EvaluationUnit unit = new EvaluationUnit(
        name(),
        display_name(),
        "Creates gravity from specified direction vector for given load-case. Length of vector scales the magnitude of gravity. A unit vector results in gravity like on earth.",
        null);
      unit.Icon = Properties.Resources.Gravity;
      mngr.RegisterUnit(unit);
      unit.RegisterInputParam(
        new Grasshopper.Kernel.Parameters.Param_Vector(),
        "Vector",
        "Vec",
        "Direction of gravity []",
        GH_ParamAccess.item,
        new GH_Vector(default_gravity));
      // Inputs[0] exists only after the RegisterInputParam call above, so Optional is set after
      // each registration.
      unit.Inputs[0].Parameter.Optional = true;
      unit.RegisterInputParam(
        new Grasshopper.Kernel.Parameters.Param_Integer(),
        "LCase",
        "LCase",
        "Number of loadcase",
        GH_ParamAccess.item,
        new GH_Integer(default_loadcase));
      unit.Inputs[1].Parameter.Optional = true;
    }

    public override void SolveInstance(
      IGH_DataAccess DA, out string msg, out GH_RuntimeMessageLevel level) {
      // An empty message tells the switching component to add no runtime message.
      msg = "";
      level = GH_RuntimeMessageLevel.Remark;
      GH_Vector gVec = new GH_Vector(default_gravity);
      DA.GetData(0, ref gVec);
      GH_Integer gLC = new GH_Integer(default_loadcase);
      DA.GetData(1, ref gLC);
      // With both inputs unconnected, vector (0,0,-1) and load case 0 are used.
      DA.SetData(0, new GH_Load(new GravityLoad(gVec.Value.Convert(), gLC.Value)));
    }
  }
}

/*
 * Supplies the Imperfection choice of the switchable load component. registerEvaluationUnits adds
 * a unit with four optional inputs in this order: inclination vector psi0, curvature vector
 * kappa0, a list of beam identifiers, and a load-case number. SolveInstance reads them by those
 * same indices, so the two orders must stay in step. It converts both vectors to base units and
 * writes one Imperfection load.
 */
using Quadaria.GHopper.Utilities.UIWidgets;
using Grasshopper.Kernel.Parameters;
using Quadaria.Loads;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;
using Quadaria.GHopper.Geometry;
using Quadaria.Utilities;
using Quadaria.GHopper.Utilities;

namespace Quadaria.GHopper.Loads {
  public class SubComponent_Imperfection : SubComponent {

    static int default_loadcase = 0;
    static string default_beam_id = "";
    /// <summary>
    /// Zero vectors, so an unconnected inclination or curvature input gives zero in every
    /// component.
    /// </summary>
    static Vector3d default_psi = new Vector3d(0.0, 0.0, 0.0);
    static Vector3d default_kappa = new Vector3d(0.0, 0.0, 0.0);

 
    public override string name() {
      return "Imperfection";
    }

    public override string display_name() {
      return "Imperfection";
    }
    
    public override void registerEvaluationUnits(
      EvaluationUnitManager mngr) {
      EvaluationUnit unit = new EvaluationUnit(
        name(),
        display_name(),
        "Defines geometric imperfections (inclination, curvature) on beams and trusses.",
        null);
      unit.Icon = Properties.Resources.Imperfection;
      mngr.RegisterUnit(unit);

      // These conversions only supply the unit labels in the input descriptions; the values
      // themselves are converted in SolveInstance.
      UnitsConversionFactory conv = UnitsConversionFactories.Conv();
      UnitConversion psi_conv = conv.rad_m();
      UnitConversion kappa_conv = conv.rad();

      unit.RegisterInputParam(
        new Grasshopper.Kernel.Parameters.Param_Vector(),
        "psi0",
        "psi0",
        "Vector of initial inclinations of the element axis" +
         kappa_conv.unitB + "about the local element axes.",
        GH_ParamAccess.item,
        new GH_Vector(default_psi));
      unit.Inputs[0].Parameter.Optional = true;
      unit.RegisterInputParam(
        new Grasshopper.Kernel.Parameters.Param_Vector(),
        "kappa0",
        "kappa0",
        "Vector of initial curvatures of the element axis " +
         psi_conv.unitB + " about the local element axes.",
        GH_ParamAccess.item,
        new GH_Vector(default_kappa));
      unit.Inputs[1].Parameter.Optional = true;
      // List access lets one load name several beams.
      unit.RegisterInputParam(
        new Grasshopper.Kernel.Parameters.Param_String(),
        "Beam Identifiers",
        "BeamIds",
        "Identifiers of beams on which the load is to be applied.",
        GH_ParamAccess.list,
        new GH_String(default_beam_id));
      unit.Inputs[2].Parameter.Optional = true;
      unit.RegisterInputParam(
        new Grasshopper.Kernel.Parameters.Param_Integer(),
        "LCase",
        "LCase",
        "Number of loadcase",
        GH_ParamAccess.item,
        new GH_Integer(default_loadcase));
      unit.Inputs[3].Parameter.Optional = true;
    }

    public override void SolveInstance(
      IGH_DataAccess DA, out string msg, out GH_RuntimeMessageLevel level) {
      msg = "";
      level = GH_RuntimeMessageLevel.Remark;
      UnitsConversionFactory conv = UnitsConversionFactories.Conv();
      GH_Vector psi = new GH_Vector(default_psi);
      DA.GetData(0, ref psi);
      GH_Vector kappa = new GH_Vector(default_kappa);
      DA.GetData(1, ref kappa);
      var beam_ids = new System.Collections.Generic.List<string>();
      // All identifiers on the list input are collected, and the return value is not checked.
      DA.GetDataList(2, beam_ids);
      GH_Integer lcase = new GH_Integer(default_loadcase);
      DA.GetData(3, ref lcase);
      // psi goes through the rad conversion and kappa through rad_m, each via toBase, so the
      // Imperfection receives base-unit values along with the beam identifiers and load case.
      DA.SetData(0, new GH_Load(new Imperfection(beam_ids, conv.rad().toBase(psi.Value.Convert()),
        conv.rad_m().toBase(kappa.Value.Convert()), lcase.Value)));
    }
  }
}

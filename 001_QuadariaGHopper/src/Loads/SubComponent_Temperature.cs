/*
 * Builds a TemperatureLoad from a uniform temperature change and a linear temperature gradient on
 * the identified elements. SolveInstance reads the four inputs declared in registerEvaluationUnits
 * by position. Each input falls back to zero or to its default when unconnected. Both temperature
 * quantities are converted to base units before the load is wrapped in GH_Load.
 */
using System;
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

namespace Quadaria.GHopper.Loads
{
  public class SubComponent_Temperature : SubComponent
  {
    public override string name()
    {
      return "Temperature";
    }

    public override string display_name()
    {
      return "Temperature";
    }

    public override void registerEvaluationUnits(EvaluationUnitManager mngr)
    {
      EvaluationUnit unit = new EvaluationUnit(
        this.name(),
        this.display_name(),
        "Sets temperature strains on elements.",
        null);
      unit.Icon = Quadaria.Properties.Resources.TemperatureLoad;
      mngr.RegisterUnit(unit);

      UnitsConversionFactory ucf = UnitsConversionFactories.Conv();
      // Conversions are fetched here only to put their unit labels into the input descriptions;
      // SolveInstance fetches them again for scaling.
      UnitConversion temp_conv = ucf.dT();
      UnitConversion temp_deriv_conv = ucf.ddT_m();

      // Input plugs

      unit.RegisterInputParam(
        new Param_Number(),
        "Uniform change of Temperature", "T",
        "Uniform Temperature change " + temp_conv.unitB + " relative to temperature at time of construction.",
        GH_ParamAccess.item);
      // Every input of this unit is optional, so a load is produced even with nothing connected.
      unit.Inputs[0].Parameter.Optional = true;

      unit.RegisterInputParam(
        new Param_Vector(),
        "Linear change of Temperature", "ΔT",        
        "Linear temperature change " + temp_deriv_conv.unitB+ " imposed on the element. " +
        "Positive temperature gradients produce  " +
        "positive rotations about the corresponding local beam axes.",
        GH_ParamAccess.item);
      unit.Inputs[1].Parameter.Optional = true;

      unit.RegisterInputParam(
        new Param_String(),
        "Element Identifiers", "ElemIds",
        "Identifier of elements to which the pretension applies",
        GH_ParamAccess.list,
        new GH_String(default_beam_id));
      unit.Inputs[2].Parameter.Optional = true;

      unit.RegisterInputParam(
        new Param_Integer(),
        "LCase", "LCase",
        "Index of load-case",
        GH_ParamAccess.item,
         new GH_Integer(default_loadcase));
      unit.Inputs[3].Parameter.Optional = true;
    }

    public override void SolveInstance(IGH_DataAccess DA, out string msg, out GH_RuntimeMessageLevel level)
    {
      msg = "";
      level = GH_RuntimeMessageLevel.Remark;
      UnitsConversionFactory ucf = UnitsConversionFactories.Conv();

      double temp = 0;
      // If T is unconnected, temp keeps 0, meaning no uniform change.
      DA.GetData(0, ref temp);

      GH_Vector dtemp = new GH_Vector();
      // An unconnected gradient keeps the default zero vector.
      DA.GetData(1, ref dtemp);

      var elem_ids = new System.Collections.Generic.List<string>();
      DA.GetDataList(2, elem_ids);

      GH_Integer lcase = new GH_Integer(default_loadcase);
      DA.GetData(3, ref lcase);

      // dT converts the uniform change, and ddT_m converts the per-metre gradient, from display to
      // base units.
      DA.SetData(0, new GH_Load(new TemperatureLoad(elem_ids, ucf.dT().toBase(temp),
        ucf.ddT_m().toBase(dtemp.Value.Convert()), lcase.Value)));
    }

    private static int default_loadcase = 0;

    private static string default_beam_id = "";
  }
}

/*
 * Builds a StrainLoad that imposes axial strain and curvature on the identified elements.
 * SolveInstance reads the four inputs declared in registerEvaluationUnits by position. It accepts
 * the strain as either a number or a vector, converts strain and curvature to base units, and
 * emits the result wrapped in GH_Load.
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
  public class SubComponent_Strain : SubComponent
  {
    public override string name()
    {
      return "InitialStrain";
    }

    public override string display_name()
    {
      return "InitialStrain";
    }

    public override void registerEvaluationUnits(EvaluationUnitManager mngr)
    {
      EvaluationUnit unit = new EvaluationUnit(
          this.name(),
          this.display_name(),
          "Sets strain loads on elements.",
          null);
      unit.Icon = Quadaria.Properties.Resources.PreTen;
      mngr.RegisterUnit(unit);

      UnitsConversionFactory ucf = UnitsConversionFactories.Conv();
      UnitConversion strain_conv = ucf.mystrain();
      UnitConversion curvature_conv = ucf._m();

      // Input plugs

      unit.RegisterInputParam(new Param_GenericObject(),
        "Eps0", "Eps0",
        "Initial axial strain " + strain_conv.unitB+ " imposed on element. " +
        @"Elongation is positive. " +
        "Provide either a number or a vector. " +
        "In the latter case X- and Y-strains act in the corresponding local directions of shell elements. " +
        "In the former case two strains of equal size will be imposed in the X- and Y-directions of shells.", 
        GH_ParamAccess.item);
      // All four inputs are optional, so the unit can produce a load from default values alone.
      unit.Inputs[0].Parameter.Optional = true;

      unit.RegisterInputParam(new Param_Vector(),
        "Kappa0", "Kappa0",
        "Initial curvature " + curvature_conv.unitB + " imposed on element in local coordinates. " +
        "Anticlockwise rotation about the local axes is positive.",
        GH_ParamAccess.item);
      unit.Inputs[1].Parameter.Optional = true;

      unit.RegisterInputParam(new Param_String(),
        "Element Identifiers", "ElemIds",
        "Identifiers of elements to which the pretension applies",
        GH_ParamAccess.list,
        new GH_String(default_beam_id));
      unit.Inputs[2].Parameter.Optional = true;

      unit.RegisterInputParam(new Param_Integer(),
        "LCase", "LCase",
        "Index of loadcase",
        GH_ParamAccess.item,
        new GH_Integer(DefaultLoadcase));
      unit.Inputs[3].Parameter.Optional = true;
    }

    public override void SolveInstance(IGH_DataAccess DA, out string msg, out GH_RuntimeMessageLevel level)
    {
      msg = "";
      level = GH_RuntimeMessageLevel.Remark;
      UnitsConversionFactory ucf = UnitsConversionFactories.Conv();

      IGH_Goo gh_eps = null;
      double eps_num = 0;
      Quadaria.Geometry.Vector3 eps = new Quadaria.Geometry.Vector3();
      // If Eps0 is unconnected, eps stays the zero vector and no conversion is attempted.
      if (DA.GetData(0, ref gh_eps))
      {
        // A number is tried first and expanded to equal X and Y strains with zero Z. For example,
        // 2 becomes (2, 2, 0) before unit conversion.
        if (GHUtils.convert(gh_eps, ref eps_num))
          eps = new Quadaria.Geometry.Vector3(eps_num, eps_num, 0);
        else if (!GHUtils.convert(gh_eps, ref eps))
        {
          // Only an input that is neither a number nor a vector aborts, and no load is emitted in
          // that case.
          msg = "Input plug Eps0: could not convert value to a number or a vector.";
          level = GH_RuntimeMessageLevel.Error;
          return;
        }
      }

      // An unconnected Kappa0 keeps the default zero vector, giving no imposed curvature.
      GH_Vector kappa = new GH_Vector();
      DA.GetData(1, ref kappa);

      var elem_ids = new System.Collections.Generic.List<string>();
      DA.GetDataList(2, elem_ids);

      GH_Integer lcase = new GH_Integer(DefaultLoadcase);
      DA.GetData(3, ref lcase);

      // Strain is converted from the strain display unit, and curvature from per-metre, to base
      // units. The load case falls back to DefaultLoadcase.
      DA.SetData(0, new GH_Load(new StrainLoad(elem_ids, ucf.mystrain().toBase(eps),
        ucf._m().toBase(kappa.Value.Convert()), lcase.Value)));
    }

    private static readonly int DefaultLoadcase = 0;

    private static readonly string default_beam_id = "";
  }
}

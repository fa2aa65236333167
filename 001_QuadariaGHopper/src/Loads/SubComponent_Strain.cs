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

    private static readonly int DefaultLoadcase = 0;

    private static readonly string default_beam_id = "";
  }
}

using Quadaria.GHopper.Utilities.UIWidgets;

namespace Quadaria.GHopper.CrossSections
{
  /// <summary>
  /// Registers two optional vector inputs that give spring stiffnesses directly. This unit defines
  /// no solve step of its own.
  /// </summary>
  public class SubComponent_CroSec_Spring: SubComponent
  {
    public override void registerEvaluationUnits(EvaluationUnitManager mngr)
    {
      Quadaria.Utilities.UnitsConversionFactory cf = Quadaria.Utilities.UnitsConversionFactories.Conv();
      Quadaria.Utilities.UnitConversion kN_m = cf.kN_m();
      Quadaria.Utilities.UnitConversion kN_rad_m = cf.kNm_rad();

      var eu = new EvaluationUnit(
          name(), display_name(),
          $"Directly defines the spring stiffness of an element.", null);
      eu.Icon = Properties.Resources.SpringProfile;
      mngr.RegisterUnit(eu);

      // The vector's x, y and z parts are the stiffnesses along the local axes, in the unit shown
      // in the input name.
      eu.RegisterInputParam(
        new Grasshopper.Kernel.Parameters.Param_Vector(),
        "C-translation " + kN_m.unitB, "Ct",
        "Vector of translational spring stiffnesses " + kN_m.unitB + " in local directions.",
        Grasshopper.Kernel.GH_ParamAccess.item);
      eu.Inputs[0].Parameter.Optional = true;

      // The vector's parts are the rotational stiffnesses about the local axes, in
      // stiffness-per-radian units.
      eu.RegisterInputParam(
        new Grasshopper.Kernel.Parameters.Param_Vector(),
        "C-rotation " + kN_rad_m.unitB, "Cr",
        "Vector of rotational spring stiffnesses " + kN_rad_m.unitB + " about local directions.",
        Grasshopper.Kernel.GH_ParamAccess.item);
      eu.Inputs[1].Parameter.Optional = true;
    }

    public override string name()
    {
      return "Spring";
    }

    public override string display_name()
    {
      return "Spring";
    }
  }
}

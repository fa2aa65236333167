/*
 * Defines a spring cross section purely from stiffness values. registerEvaluationUnits adds two
 * optional vector inputs. SolveInstance reads family, name, element ids and colour from inputs 0
 * to 3, after which the static spring method reads the two vectors from inputs 4 and 5. It
 * converts them to base units and packs them into a six-value CroSec_Spring, which setCroSecOutput
 * emits without an eccentricity.
 */
using System.Collections.Generic;
using System.Drawing;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Quadaria.CrossSections;
using Quadaria.Geometry;
using Quadaria.GHopper.Geometry;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Utilities;

namespace Quadaria.GHopper.CrossSections
{
  /// <summary>
  /// Registers two optional vector inputs that give spring stiffnesses directly.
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

      eu.RegisterInputParam(
        new Grasshopper.Kernel.Parameters.Param_Vector(),
        "C-translation " + kN_m.unitB, "Ct",
        "Vector of translational spring stiffnesses " + kN_m.unitB + " in local directions.",
        Grasshopper.Kernel.GH_ParamAccess.item);
      eu.Inputs[0].Parameter.Optional = true;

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

    public override void SolveInstance(IGH_DataAccess DA, out string msg, out GH_RuntimeMessageLevel level)
    {
      // Family and name start as empty strings, so an unconnected input yields "" and not null.
      GH_String family = new GH_String(""), name = new GH_String("");
      DA.GetData(0, ref family);
      DA.GetData(1, ref name);
      IGH_Goo elements = new GH_String("");
      DA.GetData(2, ref elements);
      GHUtils.readElementIDs(elements, out List<string> ids, true);
      GH_Colour colour = null;
      DA.GetData(3, ref colour);
      msg = "";
      level = GH_RuntimeMessageLevel.Warning;
      // Passing 4 as ct_index ties the stiffness vectors to inputs 4 and 5; null is given for the
      // eccentricity, because this unit has no input for it.
      Component_CroSec.setCroSecOutput(DA, spring(DA, 4, family.Value, name.Value, colour?.Value), null, ids);
    }

    /// <summary>
    /// The spring of the stiffnesses Ct (input ct_index) and Cr (the input after it), given in
    /// display units; what is not given is zero.
    /// </summary>
    public static CroSec_Spring spring(IGH_DataAccess DA, int ct_index, string family, string name, Color? color)
    {
      UnitsConversionFactory cf = UnitsConversionFactories.Conv();
      GH_Vector ct = new GH_Vector(), cr = new GH_Vector();
      // Cr is read from ct_index + 1, so any caller has to register the rotation input directly
      // after the translation input.
      DA.GetData(ct_index, ref ct);
      DA.GetData(ct_index + 1, ref cr);
      // The six values are ordered as translations X, Y, Z followed by rotations X, Y, Z; for
      // example, Ct (1, 2, 3) and Cr (4, 5, 6) in display units yield the base-unit equivalents of
      // 1, 2, 3 and then 4, 5, 6.
      Vector3 t = cf.kN_m().toBase(ct.Value.Convert()), r = cf.kNm_rad().toBase(cr.Value.Convert());
      return new CroSec_Spring(family, name, "", color, new double[] { t.X, t.Y, t.Z, r.X, r.Y, r.Z });
    }
  }
}

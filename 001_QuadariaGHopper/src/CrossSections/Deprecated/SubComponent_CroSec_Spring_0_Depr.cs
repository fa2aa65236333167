/*
 * Registers a spring cross-section unit through static methods. The unit has optional vectors of
 * translational and rotational stiffness. Solving reads element ids, family and name from
 * component inputs 0 to 2 and hands the rest to SubComponent_CroSec_Spring.spring. The 3 passed
 * there is the component index of this unit's first input, the translational vector.
 */
using System.Collections.Generic;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Quadaria.GHopper.Utilities;
using Quadaria.Utilities;

using Quadaria.GHopper.CrossSections;
using Quadaria.GHopper.Geometry;
using Quadaria.GHopper.Utilities.UIWidgets;

namespace Quadaria.GHopper.CrossSections.Deprecated
{
  public class SubComponent_CroSec_Spring_0_Depr
  {
    private static string default_beamId = "";

    public static void
    registerEvaluationUnits(EvaluationUnitManager mngr)
    {
      // Both conversions are used here only for the input labels; no values are converted at
      // registration.
      Quadaria.Utilities.UnitsConversionFactory fact = Quadaria.Utilities.UnitsConversionFactories.Conv();
      Quadaria.Utilities.UnitConversion kN_m = fact.kN_m();
      Quadaria.Utilities.UnitConversion kNm_rad = fact.kNm_rad();

      // Create the evaluation unit and precrible its user-visible properties.
      EvaluationUnit eu =
        new EvaluationUnit("Spring", "Spring Section",
          "Directly defines the spring stiffness of an element.", null);
      eu.Icon = Quadaria.Properties.Resources.SpringProfile;
      mngr.RegisterUnit(eu);

      // Neither stiffness vector registers a default value.
      eu.RegisterInputParam
        ( new Param_Vector(),
          "C-translation " + kN_m.unitB,
          "Ct",
          "Vector of translational spring stiffnesses " + kN_m.unitB + " in local directions.",
          GH_ParamAccess.item);
      eu.Inputs[0].Parameter.Optional = true;

      eu.RegisterInputParam
        ( new Param_Vector(),
          "C-rotation " + kNm_rad.unitB,
          "Cr",
          "Vector of rotational spring stiffnesses " + kNm_rad.unitB + " about local directions.",
          GH_ParamAccess.item);
      eu.Inputs[1].Parameter.Optional = true;
    }

    public static void SolveInstance(IGH_DataAccess DA, out string msg, out GH_RuntimeMessageLevel level)
    {
      GH_String family = new GH_String(""), name = new GH_String("");
      // Family and name start as empty strings and keep them when their inputs are empty.
      DA.GetData(1, ref family);
      DA.GetData(2, ref name);
      List<IGH_Goo> elements = new List<IGH_Goo>();
      DA.GetDataList(0, elements);
      GHUtils.readElementIDs(elements, out List<string> ids, true);
      msg = "";
      level = GH_RuntimeMessageLevel.Warning;
      // The section built by spring goes out through setCroSecOutput with no eccentricity vector
      // and the ids read from input 0; msg is empty and level is Warning.
      Component_CroSec.setCroSecOutput(DA,
        SubComponent_CroSec_Spring.spring(DA, 3, family.Value, name.Value, null), null, ids);
    }
  } // end of class SubComponent_CroSec_Spring
} // end of namespace

/*
 * Two box cross-section helpers for switcher components, each registering an evaluation unit with
 * optional inputs and then building a CroSec_Box from what the unit receives.
 * SubComponent_CroSec_Box_0_Depr works through static methods and registers an eccentricity and
 * seven dimensions. It reads them with Component_CroSec_0_OBSOLETE's reader and passes null for
 * colour and material. SubComponent_CroSec_Box_2_OBSOLETE is a SubComponent that
 * Component_CroSec_2_OBSOLETE adds to its list; its unit puts a material input before the
 * eccentricity and is read by that component's reader. In both, the entries of default_values feed
 * the registered defaults and the CroSec_Box dimension arguments in the same order.
 */
using System.Collections.Generic;
using System.Drawing;
using Rhino.Geometry;

using Quadaria.GHopper.Geometry;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.GHopper.Materials;
using Quadaria.Utilities;
using Quadaria.Geometry;
using Quadaria.CrossSections;
using Quadaria.Loads;
using Quadaria.Materials;
using Quadaria.Supports;
using Quadaria.Elements;

namespace Quadaria.GHopper.CrossSections.Deprecated {
  using Grasshopper.Kernel;
  using Grasshopper.GUI;
  using Grasshopper.Kernel.Data;
  using Grasshopper.Kernel.Parameters;
  using Grasshopper.Kernel.Types;

  // function to be used in switcher-components
  public class SubComponent_CroSec_Box_0_Depr {

    /// <summary>
    /// In order: height, upper and lower flange width, upper and lower flange thickness, side-wall
    /// thickness and fillet radius. p[k] later becomes the k-th dimension argument of CroSec_Box.
    /// </summary>
    static double[] default_values = {10, 5, 5, 0.4, 0.4, 0.4, 0.6};

    public static void registerEvaluationUnits(EvaluationUnitManager mngr){

      UnitsConversionFactory ucof = UnitsConversionFactories.Conv();
      UnitConversion convcm = ucof.cm();

      UnitConversion convbasecm = UnitsConversionFactories.CrossConvToBase().cm();

      // The raw defaults go to base units through the cross-section cm conversion and then into
      // the unit of convcm. The numbers registered below are therefore in the unit that
      // convcm.unitB names in the labels.
      double[] def_vals = convcm.toUnit(convbasecm.toBase(default_values));

      EvaluationUnit unit =
        new EvaluationUnit("Box", "[]-Section",
                           "Creates rectangular, trapezoid " +
                           "and triangular hollow cross sections.",
                           null);

      unit.Icon = Quadaria.Properties.Resources.BoxProfile;

      mngr.RegisterUnit(unit);

      // The eccentricity input has no default value, so it stays empty unless connected.
      unit.RegisterInputParam(
        new Param_Vector(),
        "local eccentricity " + ucof.cm().unitB,
        "Ecce-loc",
        "Vector of eccentricity in "
          + ucof.cm().unitB
          + " with respect to beam axis in local beam coordinates.",
        GH_ParamAccess.item);
      // Inputs[n] follows registration order, so each index must match the parameter registered
      // just before it.
      unit.Inputs[0].Parameter.Optional = true;

      unit.RegisterInputParam(
        new Param_Number(),
        "Height " + convcm.unitB,
        "Height",
        "Height " + convcm.unitB + " of cross-section.",
        GH_ParamAccess.item,
        new GH_Number(def_vals[0]));
      unit.Inputs[1].Parameter.Optional = true;

      unit.RegisterInputParam(
        new Param_Number(),
        "Upper Flange Width " + convcm.unitB,
        "UpperWidth",
        "Width " + convcm.unitB + " of upper flange.",
        GH_ParamAccess.item,new GH_Number(def_vals[1]));
      unit.Inputs[2].Parameter.Optional = true;

      unit.RegisterInputParam(
        new Param_Number(),
        "Lower Flange Width " + convcm.unitB,
        "LowerWidth",
        "Width " + convcm.unitB + " of lower flange.",
        GH_ParamAccess.item,new GH_Number(def_vals[2]));
      unit.Inputs[3].Parameter.Optional = true;

      unit.RegisterInputParam(
        new Param_Number(),
        "Upper Flange Thickness " + convcm.unitB,
        "UpperThick",
        "Thickness "+ convcm.unitB +" of upper flange.",
        GH_ParamAccess.item,new GH_Number(def_vals[3]));
      unit.Inputs[4].Parameter.Optional = true;

      unit.RegisterInputParam(
        new Param_Number(),
        "Lower Flange Thickness " + convcm.unitB,
        "LowerThick",
        "Thickness " + convcm.unitB + " of lower flange.",
        GH_ParamAccess.item,new GH_Number(def_vals[4]));
      unit.Inputs[5].Parameter.Optional = true;

      unit.RegisterInputParam(
        new Param_Number(),
        "Sidewalls Thickness " + convcm.unitB,
        "SWallThick",
        "Thickness " + convcm.unitB + " of side-walls.",
        GH_ParamAccess.item,new GH_Number(def_vals[5]));
      unit.Inputs[6].Parameter.Optional = true;

      unit.RegisterInputParam(
        new Param_Number(),
        "Fillet Radius " + convcm.unitB,
        "Fillet Radius",
        "Radius of fillet " + convcm.unitB +
             " of rolled cross section where web and flange meet.",
        GH_ParamAccess.item, new GH_Number(def_vals[6]));
      unit.Inputs[7].Parameter.Optional = true;
    }

    public static void SolveInstance(IGH_DataAccess DA, out string msg, out GH_RuntimeMessageLevel level) {
      // The reader's locecc is passed through Convert() before it reaches setCroSecOutput. Colour
      // and material go to CroSec_Box as null because this unit registers no inputs for them.
      Component_CroSec_0_OBSOLETE.readCroSecDataFromComponent(DA, default_values, out List<string> ids, out double[] p,
        out string family, out string name, out Vector3 locecc, out msg);
      // The level is Warning whatever msg contains.
      level = GH_RuntimeMessageLevel.Warning;
      Component_CroSec.setCroSecOutput(DA,
        new CroSec_Box(family, name, "", null, null, p[0], p[1], p[2], p[3], p[4], p[5], p[6]), locecc.Convert(), ids);
    }
  }

  public class SubComponent_CroSec_Box_2_OBSOLETE : SubComponent {

    /// <summary>
    /// Same seven defaults as the static version. With the material and eccentricity inputs in
    /// front, p[k] comes from unit input k+2, which the reader addresses as component input k+6.
    /// </summary>
    static double[] default_values = { 10, 5, 5, 0.4, 0.4, 0.4, 0.6 };

    public override void registerEvaluationUnits(EvaluationUnitManager mngr) {

      UnitsConversionFactory ucof = UnitsConversionFactories.Conv();
      UnitConversion convcm = ucof.cm();

      UnitConversion convbasecm = UnitsConversionFactories.CrossConvToBase().cm();

      double[] def_vals = convcm.toUnit(convbasecm.toBase(default_values));

      EvaluationUnit unit =
        new EvaluationUnit(name(), display_name(),
                           "Creates rectangular, trapezoid and triangular" +
                           " hollow cross sections.",
                           null);

      unit.Icon = Quadaria.Properties.Resources.BoxProfile;

      mngr.RegisterUnit(unit);

      // Material is registered first so it lands right after the four inputs of
      // Component_CroSec_2_OBSOLETE, at the index 4 its reader asks for. The steel registered as
      // default matches the reader's fallback.
      unit.RegisterInputParam(
        new Param_FemMaterial(),
        "Material",
        "Material",
        "Material to be used for the cross section." +
        " Overrules the material definition supplied at the Assemble-component." +
        " If nothing is given the default steel (S235 according to EC3) will be used.",
        GH_ParamAccess.item,
        new GH_FemMaterial(Material_Default.Instance().steel));
      unit.Inputs[0].Parameter.Optional = true;


      // The reader takes this from index 5; without a value, locecc is null.
      unit.RegisterInputParam(
        new Param_Vector(),
        "local eccentricity " + ucof.cm().unitB,
        "Ecce-loc",
        "Vector of eccentricity in "
          + ucof.cm().unitB
          + " with respect to beam axis in local beam coordinates.",
        GH_ParamAccess.item);
      unit.Inputs[1].Parameter.Optional = true;

      // First dimension: default_values[0] and in_params[0], read at index 6.
      unit.RegisterInputParam(
        new Param_Number(),
        "Height " + convcm.unitB,
        "Height",
        "Height " + convcm.unitB + " of cross-section.",
        GH_ParamAccess.item,
        new GH_Number(def_vals[0]));
      unit.Inputs[2].Parameter.Optional = true;

      unit.RegisterInputParam(
        new Param_Number(),
        "Upper Flange Width " + convcm.unitB,
        "UpperWidth",
        "Width " + convcm.unitB + " of upper flange.",
        GH_ParamAccess.item, new GH_Number(def_vals[1]));
      unit.Inputs[3].Parameter.Optional = true;

      unit.RegisterInputParam(
        new Param_Number(),
        "Lower Flange Width " + convcm.unitB,
        "LowerWidth",
        "Width " + convcm.unitB + " of lower flange.",
        GH_ParamAccess.item, new GH_Number(def_vals[2]));
      unit.Inputs[4].Parameter.Optional = true;

      unit.RegisterInputParam(
        new Param_Number(),
        "Upper Flange Thickness " + convcm.unitB,
        "UpperThick",
        "Thickness " + convcm.unitB + " of upper flange.",
        GH_ParamAccess.item, new GH_Number(def_vals[3]));
      unit.Inputs[5].Parameter.Optional = true;

      unit.RegisterInputParam(
        new Param_Number(),
        "Lower Flange Thickness " + convcm.unitB,
        "LowerThick",
        "Thickness " + convcm.unitB + " of lower flange.",
        GH_ParamAccess.item, new GH_Number(def_vals[4]));
      unit.Inputs[6].Parameter.Optional = true;

      unit.RegisterInputParam(
        new Param_Number(),
        "Sidewalls Thickness " + convcm.unitB,
        "SWallThick",
        "Thickness " + convcm.unitB + " of side-walls.",
        GH_ParamAccess.item, new GH_Number(def_vals[5]));
      unit.Inputs[7].Parameter.Optional = true;

      unit.RegisterInputParam(
        new Param_Number(),
        "Fillet Radius " + convcm.unitB,
        "Fillet Radius",
        "Radius of fillet " + convcm.unitB +
             " of rolled cross section where web and flange meet.",
        GH_ParamAccess.item, new GH_Number(def_vals[6]));
      // Last of the seven dimensions, p[6], read at index 12.
      unit.Inputs[8].Parameter.Optional = true;
    }

    /// <summary>
    /// This is also the unit's name, because registerEvaluationUnits builds the unit with name().
    /// Component_CroSec_2_OBSOLETE.SolveInstance compares unit.Name with this string to route the
    /// call here.
    /// </summary>
    public override string name() {
      return "Box";
    }

    public override string display_name() {
      return "[]-Section";
    }

    public override void SolveInstance(IGH_DataAccess DA, out string msg, out GH_RuntimeMessageLevel level) {
      // p holds the seven dimensions, and color is null unless the shared Color input is
      // connected.
      Component_CroSec_2_OBSOLETE.readCroSecDataFromComponent(DA, default_values, out List<string> ids, out double[] p,
        out string family, out string name, out Color? color, out FemMaterial material, out Vector3d? locecc, out msg);
      level = GH_RuntimeMessageLevel.Warning;
      // The nullable locecc goes to setCroSecOutput directly, without the Convert() step of the
      // static version.
      Component_CroSec.setCroSecOutput(DA,
        new CroSec_Box(family, name, "", color, material, p[0], p[1], p[2], p[3], p[4], p[5], p[6]), locecc, ids);
    }
    }
}

/*
 * Two circular hollow cross-section helpers that register an evaluation unit and then build a
 * CroSec_Circle from a diameter and a wall thickness. The static SubComponent_CroSec_Circle_0_Depr
 * registers an eccentricity and the two dimensions. It uses Component_CroSec_0_OBSOLETE's reader
 * and passes null colour and material. SubComponent_CroSec_Circle_2_OBSOLETE is the SubComponent
 * added by Component_CroSec_2_OBSOLETE. It registers a material input first and reads through that
 * component's reader, so p[0] and p[1] arrive from component inputs 6 and 7.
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
  public class SubComponent_CroSec_Circle_0_Depr {
    /// <summary>
    /// Diameter, then wall thickness. The trailing comma adds no element, so the array has two
    /// entries and so does p.
    /// </summary>
    static double[] default_values = {11.43, 0.4,};

    public static void registerEvaluationUnits(EvaluationUnitManager mngr){

      UnitsConversionFactory ucof = UnitsConversionFactories.Conv();
      UnitConversion convcm = ucof.cm();

      UnitConversion convbasecm = UnitsConversionFactories.CrossConvToBase().cm();

      // Converted from base cm into the unit of convcm, so the registered defaults agree with the
      // unit printed in the labels.
      double[] def_vals = convcm.toUnit(convbasecm.toBase(default_values));

      EvaluationUnit unit =
        new EvaluationUnit("Circular Hollow", "O-Section",
                           "Creates circular hollow cross sections.",
                           null);

      unit.Icon = Quadaria.Properties.Resources.CircularProfile;

      mngr.RegisterUnit(unit);

      // This is unit input 0, with no default value.
      unit.RegisterInputParam(new Param_Vector(),
                             "local eccentricity " + ucof.cm().unitB,
                             "Ecce-loc",
                             "Vector of eccentricity in "
                               + ucof.cm().unitB
                               + " with respect to beam axis"
                               + " in local beam coordinates.",
                             GH_ParamAccess.item);
      unit.Inputs[0].Parameter.Optional = true;

      // This becomes p[0], the first argument after colour and material in the CroSec_Circle call.
      unit.RegisterInputParam(new Param_Number(),
                             "Diameter " + convcm.unitB,
                             "Diameter",
                             "Diameter " + convcm.unitB + " of cross section.",
                             GH_ParamAccess.item, new GH_Number(def_vals[0]))
                             ;
      unit.Inputs[1].Parameter.Optional = true;

      unit.RegisterInputParam(new Param_Number(),
                             "Wall thickness " + convcm.unitB,
                             "Thickness",
                             "Wall thickness " + convcm.unitB +  ".",
                             GH_ParamAccess.item,
                             new GH_Number(def_vals[1]));
      unit.Inputs[2].Parameter.Optional = true;

    }

    public static void SolveInstance(IGH_DataAccess DA, out string msg, out GH_RuntimeMessageLevel level) {
      // Same reading path as the static box helper: locecc is converted with Convert(), and
      // CroSec_Circle gets null colour and material.
      Component_CroSec_0_OBSOLETE.readCroSecDataFromComponent(DA, default_values, out List<string> ids, out double[] p,
        out string family, out string name, out Vector3 locecc, out msg);
      // Warning is set whatever msg contains.
      level = GH_RuntimeMessageLevel.Warning;
      Component_CroSec.setCroSecOutput(DA,
        new CroSec_Circle(family, name, "", null, null, p[0], p[1]), locecc.Convert(), ids);
    }
  }

  public class SubComponent_CroSec_Circle_2_OBSOLETE : SubComponent {

    /// <summary>
    /// Same two defaults. With material at unit input 0 and eccentricity at 1, diameter and
    /// thickness are unit inputs 2 and 3.
    /// </summary>
    static double[] default_values = { 11.43, 0.4,};

    public override void registerEvaluationUnits(EvaluationUnitManager mngr) {

      UnitsConversionFactory ucof = UnitsConversionFactories.Conv();
      UnitConversion convcm = ucof.cm();

      UnitConversion convbasecm = UnitsConversionFactories.CrossConvToBase().cm();

      double[] def_vals = convcm.toUnit(convbasecm.toBase(default_values));

      EvaluationUnit unit =
        new EvaluationUnit(name(), display_name(),
                           "Creates circular hollow cross sections.",
                           null);

      unit.Icon = Quadaria.Properties.Resources.CircularProfile;

      mngr.RegisterUnit(unit);

      // This material input uses a generic parameter with a GH_FemMaterial default. The reader
      // asks for it at component index 4 as a GH_FemMaterial and falls back to default steel when
      // none arrives.
      unit.RegisterInputParam(
        new Param_GenericObject(),
        "Material",
        "Material",
        "Material to be used for the cross section." +
        " Overrules the material definition supplied at the Assemble-component." +
        " If nothing is given the default steel (S235 according to EC3) will be used.",
        GH_ParamAccess.item,
        new GH_FemMaterial(Material_Default.Instance().steel));
      unit.Inputs[0].Parameter.Optional = true;

      // Component index 5, read into the nullable locecc.
      unit.RegisterInputParam(new Param_Vector(),
                             "local eccentricity " + ucof.cm().unitB,
                             "Ecce-loc",
                             "Vector of eccentricity in "
                               + ucof.cm().unitB 
                               + " with respect to beam axis"
                               + " in local beam coordinates.",
                             GH_ParamAccess.item);
      unit.Inputs[1].Parameter.Optional = true;

      unit.RegisterInputParam(new Param_Number(),
                             "Diameter " + convcm.unitB,
                             "Diameter",
                             "Diameter " + convcm.unitB + " of cross section.",
                             GH_ParamAccess.item, new GH_Number(def_vals[0]))
                             ;
      unit.Inputs[2].Parameter.Optional = true;

      // Last numeric input, default_values[1], read at index 7.
      unit.RegisterInputParam(new Param_Number(),
                             "Wall thickness " + convcm.unitB,
                             "Thickness",
                             "Wall thickness " + convcm.unitB + ".",
                             GH_ParamAccess.item,
                             new GH_Number(def_vals[1]));
      unit.Inputs[3].Parameter.Optional = true;
  }

    /// <summary>
    /// This doubles as the unit name, which Component_CroSec_2_OBSOLETE.SolveInstance compares with
    /// unit.Name.
    /// </summary>
    public override string name() {
      return "Circular Hollow";
    }

    public override string display_name() {
      return "O-Section";
    }

    public override void SolveInstance(IGH_DataAccess DA, out string msg, out GH_RuntimeMessageLevel level) {
      // A default_values.Length of 2 makes the reader fill only p[0] and p[1].
      Component_CroSec_2_OBSOLETE.readCroSecDataFromComponent(DA, default_values, out List<string> ids, out double[] p,
        out string family, out string name, out Color? color, out FemMaterial material, out Vector3d? locecc, out msg);
      level = GH_RuntimeMessageLevel.Warning;
      // color, material and the nullable eccentricity come straight from the reader.
      Component_CroSec.setCroSecOutput(DA,
        new CroSec_Circle(family, name, "", color, material, p[0], p[1]), locecc, ids);
    }
    }
}

/*
 * A static helper that registers an I-section evaluation unit with an eccentricity input and seven
 * dimensions, then builds a CroSec_I from them. registerEvaluationUnits defines the inputs, and
 * SolveInstance reads them back through Component_CroSec_0_OBSOLETE's reader. SolveInstance passes
 * null colour and material, and the seven values in default_values map in order to the seven
 * dimension arguments of CroSec_I.
 */
using System.Collections.Generic;
using System.Drawing;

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
  public class SubComponent_CroSec_I_0_Depr {
    /// <summary>
    /// Height, upper and lower flange width, upper and lower flange thickness, web thickness and
    /// fillet radius. The fillet default is 0, and p[k] becomes the k-th dimension argument of
    /// CroSec_I.
    /// </summary>
    static double[] default_values = { 9.6, 10, 10, 0.8, 0.8, 0.5, 0};

    public static void registerEvaluationUnits(EvaluationUnitManager mngr){

      UnitsConversionFactory ucof = UnitsConversionFactories.Conv();
      UnitConversion convcm = ucof.cm();

      UnitConversion convbasecm = UnitsConversionFactories.CrossConvToBase().cm();

      // The defaults pass to base units through the cross-section cm conversion, then to convcm's
      // unit, which each label prints via unitB.
      double[] def_vals = convcm.toUnit(convbasecm.toBase(default_values));

      EvaluationUnit unit = new EvaluationUnit(
              "I", "I-Section",
              "Creates rectangular, trapezoid and triangular hollow cross sections.", null);

      unit.Icon = Quadaria.Properties.Resources.IProfile;

      // Inputs are added to unit after it is registered with mngr, and each is made optional right
      // after it is added.
      mngr.RegisterUnit(unit);

      // Unit input 0 has no default value, so the eccentricity stays empty unless connected.
      unit.RegisterInputParam(new Param_Vector(),
                             "local eccentricity " + ucof.cm().unitB,
                             "Ecce-loc",
                             "Vector of eccentricity in "
                               + ucof.cm().unitB
                               + " with respect to beam axis in local beam coordinates.",
                             GH_ParamAccess.item);
      // Each Inputs[n] refers to the parameter registered just before it, so indices follow
      // registration order.
      unit.Inputs[0].Parameter.Optional = true;

      unit.RegisterInputParam(new Param_Number(),
                             "Height " + convcm.unitB,
                             "Height",
                             "Height " + convcm.unitB + " of cross-section.",
                             GH_ParamAccess.item,
                             new GH_Number(def_vals[0]));
      unit.Inputs[1].Parameter.Optional = true;

      unit.RegisterInputParam(new Param_Number(),
                             "Upper Flange Width " + convcm.unitB,
                             "Upper Width",
                             "Width " + convcm.unitB + " of upper flange.",
                             GH_ParamAccess.item,
                             new GH_Number(def_vals[1]));
      unit.Inputs[2].Parameter.Optional = true;

      unit.RegisterInputParam(new Param_Number(),
                             "Lower Flange Width " + convcm.unitB,
                             "Lower Width",
                             "Width " + convcm.unitB + " of lower flange.",
                             GH_ParamAccess.item,
                             new GH_Number(def_vals[2]));
      unit.Inputs[3].Parameter.Optional = true;

      unit.RegisterInputParam(new Param_Number(),
                             "Upper Flange Thickness " + convcm.unitB,
                             "Upper Thick",
                             "Thickness " + convcm.unitB + " of upper flange.",
                             GH_ParamAccess.item,
                             new GH_Number(def_vals[3]));
      unit.Inputs[4].Parameter.Optional = true;

      unit.RegisterInputParam(new Param_Number(),
                             "Lower Flange Thickness " + convcm.unitB,
                             "Lower Thick",
                             "Thickness " + convcm.unitB + " of lower flange.",
                             GH_ParamAccess.item,
                             new GH_Number(def_vals[4]));
      unit.Inputs[5].Parameter.Optional = true;

      // Web thickness is the sixth dimension, p[5]; the box section puts side-wall thickness in
      // the same slot.
      unit.RegisterInputParam(new Param_Number(),
                             "Web Thickness " + convcm.unitB,
                             "Web Thick",
                             "Thickness " + convcm.unitB + " of web.",
                             GH_ParamAccess.item,
                             new GH_Number(def_vals[5]));
      unit.Inputs[6].Parameter.Optional = true;

      unit.RegisterInputParam(new Param_Number(),
                             "Fillet Radius " + convcm.unitB,"Fillet Radius",
                             "Radius of fillet " + convcm.unitB +
                             " of rolled cross section where web and flange meet.",
                             GH_ParamAccess.item, new GH_Number(def_vals[6]));
      unit.Inputs[7].Parameter.Optional = true;
    }

    public static void SolveInstance(IGH_DataAccess DA, out string msg, out GH_RuntimeMessageLevel level) {
      // default_values is handed to the reader along with DA, and locecc is passed through
      // Convert() before setCroSecOutput.
      Component_CroSec_0_OBSOLETE.readCroSecDataFromComponent(DA, default_values, out List<string> ids, out double[] p,
        out string family, out string name, out Vector3 locecc, out msg);
      // Warning is set whatever msg contains.
      level = GH_RuntimeMessageLevel.Warning;
      // CroSec_I gets null colour and material because this unit registers no inputs for them.
      Component_CroSec.setCroSecOutput(DA,
        new CroSec_I(family, name, "", null, null, p[0], p[1], p[2], p[3], p[4], p[5], p[6]), locecc.Convert(), ids);
    }
  }
}

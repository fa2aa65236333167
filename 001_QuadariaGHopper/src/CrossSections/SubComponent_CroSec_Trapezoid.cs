/*
 * Creates solid trapezoidal cross sections, which also cover rectangles when both widths are equal
 * and triangles when one width is zero. registerEvaluationUnits adds material, local eccentricity,
 * height and the two flange widths. SolveInstance gets these values back from
 * readCroSecDataFromComponent as the array p, in the same order. It builds a CroSec_Trapezoid from
 * p[0], p[1] and p[2] and hands the text returned by warning(p) to the component as its message.
 */
using System.Collections.Generic;
using System.Drawing;
using Rhino.Geometry;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Quadaria.CrossSections;
using Quadaria.GHopper.Materials;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Materials;
using Quadaria.Utilities;

namespace Quadaria.GHopper.CrossSections
{
  public class SubComponent_CroSec_Trapezoid: SubComponent
  {
    public override void registerEvaluationUnits(EvaluationUnitManager mngr)
    {
      UnitsConversionFactory cf = UnitsConversionFactories.Conv();
      UnitConversion cm = cf.cm();
      // The defaults in centimetres are converted to base units with the CrossConvToBase
      // conversion and then to the current display unit, so valuesX holds height, upper width and
      // lower width ready to serve as GH_Number defaults.
      double[] valuesX = cm.toUnit(
        UnitsConversionFactories.CrossConvToBase().cm().toBase(
          default_values));

      var eu = new EvaluationUnit(
          name(), display_name(), "Creates filled rectangular, trapezoid and triangular cross sections.", null);
      eu.Icon = Properties.Resources.TrapezoidalProfile;
      mngr.RegisterUnit(eu);

      eu.RegisterInputParam(
        new Grasshopper.Kernel.Parameters.Param_GenericObject(),
        "Material", "Material",
        "Material to be used for the cross section. Overrules the material definition supplied at the Assemble-component. If nothing is given the default steel (S235 according to EC3) will be used.",
        Grasshopper.Kernel.GH_ParamAccess.item, new GH_FemMaterial(Material_Default.Instance().steel));
      eu.Inputs[0].Parameter.Optional = true;

      eu.RegisterInputParam(
        new Grasshopper.Kernel.Parameters.Param_Vector(),
        "Local eccentricity " + cf.cm().unitB, "Ecce-loc",
        "Vector of eccentricity in " + cf.cm().unitB + " with respect to beam axis in local beam coordinates.",
        Grasshopper.Kernel.GH_ParamAccess.item);
      eu.Inputs[1].Parameter.Optional = true;

      eu.RegisterInputParam(
        new Grasshopper.Kernel.Parameters.Param_Number(),
        "Height " + cm.unitB, "Height",
        "Height " + cm.unitB + " of cross-section.",
        Grasshopper.Kernel.GH_ParamAccess.item, new GH_Number(valuesX[0]));
      eu.Inputs[2].Parameter.Optional = true;

      eu.RegisterInputParam(
          new Grasshopper.Kernel.Parameters.Param_Number(),
          "Upper Flange Width " + cm.unitB, "Upper Width",
          "Width " + cm.unitB + " of upper flange.",
          Grasshopper.Kernel.GH_ParamAccess.item, new GH_Number(valuesX[1]));
      eu.Inputs[3].Parameter.Optional = true;

      eu.RegisterInputParam(
          new Grasshopper.Kernel.Parameters.Param_Number(),
          "Lower Flange Width " + cm.unitB, "Lower Width",
          "Width " + cm.unitB + " of lower flange.",
          Grasshopper.Kernel.GH_ParamAccess.item, new GH_Number(valuesX[2]));
      eu.Inputs[4].Parameter.Optional = true;
    }

    public override string name()
    {
      return "Trapezoid";
    }

    public override string display_name()
    {
      return "Trapezoid";
    }

    public override void SolveInstance(IGH_DataAccess DA, out string msg, out GH_RuntimeMessageLevel level)
    {
      Component_CroSec.readCroSecDataFromComponent(DA, default_values, out List<string> ids, out double[] p,
        out string family, out string name, out Color? color, out FemMaterial material, out Vector3d? locecc, out msg);
      // The message returned from the read is replaced by the result of warning(p), which is empty
      // when all checks pass.
      msg = warning(p);
      level = GH_RuntimeMessageLevel.Warning;
      Component_CroSec.setCroSecOutput(DA,
        new CroSec_Trapezoid(family, name, "", color, material, p[0], p[1], p[2]), locecc, ids);
    }

    /// <summary>
    /// The checks of the older trapezoid component: height and widths (in the order of the
    /// inputs) that may cause errors in exported models.
    /// </summary>
    public static string warning(double[] p)
    {
      // The checks run in order and stop at the first hit: {0, 0, 0} reports the height, {10, 0,
      // 0} reports the widths, and {10, 0, 5} passes, which allows a triangle with a zero upper
      // width. Because the width check needs both widths to be ≤ 0, a single zero or negative
      // width is not reported.
      if (p[0] <= 0) return "Height of profile is <= 0" + UnitsConversionFactories.Conv().cm().unitB + ".";
      if (p[1] <= 0 && p[2] <= 0) return "Upper and lower width are zero.";
      return "";
    }

    /// <summary>
    /// Height, upper width and lower width in centimetres, in input order; they serve both as
    /// displayed defaults and as fallbacks in readCroSecDataFromComponent.
    /// </summary>
    static double[] default_values = new double[] { 10, 5, 5 };
  }
}

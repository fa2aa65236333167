/*
 * Registers one evaluation unit for an I-shaped section and builds a CroSec_I from its inputs when
 * solved. The unit takes an optional material, an optional eccentricity vector and seven optional
 * dimensions. Solving reads all values back through Component_CroSec_2_OBSOLETE's shared reader.
 * The dimensions keep one fixed order everywhere: height, upper and lower flange width, upper and
 * lower flange thickness, web thickness and fillet radius. That order holds in default_values, in
 * the registered input order and in the CroSec_I arguments, so reordering must touch all three.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Rhino.Geometry;
using Quadaria.Materials;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Quadaria.CrossSections;
using Quadaria.Geometry;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Utilities;

namespace Quadaria.GHopper.CrossSections.Deprecated
{
  /// <summary>
  /// Legacy I-section sub-component.
  /// </summary>
  public class SubComponent_CroSec_I_2_OBSOLETE : SubComponent
  {
    /// <summary>
    /// Registers all the input parameters for this evaluation unit.
    /// </summary>
    public override void registerEvaluationUnits(EvaluationUnitManager mngr)
    {
      // Unit labels and the displayed defaults both come from this user-facing conversion, so the
      // inputs follow whatever length unit it reports for cm.
      UnitsConversionFactory fact = UnitsConversionFactories.Conv();
      UnitConversion cm = fact.cm();

      // default_values are read as cm in the cross-section base convention. baseCm takes them to
      // base units and cm brings them to the user unit, keeping the seven-entry order.
      UnitConversion baseCm = UnitsConversionFactories.CrossConvToBase().cm();
      double[] default_converted =
        cm.toUnit(baseCm.toBase(default_values));

      EvaluationUnit eu = new EvaluationUnit(name(), display_name(),
        "Creates rectangular, trapezoid and triangular hollow cross sections.",
        null);
      eu.Icon = Quadaria.Properties.Resources.IProfile;
      mngr.RegisterUnit(eu);

      eu.RegisterInputParam
        (new Param_GenericObject(), "Material", "Material",
        "Material to be used for the cross section. Overrules the material definition supplied at the Assemble-component. If nothing is given the default steel (S235 according to EC3) will be used.",
        GH_ParamAccess.item,
        new Quadaria.GHopper.Materials.GH_FemMaterial
        (global::Quadaria.Materials.Material_Default.Instance().steel));
      // Every input is marked optional, so the unit can solve with nothing connected; the numeric
      // inputs then carry the converted defaults registered with them.
      eu.Inputs[0].Parameter.Optional = true;

      eu.RegisterInputParam
       (new Param_Vector(),
       "local eccentricity " + fact.cm().unitB,
       "Ecce-loc",
       "Vector of eccentricity in " + fact.cm().unitB + " with respect to beam axis in local beam coordinates.",
       GH_ParamAccess.item);
      // Unlike the other inputs, the eccentricity input registers no default value.
      eu.Inputs[1].Parameter.Optional = true;

      // Inputs 2 to 8 hold the dimensions, so unit input k + 2 gets default_converted[k].
      eu.RegisterInputParam
        (new Param_Number(),
        "Height " + cm.unitB,
        "Height",
        "Height " + cm.unitB + " of cross-section.",
        GH_ParamAccess.item,
        new GH_Number(default_converted[0]));
      eu.Inputs[2].Parameter.Optional = true;

      eu.RegisterInputParam
        (new Param_Number(),
        "Upper Flange Width " + cm.unitB,
        "Upper Width",
        "Width " + cm.unitB + " of upper flange.",
        GH_ParamAccess.item,
        new GH_Number(default_converted[1]));
      eu.Inputs[3].Parameter.Optional = true;

      eu.RegisterInputParam
        (new Param_Number(),
        "Lower Flange Width " + cm.unitB,
        "Lower Width",
        "Width " + cm.unitB + " of lower flange.",
        GH_ParamAccess.item,
        new GH_Number(default_converted[2]));
      eu.Inputs[4].Parameter.Optional = true;

      eu.RegisterInputParam
        (new Param_Number(),
        "Upper Flange Thickness " + cm.unitB,
        "Upper Thick",
        "Thickness " + cm.unitB + " of upper flange.",
        GH_ParamAccess.item,
        new GH_Number(default_converted[3]));
      eu.Inputs[5].Parameter.Optional = true;

      eu.RegisterInputParam
        (new Param_Number(),
        "Lower Flange Thickness " + cm.unitB,
        "Lower Thick",
        "Thickness " + cm.unitB + " of lower flange.",
        GH_ParamAccess.item,
        new GH_Number(default_converted[4]));
      eu.Inputs[6].Parameter.Optional = true;

      eu.RegisterInputParam
        (new Param_Number(),
        "Web Thickness " + cm.unitB,
        "Web Thick",
        "Thickness " + cm.unitB + " of web.",
        GH_ParamAccess.item,
        new GH_Number(default_converted[5]));
      eu.Inputs[7].Parameter.Optional = true;

      eu.RegisterInputParam
        (new Param_Number(),
        "Fillet Radius " + cm.unitB,
        "Fillet Radius",
        "Radius of fillet " + cm.unitB + " of rolled cross section where web and flange meet.",
        GH_ParamAccess.item,
        new GH_Number(default_converted[6]));
      eu.Inputs[8].Parameter.Optional = true;
    }

    public override String name() { return "I"; }
    public override String display_name() { return "I-Section"; }

    public override void SolveInstance(IGH_DataAccess DA, out string msg, out GH_RuntimeMessageLevel level)
    {
      // The shared reader gets default_values in raw form and returns the dimensions in p in the
      // same seven-slot order. p[0] to p[6] go to CroSec_I unchanged, and msg comes from the
      // reader.
      Component_CroSec_2_OBSOLETE.readCroSecDataFromComponent(DA, default_values, out List<string> ids, out double[] p,
        out string family, out string name, out Color? color, out FemMaterial material, out Vector3d? locecc, out msg);
      // level is set to Warning whatever msg holds.
      level = GH_RuntimeMessageLevel.Warning;
      Component_CroSec.setCroSecOutput(DA,
        new CroSec_I(family, name, "", color, material, p[0], p[1], p[2], p[3], p[4], p[5], p[6]), locecc, ids);
    }

    /// <summary>
    /// Because this field is static, it is initialized before the first registration or solve, even
    /// though it is declared after the methods. Values are cm and must stay in the listed order.
    /// </summary>
    private static double[] default_values = new double[]{
      9.6, //height,
      10,  // wu,
      10,  // wl,
      0.8, // tu,
      0.8, // tl,
      0.5, // tw,
      0};  // r
  } // end of class SubComponent_CroSec_I_2_OBSOLETE

} // end of namespace

/*
 * Offers two versions of the trapezoid input set for a multi-unit cross-section component. Each
 * registers an EvaluationUnit with its inputs. When solved, each reads the shared cross-section
 * data, builds a CroSec_Trapezoid from height, upper width and lower width, and passes it with
 * eccentricity and element ids to Component_CroSec.setCroSecOutput. The first version is a plain
 * class with static methods, and its unit has an eccentricity input plus the three dimensions. The
 * second overrides SubComponent, puts a material input before those, and also forwards colour and
 * material to the section.
 */
using System.Collections.Generic;
using System.Drawing;
using Rhino.Geometry;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Quadaria.CrossSections;
using Quadaria.Geometry;
using Quadaria.GHopper.Geometry;
using Quadaria.GHopper.Materials;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Materials;
using Quadaria.Utilities;

namespace Quadaria.GHopper.CrossSections.Deprecated
{
    public class SubComponent_CroSec_Trapezoid_0_Depr
    {
        public static void registerEvaluationUnits(EvaluationUnitManager mngr)
        {
            UnitsConversionFactory unit_conv_factory = UnitsConversionFactories.Conv();
            UnitConversion uc_cm = unit_conv_factory.cm();
            UnitConversion uc_cross_cm = UnitsConversionFactories.CrossConvToBase().cm();
            // Defaults go through the cross-section toBase and then the general toUnit, so they
            // match the unitB shown on each label.
            double[] values = uc_cm.toUnit(uc_cross_cm.toBase(default_values));

            EvaluationUnit input_unit = new EvaluationUnit(
              "Trapezoid",
              "Trapezoid Section",
              "Creates filled rectangular, trapezoid and triangular cross sections.",
              null);
            input_unit.Icon = Properties.Resources.TrapezoidalProfile;

            // The unit is registered with the manager before its inputs are added. Inputs[i]
            // counts only the parameters of this unit.
            mngr.RegisterUnit(input_unit);

            // Eccentricity gets no default value, unlike the three number inputs below.
            input_unit.RegisterInputParam(
              new Param_Vector(),
              "local eccentricity " + unit_conv_factory.cm().unitB,
              "Ecce-loc",
              "Vector of eccentricity in " + unit_conv_factory.cm().unitB + " with respect to beam axis in local beam coordinates.",
              GH_ParamAccess.item);
            input_unit.Inputs[0].Parameter.Optional = true;

            input_unit.RegisterInputParam(
              new Param_Number(),
              "Height " + uc_cm.unitB,
              "Height",
              "Height " + uc_cm.unitB + " of cross-section.",
              GH_ParamAccess.item,
              new GH_Number(values[0]));
            input_unit.Inputs[1].Parameter.Optional = true;

            input_unit.RegisterInputParam(
              new Param_Number(),
              "Upper Flange Width " + uc_cm.unitB,
              "Upper Width",
              "Width " + uc_cm.unitB + " of upper flange.",
              GH_ParamAccess.item,
              new GH_Number(values[1]));
            input_unit.Inputs[2].Parameter.Optional = true;

            input_unit.RegisterInputParam(
              new Param_Number(),
              "Lower Flange Width " + uc_cm.unitB,
              "Lower Width",
              "Width " + uc_cm.unitB + " of lower flange.",
              GH_ParamAccess.item,
              new GH_Number(values[2]));
            input_unit.Inputs[3].Parameter.Optional = true;
        }

        public static void SolveInstance(IGH_DataAccess DA, out string msg, out GH_RuntimeMessageLevel level)
        {
            // Reads ids, the dimensions p, family, name and eccentricity, and passes
            // default_values along to the reader.
            Component_CroSec_0_OBSOLETE.readCroSecDataFromComponent(DA, default_values, out List<string> ids, out double[] p,
                out string family, out string name, out Vector3 locecc, out msg);
            // msg is set from the trapezoid warning for p, and the level is Warning whatever the
            // text is.
            msg = SubComponent_CroSec_Trapezoid.warning(p);
            level = GH_RuntimeMessageLevel.Warning;
            // Colour and material are passed as null. p[0], p[1] and p[2] follow the input order:
            // height, upper width, lower width.
            Component_CroSec.setCroSecOutput(DA,
                new CroSec_Trapezoid(family, name, "", null, null, p[0], p[1], p[2]), locecc.Convert(), ids);
        }

        /// <summary>
        /// Declared after the methods, but as a static field initializer it runs before either
        /// static method reads it.
        /// </summary>
        private static double[] default_values = { 10.0, 5.0, 5.0 };
    }

    /// <summary>
    /// Overridable version of the trapezoid input set that adds a material input and forwards
    /// colour and material.
    /// </summary>
    public class SubComponent_CroSec_Trapezoid_2_OBSOLETE : SubComponent
    {
        public override void registerEvaluationUnits(EvaluationUnitManager mngr)
        {
            UnitsConversionFactory unit_conv_factory = UnitsConversionFactories.Conv();
            UnitConversion uc_cm = unit_conv_factory.cm();
            UnitConversion uc_cross_cm = UnitsConversionFactories.CrossConvToBase().cm();
            double[] values = uc_cm.toUnit(uc_cross_cm.toBase(default_values));

            EvaluationUnit input_unit = new EvaluationUnit(
              name(),
              display_name(),
              "Creates filled rectangular, trapezoid and triangular cross sections.",
              null);
            input_unit.Icon = Properties.Resources.TrapezoidalProfile;

            mngr.RegisterUnit(input_unit);

            // The material input takes index 0, which shifts eccentricity and the three dimensions
            // one index higher than in the static version.
            input_unit.RegisterInputParam(
                new Param_GenericObject(),
                "Material",
                "Material",
                "Material to be used for the cross section. Overrules the material definition " +
                "supplied at the Assemble-component. If nothing is given the default steel "
                + "(S235 according to EC3) will be used.",
                GH_ParamAccess.item,
                new GH_FemMaterial(Material_Default.Instance().steel));
            input_unit.Inputs[0].Parameter.Optional = true;

            input_unit.RegisterInputParam(
              new Param_Vector(),
              "Local eccentricity " + unit_conv_factory.cm().unitB,
              "Ecce-loc",
              "Vector of eccentricity in " + unit_conv_factory.cm().unitB + " with respect to beam axis in local beam coordinates.",
              GH_ParamAccess.item);
            input_unit.Inputs[1].Parameter.Optional = true;

            input_unit.RegisterInputParam(
              new Param_Number(),
              "Height " + uc_cm.unitB,
              "Height",
              "Height " + uc_cm.unitB + " of cross-section.",
              GH_ParamAccess.item,
              new GH_Number(values[0]));
            input_unit.Inputs[2].Parameter.Optional = true;

            input_unit.RegisterInputParam(
              new Param_Number(),
              "Upper Flange Width " + uc_cm.unitB,
              "Upper Width",
              "Width " + uc_cm.unitB + " of upper flange.",
              GH_ParamAccess.item,
              new GH_Number(values[1]));
            input_unit.Inputs[3].Parameter.Optional = true;

            input_unit.RegisterInputParam(
              new Param_Number(),
              "Lower Flange Width " + uc_cm.unitB,
              "Lower Width",
              "Width " + uc_cm.unitB + " of lower flange.",
              GH_ParamAccess.item,
              new GH_Number(values[2]));
            input_unit.Inputs[4].Parameter.Optional = true;
        }
        /// <summary>
        /// name() and display_name() both feed the EvaluationUnit constructor in
        /// registerEvaluationUnits. Both return "Trapezoid".
        /// </summary>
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
            // This reader also returns colour, material and a nullable eccentricity, which go into
            // the section and the output unchanged.
            Component_CroSec_2_OBSOLETE.readCroSecDataFromComponent(DA, default_values, out List<string> ids, out double[] p,
                out string family, out string name, out Color? color, out FemMaterial material, out Vector3d? locecc, out msg);
            msg = SubComponent_CroSec_Trapezoid.warning(p);
            level = GH_RuntimeMessageLevel.Warning;
            // locecc is passed as a nullable Vector3d, with no conversion step as in the static
            // version.
            Component_CroSec.setCroSecOutput(DA,
                new CroSec_Trapezoid(family, name, "", color, material, p[0], p[1], p[2]), locecc, ids);
        }

        /// <summary>
        /// Height, upper width and lower width, in the same order as inputs 2 to 4.
        /// </summary>
        private static double[] default_values = { 10.0, 5.0, 5.0 };
    }
}

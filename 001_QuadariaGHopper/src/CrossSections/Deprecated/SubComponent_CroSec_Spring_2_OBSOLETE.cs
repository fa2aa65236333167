/*
 * Provides the "Spring" input set. Its unit offers two optional vectors of translational and
 * rotational stiffness, labelled with the unitB of the kN_m and kNm_rad converters. Its solve step
 * reads family, name, element ids and colour from indices 0 to 3. It then builds the spring
 * section through SubComponent_CroSec_Spring.spring and hands it to setCroSecOutput without an
 * eccentricity.
 */
using System.Collections.Generic;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Utilities;

namespace Quadaria.GHopper.CrossSections.Deprecated
{
    /// <summary>
    /// Input set for the "Spring" entry: the two stiffness inputs, translational and rotational.
    /// </summary>
    public class SubComponent_CroSec_Spring_2_OBSOLETE : SubComponent
    {
        public override void registerEvaluationUnits(EvaluationUnitManager mngr)
        {
            UnitsConversionFactory unit_conv_factory = UnitsConversionFactories.Conv();
            UnitConversion uc_kN_m = unit_conv_factory.kN_m();
            UnitConversion uc_kNm_rad = unit_conv_factory.kNm_rad();

            // The unit is registered before its inputs are added, so Inputs[0] and Inputs[1] refer
            // to Ct and Cr.
            var spUnit = new EvaluationUnit(name(), display_name(), "Directly defines the spring stiffness of an element.", null);
            spUnit.Icon = Properties.Resources.SpringProfile;
            mngr.RegisterUnit(spUnit);

            // Neither stiffness vector has a default value.
            spUnit.RegisterInputParam(
                new Param_Vector(),
                "C-translation " + uc_kN_m.unitB,
                "Ct",
                "Vector of translational spring stiffnesses " + uc_kN_m.unitB + " in local directions.",
                GH_ParamAccess.item);
            spUnit.Inputs[0].Parameter.Optional = true;

            spUnit.RegisterInputParam(
                new Param_Vector(),
                "C-rotation " + uc_kNm_rad.unitB,
                "Cr",
                "Vector of rotational spring stiffnesses " + uc_kNm_rad.unitB + " about local directions.",
                GH_ParamAccess.item);
            spUnit.Inputs[1].Parameter.Optional = true;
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
            // Both strings start as empty GH_String, so if GetData delivers nothing, Value is an
            // empty string instead of a null reference.
            GH_String family = new GH_String(""), name = new GH_String("");
            DA.GetData(0, ref family);
            DA.GetData(1, ref name);
            List<IGH_Goo> elements = new List<IGH_Goo>();
            DA.GetDataList(2, elements);
            GHUtils.readElementIDs(elements, out List<string> ids, true);
            // colour stays null when index 3 supplies nothing, and colour?.Value then passes null
            // to spring.
            GH_Colour colour = null;
            DA.GetData(3, ref colour);
            msg = "";
            level = GH_RuntimeMessageLevel.Warning;
            // 4 is the first index after the four inputs read above. The eccentricity argument is
            // null.
            Component_CroSec.setCroSecOutput(DA,
                SubComponent_CroSec_Spring.spring(DA, 4, family.Value, name.Value, colour?.Value), null, ids);
        }
    }
}

/*
 * Beam unit of the utilization switcher: it registers five optional inputs and ten outputs on its
 * evaluation unit and, when selected, computes beam utilization with Utilization_Beam.solve.
 * SolveInstance reads the shared model, element-id and result-case inputs at indices 0 to 2 and
 * its own inputs at 3 to 7. It clones the model, calls fe2model on the clone and writes twelve
 * outputs: the model, the utilization and the ten unit outputs. A solver exception becomes an
 * error and a non-empty solver message a warning, and both go back to the switcher through the out
 * parameters.
 */
using Eto.Forms;
using Rhino.Geometry;
using System;
using System.Collections.Generic;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;

using Quadaria.GHopper.Models;
using Quadaria.Models;
using Quadaria.Utilities;
using Quadaria.Loads;
using Quadaria.Results;
using Quadaria.Elements;
using Quadaria.Materials;
using Quadaria.CrossSections;
using Quadaria.GHopper.Geometry;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;

namespace Quadaria.GHopper.Results
{
    public class SubComponent_Utilization_Beam : SubComponent
    {
        // default parameters:
        private static double default_gammaM0 = 1.0;
        private static double default_gammaM1 = 1.0;

        /// <summary>
        /// The default result case is -1, which the component's input description calls all
        /// result-cases.
        /// </summary>
        private static int default_loadcase = -1;
        private static string default_elemId = "";

        /// <summary>
        /// These defaults apply when the optional unit inputs are unconnected: elastic design, 3
        /// sample points and no details; both safety factors default to 1.0.
        /// </summary>
        private static bool default_elast_design = true;
        private static int default_n_samples = 3;
        private static bool default_with_details = false;

        /// <summary>
        /// This string must equal the unit's name, because Component_Utilization picks the
        /// sub-component by comparing unit.Name with name().
        /// </summary>
        public override string name()
        { return "Beams"; }

        public override string display_name()
        { return "Beams"; }

        public override void registerEvaluationUnits(EvaluationUnitManager mngr)
        {
            var unit = new EvaluationUnit(
                name(),
                display_name(),
                "Returns the utilization of beams for each load case according to " +
                "Eurocode 3 (EN 1993-1-1) annex B. '1' means 100%", 
                null);
            unit.Icon = Properties.Resources.Utilisation;

            mngr.RegisterUnit(unit);

            unit.RegisterInputParam(
                new Grasshopper.Kernel.Parameters.Param_Integer(),
                "Number of sample points", 
                "nSamples",
                "Number of sample points where cross section forces and resistance are compared " +
                "for cross section design.",
                Grasshopper.Kernel.GH_ParamAccess.item,
                new Grasshopper.Kernel.Types.GH_Integer(default_n_samples));
            // unit.Inputs indexes the unit's own list, so unit.Inputs[0] is the input
            // SolveInstance reads at index 3.
            unit.Inputs[0].Parameter.Optional = true;

            unit.RegisterInputParam(
                new Grasshopper.Kernel.Parameters.Param_Boolean(), 
                "Elastic design", 
                "Elast",
                "true: elastic cross section design utilization; " +
                "false: plastic cross section design utilization for beams. Default: true.",
                Grasshopper.Kernel.GH_ParamAccess.item,
                new Grasshopper.Kernel.Types.GH_Boolean(default_elast_design));
            unit.Inputs[1].Parameter.Optional = true;

            unit.RegisterInputParam(
                new Grasshopper.Kernel.Parameters.Param_Number(), 
                "gammaM0", 
                "gammaM0",
                "Material safety factor in case that buckling does not lead to failure.",
                Grasshopper.Kernel.GH_ParamAccess.item, 
                new Grasshopper.Kernel.Types.GH_Number(default_gammaM0));
            unit.Inputs[2].Parameter.Optional = true;

            unit.RegisterInputParam(
                new Grasshopper.Kernel.Parameters.Param_Number(), 
                "gammaM1", 
                "gammaM1",
                "Material safety factor in case that buckling leads to failure.",
                Grasshopper.Kernel.GH_ParamAccess.item, 
                new Grasshopper.Kernel.Types.GH_Number(default_gammaM1));
            unit.Inputs[3].Parameter.Optional = true;

            unit.RegisterInputParam(
                new Grasshopper.Kernel.Parameters.Param_Boolean(),
                "With details?",
                "Details?", 
                "If true details regarding intermediate results are output at 'Details'.",
                Grasshopper.Kernel.GH_ParamAccess.item,
                new Grasshopper.Kernel.Types.GH_Boolean(default_with_details));
            unit.Inputs[4].Parameter.Optional = true;

            // register output parameters
            UnitConversion conv = UnitsConversionFactories.Conv().kN_cm2();

            unit.RegisterOutputParam(
                new Grasshopper.Kernel.Parameters.Param_Number(),
                "sig-max " + conv.unitB, 
                "sig-max",
                "Maximum axial normal stress "+ conv.unitB +
                " calculated from sig = N/A +- My/Wy +- Mz/Wz.");

            unit.RegisterOutputParam(
                new Grasshopper.Kernel.Parameters.Param_Number(),
                "sig-min " + conv.unitB,
                "sig-min",
                "Minimum axial normal stress " + conv.unitB +
                " calculated from sig = N/A +- My/Wy +- Mz/Wz.");

            unit.RegisterOutputParam(
                new Grasshopper.Kernel.Parameters.Param_Number(),
                "tau-max " + conv.unitB,
                "tau-max",
                "Maximum absolute shear stress " + conv.unitB +
                " including torsion and shear in local Y- or Z-direction.");

            unit.RegisterOutputParam(
                new Grasshopper.Kernel.Parameters.Param_Number(),
                "Util-N",
                "Util-N",
                "Contribution of axial force to the total utilization.");

            unit.RegisterOutputParam(
                new Grasshopper.Kernel.Parameters.Param_Number(),
                "Util-Vy",
                "Util-Vy",
                "Ratio between governing and ultimate shear force in Y-direction.");

            unit.RegisterOutputParam(
                new Grasshopper.Kernel.Parameters.Param_Number(),
                "Util-Vz",
                "Util-Vz",
                "Ratio between governing and ultimate shear force in Z-direction.");

            unit.RegisterOutputParam(
                new Grasshopper.Kernel.Parameters.Param_Number(),
                "Util-Mt",
                "Util-Mt",
                "Ratio between governing and ultimate torsional moment.");

            unit.RegisterOutputParam(
                new Grasshopper.Kernel.Parameters.Param_Number(),
                "Util-My",
                "Util-My",
                "Contribution of bending moment about to local Y-axis to the total utilization.");

            unit.RegisterOutputParam(
                new Grasshopper.Kernel.Parameters.Param_Number(),
                "Util-Mz",
                "Util-Mz",
                "Contribution of bending moment about to local Z-axis to the total utilization.");

            // Details is the last unit output and lands at component output index 11.
            unit.RegisterOutputParam(
                new Grasshopper.Kernel.Parameters.Param_String(),
                "Details",
                "Details",
                "Intermediate values of the design calculations.");
        }

        /// <summary>
        /// Outputs one value per selected active element: utilization, stresses and the shares
        /// of the forces; details only if asked for.
        /// </summary>
        public override void SolveInstance(IGH_DataAccess DA, out string msg, out GH_RuntimeMessageLevel level)
        {
            // Both out parameters are assigned first because C# requires it before any of the
            // early returns below.
            msg = "";
            level = GH_RuntimeMessageLevel.Blank;

            GH_Model ghModel = null;
            // Without a model the method returns with an empty message and Blank level, so the
            // switcher adds no message and no outputs are set.
            if (!DA.GetData(0, ref ghModel)) return;
            // fe2model runs on the object returned by Clone, and that object goes to the solver
            // and to output 0.
            Model model = ghModel.Value.Clone();
            model.fe2model();

            List<IGH_Goo> gh_ids = new List<IGH_Goo>();
            // The read result is ignored because the ids input is optional; an unconnected input
            // leaves gh_ids empty.
            DA.GetDataList(1, gh_ids);
            int lc = default_loadcase;
            // Each GetData starts from the preset default. The indices follow registration order:
            // shared inputs 0 to 2, then nSamples, Elast, gammaM0, gammaM1 and Details at 3 to 7.
            DA.GetData(2, ref lc);
            int n_samples = default_n_samples;
            DA.GetData(3, ref n_samples);
            bool elast_design = default_elast_design;
            DA.GetData(4, ref elast_design);
            double gammaM0 = default_gammaM0;
            DA.GetData(5, ref gammaM0);
            double gammaM1 = default_gammaM1;
            DA.GetData(6, ref gammaM1);
            bool with_details = default_with_details;
            DA.GetData(7, ref with_details);

            UtilizationResults_Beam util;
            try
            {
                List<string> elem_ids;
                // Converting the ids inside the try means a failed conversion is reported the same
                // way as a solver error.
                GHUtils.readElementIDs(gh_ids, out elem_ids, true);
                Utilization_Beam.solve(model, elem_ids, lc, n_samples, elast_design, gammaM0, gammaM1,
                    with_details, out util, out msg);
            }
            catch (Exception ex)
            {
                msg = "Model of iteration #" + DA.Iteration + ": " + ex.Message;
                level = GH_RuntimeMessageLevel.Error;
                return;
            }
            // A non-empty solver message is reported as a warning, and the switcher appends its
            // own note before showing it.
            if (msg != "") level = GH_RuntimeMessageLevel.Warning;

            DA.SetData(0, new GH_Model(model));
            // Output indices 1 to 11 follow the switcher's Util output and then the unit outputs
            // in registration order, so reordering either side sends data to the wrong socket.
            DA.SetDataList(1, util.util);
            DA.SetDataList(2, util.sig_max);
            DA.SetDataList(3, util.sig_min);
            DA.SetDataList(4, util.tau_max);
            DA.SetDataList(5, util.util_N);
            DA.SetDataList(6, util.util_Vy);
            DA.SetDataList(7, util.util_Vz);
            DA.SetDataList(8, util.util_Mt);
            DA.SetDataList(9, util.util_My);
            DA.SetDataList(10, util.util_Mz);
            DA.SetDataList(11, util.details);
        }
    }
}

/*
 * Runs a second-order analysis of a model as a Grasshopper component. The normal forces that cause
 * the second-order effects come from one chosen load case or from the maximum compressive force of
 * all cases. SolveInstance reads the model and four settings, each pre-filled with a static
 * default, then checks the load-case index, the license and the model's readiness. It then calls
 * AnalyzeThII.solve and publishes the returned model with per-load-case displacement, gravity and
 * energy lists converted to display units. A failed check or an exception ends the run with a
 * message and sets no outputs.
 */
using System;
using System.Collections.Generic;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Quadaria.Algorithms;
using Quadaria.GHopper.Models;
using Quadaria.GHopper.Utilities;
using Quadaria.Models;
using Quadaria.Utilities;
using Quadaria.Licenses;

namespace Quadaria.GHopper.Algorithms
{
    public class Component_AnalyzeThII : GH_Component
    {
        public Component_AnalyzeThII()
            : base(
                " AnalyzeThII (Quadaria3D)", "AnalyzeThII",
                @"Calculates the deflections of a given model using second order theory for small deflections.",
                CategoryName.name(),
                SubCategoryName.algorithms())
        { Hidden = true; }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddParameter(new Param_Model(), "Model", "Model",
                "Model for which to calculate deflections",
                GH_ParamAccess.item);
            // The default of -1 tells the solver to use the maximum compressive normal force over
            // all load cases. Any other value is a load-case index, which SolveInstance checks
            // against numLC.
            pManager.AddIntegerParameter("Load Case", "LCase",
                @"Load-case from which to take the normal force which causes ThII effects. If -1 then the maximum compressive normal force of all load-cases is used.",
                GH_ParamAccess.item, default_lc_nii); // NII

            // This is the convergence limit on the change in displacements between one iteration
            // and the next. The default is 1e-7.
            pManager.AddNumberParameter("RTolerance", "RTol",
                @"Upper limit for the iterative increment of displacements.",
                GH_ParamAccess.item, default_rtol); // maximaler displacment von der iteration vorheriger Schritt zum nachsten Schritt wird untersucht
            pManager.AddIntegerParameter("Max Iterations", "MaxIter",
                @"Maximum number of equilibrium iterations.",
                GH_ParamAccess.item, default_max_iter);
            pManager.AddBooleanParameter("No Tensional NII", "NoTenNII",
                @"If true NII is limited to compression (i.e. negative values). This means that no stiffening due to tension is considered.",
                GH_ParamAccess.item, default_nii_lt0);
            // Only the last input is marked optional explicitly. The others carry registered
            // default values, so they still supply data when left unconnected.
            Params.Input[4].Optional = true;
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            UnitsConversionFactory conv = UnitsConversionFactories.Conv();
            pManager.RegisterParam(new Param_Model(),
                "Calculated model", "Model",
                "Model with displacements calculated");
            pManager.Register_DoubleParam("Maximum displacement "+ conv.cm().unitB, "Disp",
                "Maximum displacement " + conv.cm().unitB +
                " of each load-case of the model at end-points and mid-points of elements");
            pManager.Register_DoubleParam("Resulting force of gravity " + conv.kN().unitB, "G",
                "Resulting force of gravity " + conv.kN().unitB + " of each load-case of the model");
            pManager.Register_DoubleParam("Elastic energy " + conv.kNm().unitB, "Energy",
                "Internal elastic energy " + conv.kNm().unitB + " of each load-cases of the model");
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            // try to get the model
            GH_Model gh_mdl = null;
            if (!DA.GetData(0, ref gh_mdl)) return;
            Model mdl = gh_mdl.Value;

            // load-case from which to take the normal force which causes the NII effects. 
            // Default: case with maximum compressive normal force.
            GH_Integer lc_nii = new GH_Integer(default_lc_nii);
            DA.GetData(1, ref lc_nii);
            // Only the upper bound is tested. With numLC = 3, indices 3 and above are rejected,
            // while 0, 1, 2 and -1 pass on to the solver.
            if (lc_nii.Value >= mdl.numLC)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error,
                    "Load Case index is out of range.");
                return;
            }

            // relative tolerance for convergence
            GH_Number rtol = new GH_Number(default_rtol);
            DA.GetData(2, ref rtol);

            // max number of iterations
            GH_Integer max_iter = new GH_Integer(default_max_iter);
            DA.GetData(3, ref max_iter);

            // just compression
            GH_Boolean _nii_lt_0 = new GH_Boolean(default_nii_lt0);
            DA.GetData(4, ref _nii_lt_0);

            string msg;
            // The license and readiness checks run only after all inputs have been read. On
            // failure, no output is set.
            if (!License.license_is_valid(mdl, out msg))
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, msg);
                return;
            }

            // check if the given model is fit for calulation
            if (!mdl.fitForCalculation()) {
                // An unfit model is reported here as a warning rather than an error, but the run
                // still stops.
                AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, gh_mdl.Value.fitForCalculationMsg());
                return;
            }
            
            List<double> max_disp, g, energy;
            string info;

            try {
                // The tolerance, iteration limit and compression-only flag go to the solver
                // unchanged. The model it returns replaces mdl, and an exception ends the run with
                // an error and no outputs.
                AnalyzeThII.solve(mdl, lc_nii.Value, rtol.Value, max_iter.Value, _nii_lt_0.Value,
                    out max_disp, out g, out energy, out mdl, out info);
            }
            catch (Exception ex) { AddRuntimeMessage(GH_RuntimeMessageLevel.Error, ex.Message); return; }

            // A non-empty info string from the solver becomes a warning, and the results are still
            // output.
            if (info != "")
                AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, info);

            UnitsConversionFactory conv = UnitsConversionFactories.Conv();
            DA.SetData(0, new GH_Model(mdl));
            DA.SetDataList(1, conv.cm().toUnit(max_disp));
            DA.SetDataList(2, conv.kN().toUnit(g));
            // All three lists hold one value per load case and are converted with the same
            // factories whose labels name the outputs.
            DA.SetDataList(3, conv.kNm().toUnit(energy));
        }

        public override Guid ComponentGuid
        {
            // Saved definitions find this component by its GUID, so the value must stay fixed.
            get
            { return new Guid("{E1CEA425-DE20-4190-9E55-99BBEA309F5E}"); }
        }

        public override GH_Exposure Exposure
        {
            get { return GH_Exposure.primary; }
        }

        // default values
        private static double default_rtol = 0.0000001;
        /// <summary>
        /// Registration and SolveInstance read the same static fields, so the registered defaults
        /// and the fallbacks in SolveInstance cannot drift apart.
        /// </summary>
        private static int default_lc_nii = -1; // NII
        /// <summary>
        /// This cap goes to the solver as the maximum number of equilibrium iterations.
        /// </summary>
        private static int default_max_iter = 50;// NII
        private static bool default_nii_lt0 = false;

        /// <summary>
        /// Provides an Icon for every component that will be visible in the User Interface.
        /// Icons need to be 24x24 pixels.
        /// </summary>
        protected override System.Drawing.Bitmap Icon
        {
            get { return Properties.Resources.AnalyseThII; }
        }
    }
}

/*
 * Runs the eigen-mode solver for a Model inside Grasshopper. The model input is required, while
 * the first mode index, mode count, iteration limit and convergence tolerance are optional. The
 * license and the model's fitness for calculation are checked before EigenModes.solve is called
 * with load case 0. The model returned by the solver, with the modes stored as load cases, goes to
 * output 0, and the eigenvalues go to output 1 as numbers. A solver exception is reported as an
 * error and no outputs are set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Quadaria.GHopper.Models;
using Quadaria.GHopper.Utilities;
using Quadaria.Utilities;
using Quadaria.Algorithms;
using Quadaria.Models;
using Quadaria.Licenses;

namespace Quadaria.GHopper.Algorithms
{
    /// <summary>
    /// Computes eigen-modes of a Model.
    /// </summary>
    public class Component_EigenModes : GH_Component
    {
        /// <summary>
        /// These defaults serve both as the registered parameter defaults and as fallbacks when an
        /// input cannot be read.
        /// </summary>
        private static int default_from_ind = 1;
        private static int default_NShapes = 1;
        private static int default_MaxIter = 300;
        private static double default_Eps = 1e-7;

        public Component_EigenModes() : base("Eigen Modes (Quadaria3D)", "EModes",
            "Calculates the eigen modes of the given model according to the special eigenvalue problem.",
            CategoryName.name(),
            SubCategoryName.algorithms())
        {
            // Hidden turns off the viewport preview for this component.
            Hidden = true;
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddParameter(new Param_Model(),
                "Model", "Model", "Model for which to calculate eigen-modes", GH_ParamAccess.item);
            pManager.AddIntegerParameter(
                "From index", "FromInd", "Index of first eigen-mode to be calculated. Numbering starts from one",
                GH_ParamAccess.item, default_from_ind);
            // Each pManager index refers to the parameter added just before it, so the Add calls
            // and these indices must stay in step.
            pManager[1].Optional = true;
            pManager.AddIntegerParameter(
                "Number of modes", "NModes", "Number of modes to be calculated",
                GH_ParamAccess.item, default_NShapes);
            pManager[2].Optional = true;
            pManager.AddIntegerParameter(
                "Maximum number of iterations", "MaxIter", "Maximum number of Mises vector iterations for determining the eigenvalues.",
                GH_ParamAccess.item, default_MaxIter);
            pManager[3].Optional = true;
            pManager.AddNumberParameter(
                "Epsilon", "Eps", "Convergence criteria for calculating the eigenvalues.",
                GH_ParamAccess.item, default_Eps);
            pManager[4].Optional = true;
        }
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.RegisterParam(new Param_Model(),
                "Model with eigen-modes as load-case results", "Model", "Model with eigen-modes stored as load-cases.");
            pManager.Register_DoubleParam("Eigenvalues", "EVals", "Eigen-values of model");
        }


        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GH_Model gh_mod = null;
            // A missing model ends the solve silently, with no runtime message.
            if (!DA.GetData<GH_Model>(0, ref gh_mod)) return;

            Model mod = gh_mod.Value;
            string license_error_msg;
            // Both guards return before the solver runs: an invalid license raises an error, and
            // an unfit model raises a warning built from the model's own message.
            if (!License.license_is_valid(mod, out license_error_msg))
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, license_error_msg);
                return;
            }

            if (!mod.fitForCalculation())
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, mod.fitForCalculationMsg());
                return;
            }

            // Because each wrapper already holds its default, a failed GetData leaves that default
            // in place.
            GH_Integer gh_from_ind = new GH_Integer(default_from_ind);
            DA.GetData<GH_Integer>(1, ref gh_from_ind);
            GH_Integer gh_NShapes = new GH_Integer(default_NShapes);
            DA.GetData<GH_Integer>(2, ref gh_NShapes);
            GH_Integer gh_MaxIter = new GH_Integer(default_MaxIter);
            DA.GetData<GH_Integer>(3, ref gh_MaxIter);
            GH_Number gh_Eps = new GH_Number(default_Eps);
            DA.GetData<GH_Number>(4, ref gh_Eps);
            // Load case 0 is passed to the solver; no input exposes this value.
            int loadCase = 0;
            string warning_msg = "";

            List<double> eig_vals;
            try
            {
                // The out parameter replaces mod, so the model written to output 0 is the solver's
                // result rather than the input value.
                EigenModes.solve(mod, gh_from_ind.Value, gh_NShapes.Value, gh_MaxIter.Value, gh_Eps.Value,
                    loadCase,
                    out eig_vals,
                    out mod,
                    out warning_msg);
            }
            catch (Exception ex)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, ex.Message);
                return;
            }

            // Only a non-empty warning string from the solver is shown.
            if (warning_msg != "")
                AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, warning_msg);


           
            // output model, eig vals
            DA.SetData(0, new GH_Model(mod));
            // Eigenvalues keep the solver's order, one GH_Number each; an empty result list gives
            // an empty output.
            var outputDoubleEigenValues = new List<GH_Number>();
            foreach (var eigenValue in eig_vals)
                outputDoubleEigenValues.Add(new GH_Number(eigenValue));
            DA.SetDataList(1, outputDoubleEigenValues);
        }

        /// <summary>
        /// This GUID identifies the component in saved definitions, so it must stay fixed.
        /// </summary>
        public override Guid ComponentGuid
        { get { return new Guid("{F9F68DA1-DE0A-4678-8601-B4E7E1210A5C}"); } }

        public override GH_Exposure Exposure
        { get { return GH_Exposure.secondary; } }
        protected override System.Drawing.Bitmap Icon
        { get { return Quadaria.Properties.Resources.BuckledShapes; } }
    }
}

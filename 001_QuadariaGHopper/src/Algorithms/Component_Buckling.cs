/*
 * Exposes the buckling solver as a Grasshopper component. It reads a Model and four optional
 * solver settings, then checks the license and whether the model is fit for calculation. It then
 * calls Buckling.solve for a fixed load case and sends the returned model and load factors to the
 * two outputs. Any exception from the solver becomes an error message and leaves the outputs
 * unset. A non-empty solver warning is shown but does not block the outputs.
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
    public class Component_Buckling : GH_Component
    {
        /// <summary>
        /// These defaults serve twice: as the registered parameter defaults and as the values kept
        /// in SolveInstance when reading an input fails. The first mode index counts from one.
        /// </summary>
        private static int default_from_ind = 1;
        private static int default_NShapes = 1;
        private static int default_MaxIter = 300;
        private static double default_Eps   = 1e-7;

        public Component_Buckling() : base("Buckling Modes (Quadaria3D)", "BModes",
            "Calculates the buckling modes of the given model under a specified load case and the buckling load factors. " +
            "Returns positive buckling load factors only.",
            CategoryName.name(),
            SubCategoryName.algorithms())
        {
            // Hidden turns off the viewport preview for this component.
            Hidden = true;
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddParameter(new Param_Model(),
                "Model", "Model", "Model for which to calculate buckling-modes", GH_ParamAccess.item);
            pManager.AddIntegerParameter(
                "From index", "FromInd", "Index of first buckling-mode to be calculated. Numbering starts from one. The first one governs the problem.",
                GH_ParamAccess.item, default_from_ind);
            // Inputs 1 to 4 are optional, and each index given to pManager must match the order of
            // the Add calls above it.
            pManager[1].Optional = true;
            pManager.AddIntegerParameter(
                "Number of modes", "NModes", "Number of modes to be calculated.",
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
                "Model with buckling-modes as load-case results", "Model", "Model with buckling-modes stored as load-cases.");
            pManager.Register_DoubleParam("Buckling-load-factors", "BLFacs", "Buckling load factors for the selected load-case.");
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GH_Model gh_mod = null;
            // Without a model there is nothing to compute, so the component stops without adding
            // any message.
            if (!DA.GetData<GH_Model>(0, ref gh_mod)) return;

            Model mod = gh_mod.Value;
            string license_error_msg;
            // The license check runs before the fitness check, and either failure returns before
            // the solver runs or any output is set.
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

            // Each wrapper is built holding its default, so if GetData fails the ref argument
            // keeps that default and the return value needs no check.
            GH_Integer gh_from_ind = new GH_Integer(default_from_ind);
            DA.GetData<GH_Integer>(1, ref gh_from_ind);
            GH_Integer gh_NShapes = new GH_Integer(default_NShapes);
            DA.GetData<GH_Integer>(2, ref gh_NShapes);
            GH_Integer gh_MaxIter = new GH_Integer(default_MaxIter);
            DA.GetData<GH_Integer>(3, ref gh_MaxIter);
            GH_Number gh_Eps = new GH_Number(default_Eps);
            DA.GetData<GH_Number>(4, ref gh_Eps);
            // The load case passed to the solver is fixed at 1, and no input changes it.
            int loadCase = 1;
            string warning_msg = "";

            List<double> iFacs;
            try
            {
                // The local mod is overwritten by the solver's out model, so output 0 carries what
                // the solver returns rather than the input value.
                Buckling.solve(mod, gh_from_ind.Value, gh_NShapes.Value, gh_MaxIter.Value, gh_Eps.Value,
                    loadCase,
                    out iFacs,
                    out mod,
                    out warning_msg);
            }
            catch (Exception ex)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, ex.Message);
                return;
            }

            // warning_msg starts as an empty string, so only a non-empty solver warning raises a
            // runtime message.
            if (warning_msg != "")
                AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, warning_msg);

            // output model, buckling_factors
            var result_iFacts = new List<GH_Number>();
            // Factors are wrapped as GH_Number in the order the solver returned them, and an empty
            // list gives an empty output.
            foreach (double ifct in iFacs)
                result_iFacts.Add(new GH_Number(ifct));

            DA.SetData(0, new GH_Model(mod));
            DA.SetDataList(1, result_iFacts);
        }

        /// <summary>
        /// This GUID identifies the component in saved definitions, so it must stay fixed.
        /// </summary>
        public override Guid ComponentGuid
        { get { return new Guid("{A3FA4D7D-9ABE-4AA0-AC8C-3E51A8BF58E7}"); } }

        public override GH_Exposure Exposure
        { get { return GH_Exposure.secondary;  } }
        protected override System.Drawing.Bitmap Icon
        { get { return Quadaria.Properties.Resources.BucklingModes; } }


    }
}

/*
 * Wraps a first-order structural analysis as a Grasshopper component. It takes one model, checks
 * its license and whether it is ready for calculation, runs ThIAnalyze.solve, and outputs the
 * solved model with per-load-case maximum displacement, gravity resultant and elastic energy.
 * SolveInstance stops at the first failed step with an error message and sets no outputs. The
 * output names carry the unit labels of the same conversion factories that later scale the values,
 * so labels and numbers match.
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
    public class Component_AnalyzeThI : GH_Component
    {
        /// <summary>
        /// Hidden = true turns off the viewport preview of this component's geometry. It does not
        /// remove the component from the toolbar.
        /// </summary>
        public Component_AnalyzeThI()
            : base(
                " Analyze (Quadaria3D)", "Analyze",
                @"Calculates the deflections of a given model using first order theory for small deflections.",
                CategoryName.name(),
                SubCategoryName.algorithms())
        { Hidden = true; }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddParameter(new Param_Model(), "Model", "Model",
                "Model for which to calculate deflections",
                GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            UnitsConversionFactory conv = UnitsConversionFactories.Conv();
            pManager.RegisterParam(new Param_Model(),
                "Calculated model", "Model", 
                "Model with displacements calculated");
            pManager.Register_DoubleParam("Maximum displacement " + conv.cm().unitB, "Disp",
                "Maximum displacement "+ conv.cm().unitB +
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
            // GetData returns false when the input is empty or cannot be converted. In that case
            // the component ends without setting any output.
            if (!DA.GetData(0, ref gh_mdl)) return;
            Model mdl = gh_mdl.Value;

            string msg;
            // The license is checked before the readiness check, so an invalid license is reported
            // even for a model that is not fit for calculation.
            if (!License.license_is_valid(mdl, out msg))
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, msg);
                return;
            }

            // check if the given model is fit for calulation
            if (!mdl.fitForCalculation()) { 
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, gh_mdl.Value.fitForCalculationMsg());
                return;
            }

            List<double> max_disp, g, energy;
            string info;

            // solve returns the model through its out parameter, which overwrites the local mdl,
            // so output 0 carries the solver's model. Any exception becomes an error message and
            // leaves the outputs unset.
            try { ThIAnalyze.solve(mdl, out max_disp, out g, out energy, out info, out mdl); }
            catch (Exception ex) { AddRuntimeMessage(GH_RuntimeMessageLevel.Error, ex.Message); return; }

            // An empty info string means the solver had nothing to report. Any other text is
            // raised as a warning, and the results are still published.
            if (info != "")
                AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, info);

            UnitsConversionFactory conv = UnitsConversionFactories.Conv();
            DA.SetData(0, new GH_Model(mdl));
            // Each list holds one value per load case and is converted by the factory whose label
            // was used when the output was registered.
            DA.SetDataList(1, conv.cm().toUnit(max_disp));
            DA.SetDataList(2, conv.kN().toUnit(g));
            DA.SetDataList(3, conv.kNm().toUnit(energy));
        }

        public override Guid ComponentGuid
        {
            // Grasshopper identifies this component in saved definitions by this GUID, so changing
            // it would stop existing files from finding the component.
            get
            { return new Guid("{2CE79995-EF14-4BAF-AE62-BFDC86BD223B}"); }
        }

        public override GH_Exposure Exposure
        {
            get { return GH_Exposure.primary; }
        }

        /// <summary>
        /// Provides an Icon for every component that will be visible in the User Interface.
        /// Icons need to be 24x24 pixels.
        /// </summary>
        protected override System.Drawing.Bitmap Icon
        {
            get { return Properties.Resources.AnalyseThI; }
        }
    }
}

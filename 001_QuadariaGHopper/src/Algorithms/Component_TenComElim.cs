/*
 * Removes beams carrying axial tension, or compression when chosen, as a Grasshopper component.
 * SolveInstance reads the model, an iteration limit, an optional list of beam ids, one load-case
 * index and a flag for which kind of member survives. It checks the license and the model's
 * readiness, then calls TenComEliminator.solve. It outputs the resulting maximum displacement, the
 * modified model and one active flag per element. A failed check or an exception ends the run with
 * a message and no outputs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using Quadaria.Algorithms;
using Quadaria.GHopper.Models;
using Quadaria.GHopper.Utilities;
using Quadaria.Models;
using Quadaria.Utilities;
using Quadaria.Licenses;

namespace Quadaria.GHopper.Algorithms
{
    public class Component_TenComElim : GH_Component
    {
        public Component_TenComElim()
            : base(
                "Tension/Compression Eliminator (Quadaria3D)", "TenComElim",
                @"Removes elements under axial tension or compression. By default compression members will be removed.",
                CategoryName.name(),
                SubCategoryName.algorithms())
        {
            // Hidden = true only turns off the viewport preview. The component still appears on
            // the tertiary toolbar panel.
            Hidden = true;
        }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddParameter(new Param_Model(),
                "Model", "Model",
                "Model for which to eliminate tension/compression members.",
                GH_ParamAccess.item);

            pManager.AddIntegerParameter("Maximum ierations", "MaxIter",
                "Maximum number of iterations",
                GH_ParamAccess.item, default_max_iter);
            // Every input after the model is optional and has a registered default, so the
            // component runs with only a model connected.
            Params.Input[1].Optional = true;

            pManager.AddTextParameter("Beam identifiers", "BeamIds",
                "List of identifiers/indexes of beams that take part in the elimination process. By default the whole structure is included.",
                GH_ParamAccess.list, default_beamId);
            Params.Input[2].Optional = true;
            
            // The load case is a zero-based index into the model's load cases.
            pManager.AddIntegerParameter("Load case to consider", "LC",
                "Index of load case to consider. Indexing starts from 0.",
                GH_ParamAccess.item, default_lc_num);
            Params.Input[3].Optional = true;

            pManager.AddBooleanParameter("Compression elements only", "Compr",
                "True (default) if only compression members shall survive.", 
                GH_ParamAccess.item, true);
            Params.Input[4].Optional = true;
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            var conv = UnitsConversionFactories.Conv();
            // The output order here differs from the analysis components: displacement comes first
            // and the model second, and SolveInstance sets them in that order.
            pManager.Register_DoubleParam("Maximum displacement", "Max.disp",
                "Maximum displacement " + conv.cm().unitB + " of the model after elimination process.");
            pManager.RegisterParam(new Param_Model(),
                "Optimized model", "Model",
                "Model after process");         
            pManager.Register_BooleanParam("Element is active", "Is active",
                "List of boolean values corresponding to each element in the model. True if the element is active.");
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            // try to get the model
            GH_Model gh_mdl = null;
            if (!DA.GetData(0, ref gh_mdl)) return;
            Model mdl = gh_mdl.Value;

            string msg;
            if (!License.license_is_valid(mdl, out msg))
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, msg);
                return;
            }

            // check if the given model is fit for calulation
            if (!mdl.fitForCalculation())
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, gh_mdl.Value.fitForCalculationMsg());
                return;
            }

            // get maximum number of iterations        
            GH_Integer val = new GH_Integer(default_max_iter);
            // val keeps the default of 20 iterations when the input yields nothing.
            DA.GetData(1, ref val);

            // maybe we have a subset of beams that should be modified
            List<GH_String> els_strs = new List<GH_String>();
            // The ids stay wrapped as GH_String until FromGH.Values converts them to plain strings
            // for the solver.
            DA.GetDataList(2, els_strs);
            
            // load-case number
            GH_Integer lc_num = new GH_Integer(default_lc_num);
            DA.GetData(3, ref lc_num);

            // whether only compression members shall survive
            bool compr = default_compr_survives;
            // compr falls back to default_compr_survives, which is true like the value given at
            // registration, so both paths agree.
            DA.GetData(4, ref compr);
            
            // turn ids from GH representation to strings
            List<string> el_ids = FromGH.Values(els_strs);
            

            double max_disp;
            List<Boolean> exist_flags;

            try
            {
                // Only the load case at lc_num is considered. The returned model replaces mdl, and
                // any exception ends the run with an error and no outputs.
                TenComEliminator.solve(mdl, val.Value, el_ids, lc_num.Value, compr,
                    out max_disp, out exist_flags, out mdl);
            }
            catch (Exception ex) { AddRuntimeMessage(GH_RuntimeMessageLevel.Error, ex.Message); return; }

            var conv = UnitsConversionFactories.Conv();
            // max_disp is a single value here rather than a per-load-case list, converted with the
            // cm factory named in the output's description.
            DA.SetData(0, conv.cm().toUnit(max_disp));
            DA.SetData(1, new GH_Model(mdl));
            // exist_flags holds one boolean per element and is output without conversion.
            DA.SetDataList(2, exist_flags);
        }

        public override Guid ComponentGuid
        {
            // Saved definitions find this component by its GUID, so the value must stay fixed.
            get
            { return new Guid("{72A5334B-C9FC-4C01-89D6-B6724828BB98}"); }
        }

        public override GH_Exposure Exposure
        {
            // Tertiary exposure places the component in the third group of its toolbar panel.
            get { return GH_Exposure.tertiary; }
        }

        private static string default_beamId = "";
        private static int default_max_iter = 20;
        private static int default_lc_num = 0;
        private static bool default_compr_survives = true;

        /// <summary>
        /// Provides an Icon for every component that will be visible in the User Interface.
        /// Icons need to be 24x24 pixels.
        /// </summary>
        protected override System.Drawing.Bitmap Icon
        {
            get { return Properties.Resources.RemoveByNormalForce; }
        }

    }
}

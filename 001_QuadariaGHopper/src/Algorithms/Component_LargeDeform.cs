/*
 * Wraps the incremental large-deformation solver as a Grasshopper component. It takes a Model, an
 * optional increment count and an optional maximum displacement given in the current length unit.
 * The displacement is converted to the base unit before LargeDeform.solve runs. The model returned
 * by the solver and its largest absolute displacement, converted to the current centimetre-style
 * unit, go to the outputs. License and fitness failures, as well as solver exceptions, stop the
 * component before any output is set.
 */
using System;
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
    /// Computes large deformations of a Model.
    /// </summary>
    public class Component_LargeDeform : GH_Component
    {
        /// <summary>
        /// The default displacement of -1.0 is negative, which selects the load-controlled mode
        /// described in the MaxDisp input text.
        /// </summary>
        private static int default_inc = 5;
        private static double default_max_disp = -1.0;

        public Component_LargeDeform() : base("Large Deformation Analysis (Quadaria3D)", "LaDeform",
            "Does incremental geometrically non-linear analysis for loads in load case zero.",
            CategoryName.name(),
            SubCategoryName.algorithms())
        {
            // Hidden turns off the viewport preview for this component.
            Hidden = true;
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            // The conversion factory supplies unit labels, so the parameter names show the unit
            // active when the parameters are registered.
            var conv = UnitsConversionFactories.Conv();

            pManager.AddParameter(new Param_Model(),
                "Model", "Model", "Model for which to calculate large deflections for load case zero.", GH_ParamAccess.item);
            pManager.AddIntegerParameter(
                "Increments", "Inc", "Number of load increments. After each increment the model geometry gets updated.",
                GH_ParamAccess.item, default_inc);
            pManager[1].Optional = true;
            // MaxDisp is entered in the unit behind conv.m(), and its sign decides between
            // displacement-controlled and load-controlled stepping.
            pManager.AddNumberParameter(
                "Maximum displacement " + conv.m().unitB, "MaxDisp",
                "If MaxDisp >0 " + conv.m().unitB + " then this is the prescribed value of the maximum deflection " + conv.m().unitB + " at the end of form finding: " +
                "In each iteration the maximum deflection is scaled to MaxDisp/Inc. "+
                "If MaxDisp<0 the process is load-controlled:  " +
                "In each iteration the external load gets scaled to 1/Inc.",
                
                GH_ParamAccess.item, default_max_disp);
            pManager[2].Optional = true;
        }
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            var conv = UnitsConversionFactories.Conv();

            pManager.RegisterParam(new Param_Model(),
                "Calculated Model", "Model", "Model with displacements calculated");
            pManager.Register_DoubleParam("Maximum displacement " + conv.cm().unitB, "Disp",
                "maximum displacement " + conv.cm().unitB + " of each load-case of the model at end-points and mid-points of elements");
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            var conv = UnitsConversionFactories.Conv();

            GH_Model gh_mod = null;
            // A missing model ends the solve without any message.
            if (!DA.GetData<GH_Model>(0, ref gh_mod)) return;

            Model mod = gh_mod.Value;
            string license_error_msg;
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

            GH_Integer gh_inc = new GH_Integer(default_inc);
            DA.GetData<GH_Integer>(1, ref gh_inc);
            // The default of -1 is used unconverted; only a value actually read from input 2 goes
            // through conv.m().toBase, and toBase keeps the negative sign needed for load control
            // only if it is a plain scale factor.
            double max_disp = default_max_disp;
            if(DA.GetData<double>(2, ref max_disp))
                max_disp = conv.m().toBase(max_disp);


            double max_abs_disp;
            try
            {
                // mod is replaced by the solver's out model, and max_abs_disp comes back in base
                // units.
                LargeDeform.solve(mod, max_disp, gh_inc.Value,
                    out max_abs_disp,
                    out mod);
            }
            catch (Exception ex)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, ex.Message);
                return;
            }


            DA.SetData(0, new GH_Model(mod));
            // The base-unit displacement is converted with conv.cm().toUnit so that it matches the
            // unit label registered for output 1.
            DA.SetData(1, conv.cm().toUnit(max_abs_disp));
            return;
        }

        /// <summary>
        /// This GUID identifies the component in saved definitions, so it must stay fixed.
        /// </summary>
        public override Guid ComponentGuid
        { get { return new Guid("{4C83FFBD-4B8F-4D61-9510-181261C1C41C}"); } }

        public override GH_Exposure Exposure
        { get { return GH_Exposure.primary; } }
        protected override System.Drawing.Bitmap Icon
        { get { return Quadaria.Properties.Resources.FormFinder_E; } }
    }
}

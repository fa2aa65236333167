/*
 * Computes natural vibration modes for a Model and publishes frequencies, modal masses and
 * per-mode direction values. After the license and fitness checks pass, the optional inputs are
 * read with defaults and NaturalVibes.solve is called with an empty list and unit eigen-shape
 * scaling. The solver returns a model with the modes stored as load cases, plus frequency, mass
 * and modal displacement lists. The component trims these lists to the requested number of modes
 * and converts the masses and displacement scaling into the current mass unit. Solver exceptions
 * become error messages and leave every output unset.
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
using Quadaria.Geometry;
using Quadaria.Models;
using Quadaria.Licenses;

namespace Quadaria.GHopper.Algorithms
{
    /// <summary>
    /// Computes natural-vibration modes of a Model.
    /// </summary>
    public class Component_NaturalVibes : GH_Component
    {
        private static int default_from_ind = 1;
        private static int default_NShapes = 1;
        /// <summary>
        /// These defaults are looser than those of the other eigen components: 30 iterations and a
        /// tolerance of 1e-5.
        /// </summary>
        private static int default_MaxIter = 30;
        private static double default_Eps = 1e-5;


        public Component_NaturalVibes() : base("Natural Vibrations (Quadaria3D)", "NVibes",
            "Calculates the natural vibrations of the given model.",
            CategoryName.name(),
            SubCategoryName.algorithms())
        {
            // Hidden turns off the viewport preview for this component.
            Hidden = true;
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddParameter(new Param_Model(),
                "Model", "Model", "Model for which to calculate natural vibrations", GH_ParamAccess.item);
            pManager.AddIntegerParameter(
                "From index", "FromInd", "Index of first natural vibration mode to be calculated. Numbering starts from one.",
                GH_ParamAccess.item, default_from_ind);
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
                "Epsilon", "Eps", "Convergence criteria for calculating the natural vibration frequencies.",
                GH_ParamAccess.item, default_Eps);
            pManager[4].Optional = true;
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // The unit labels come from the conversion factory, so the names reflect the units
            // active when the outputs are registered.
            var conv = UnitsConversionFactories.Conv();

            pManager.RegisterParam(new Param_Model(),
                "Model with vibration modes as load-case results", "Model",
                  "Model with vibration-modes stored as load-cases. Vibration modes are " +
                  "scaled such that the largest displacement is 1" + conv.m().unitB + ".");
            pManager.Register_DoubleParam("Natural frequencies [Hz]", "NFrequ",
                "Frequencies of the corresponding natural vibration mode");
            pManager.Register_DoubleParam("Modal mass " + conv.kg().unitB, "MMass", 
                "Modal mass " + conv.kg().unitB + " of the corresponding natural vibration mode");
            pManager.Register_DoubleParam("Participation-factor in global x-, y- and z-direction", "PartiF", 
                "Participation-factor in global x-, y- and z-direction" + 
                "They are scaled according to the largest modal displacement " + 
                "being 1" + conv.m().unitB + ".");
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GH_Model gh_mod = null;
            // A missing model ends the solve silently, with no runtime message.
            if (!DA.GetData<GH_Model>(0, ref gh_mod)) return;

            Model mod = gh_mod.Value;
            string license_error_msg;
            // The license and fitness guards return before any solver work, so no output is
            // written in either case.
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

            // Each wrapper starts at its default and keeps it if GetData fails, so the reads need
            // no checks.
            GH_Integer gh_from_ind = new GH_Integer(default_from_ind);
            DA.GetData<GH_Integer>(1, ref gh_from_ind);
            GH_Integer gh_NShapes = new GH_Integer(default_NShapes);
            DA.GetData<GH_Integer>(2, ref gh_NShapes);
            GH_Integer gh_MaxIter = new GH_Integer(default_MaxIter);
            DA.GetData<GH_Integer>(3, ref gh_MaxIter);
            GH_Number gh_Eps = new GH_Number(default_Eps);
            DA.GetData<GH_Number>(4, ref gh_Eps);

            List<double> freqs;
            List<Vector3> modal_disps;
            List<double> mass_contrs;
            List<double> masses;
            try
            {
                // EigenShapesScalingType.unit asks for scaled shapes; the output description
                // states that the largest displacement is 1 in the length unit. The empty list is
                // passed as the solver's sixth argument.
                NaturalVibes.solve(mod, gh_from_ind.Value, gh_NShapes.Value, gh_MaxIter.Value, gh_Eps.Value,
                  new List<double>(),
                  EigenShapesScalingType.unit, 
                  out freqs, 
                  out masses, 
                  out modal_disps, 
                  out mass_contrs, 
                  out mod);
            }
            catch (Exception ex)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, ex.Message);
                return;
            }


            // set output
            DA.SetData(0, new GH_Model(mod));

            List<GH_Number> gh_freqs = new List<GH_Number>();
            List<GH_Number> gh_masses = new List<GH_Number>();
            List<GH_Number> gh_mass_contrs = new List<GH_Number>();

            // Output is capped at the requested mode count: if NModes is 3 and the solver returns
            // 5 frequencies, only the first 3 are written.
            for (int i = 0; i < Math.Min(freqs.Count, gh_NShapes.Value); ++i)
            {
                gh_freqs.Add(new GH_Number(freqs[i]));
            }
            // One conversion factory serves every mass conversion in the loop below.
            UnitsConversionFactory conv = UnitsConversionFactories.Conv();
            // The loop indexes modal_disps[i] alongside masses[i], so it relies on the solver
            // returning at least as many modal displacements as masses.
            for (int i = 0; i < Math.Min(masses.Count, gh_NShapes.Value); ++i)
            {
                // Masses arrive in base units and are converted with conv.kg().toUnit to match the
                // output label.
                gh_masses.Add(new GH_Number(conv.kg().toUnit(masses[i])));
                // Three numbers are added per mode, in x, y, z order. With two modes the list
                // reads x1, y1, z1, x2, y2, z2. Each component is scaled by the square root of one
                // base mass unit expressed in the display unit.
                gh_mass_contrs.Add(new GH_Number(Math.Sqrt(conv.kg().toUnit(1)) * modal_disps[i].X));
                gh_mass_contrs.Add(new GH_Number(Math.Sqrt(conv.kg().toUnit(1)) * modal_disps[i].Y));
                gh_mass_contrs.Add(new GH_Number(Math.Sqrt(conv.kg().toUnit(1)) * modal_disps[i].Z));
            }            
            // The three lists are written independently, so the frequency count may differ from
            // the mass count when the solver returns lists of unequal length.
            DA.SetDataList(1, gh_freqs);
            DA.SetDataList(2, gh_masses);
            DA.SetDataList(3, gh_mass_contrs);
        }

        /// <summary>
        /// This GUID identifies the component in saved definitions, so it must stay fixed.
        /// </summary>
        public override Guid ComponentGuid
        { get { return new Guid("{17F7FAEA-780B-4741-AA07-11FD8A3C2F6B}"); } }

        public override GH_Exposure Exposure
        { get { return GH_Exposure.secondary; } }
        protected override System.Drawing.Bitmap Icon
        { get { return Quadaria.Properties.Resources.NaturalVibration; } }
    }
}

/*
 * Hidden Grasshopper component that reads the nodal translations and rotations of a calculated
 * model for one result case. It clones the input model and runs fe2model on the clone, and that
 * clone is what leaves on output 0. NodalDisp.solve, by contrast, reads the displacements from the
 * input model itself. Translations are converted to the display length unit, while rotations stay
 * in radians. Any exception from the solver becomes an error message and stops the solution before
 * outputs are set.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Quadaria.Models;
using Quadaria.Utilities;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Models;
using Quadaria.Results;
using Rhino.Geometry;

namespace Quadaria.GHopper.Results
{
    /// <summary>
    /// Nodal displacements.
    /// </summary>
    public class Component_NodalDisp : GH_Component
    {
        static readonly int default_loadcase = 0;

        public Component_NodalDisp()
          : base("Nodal Displacements (Quadaria3D)", "NodeDisp",
              "Returns nodal displacements: translations/rotations in global x-, y-, and z-direction; rotations about global x-, y- and z-axis.",
              CategoryName.name(),
              SubCategoryName.results())
        { Hidden = true; }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddParameter(new Param_Model(), "Analyzed model", "Model", "Model with calculated displacements", GH_ParamAccess.item);
            pManager.AddIntegerParameter(
                "Result-Case",
                "ResCase",
                "Index of result-case for which to retrieve results. By default results for result-case 0 are retrieved.",
                GH_ParamAccess.item, default_loadcase);
            Params.Input[1].Optional = true;
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            UnitConversion mConv = UnitsConversionFactories.Conv().m();

            pManager.RegisterParam(new Param_Model(), "Analyzed model", "Model", "Model with calculated displacements");
            pManager.Register_VectorParam("Nodal translations " + mConv.unitB,
                "Trans",
                "Nodal translations (t) in global x-, y-, and z-direction " +
                mConv.unitB + " for all nodes.");
            pManager.Register_VectorParam("Nodal rotations [rad]",
                "Rot",
                "Nodal rotations (r) about global x-, y-, and z-direction [rad]  for all nodes.");
        }

        /// <summary>
        /// This is the method that actually does the work.
        /// </summary>
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            // Only the translations use this conversion; rotations are output as the solver
            // returns them.
            UnitConversion mConv = UnitsConversionFactories.Conv().m();

            GH_Model model = null;
            DA.GetData(0, ref model);
            if (null == model) return;

            // copy
            Quadaria.Models.Model m_out = model.Value.Clone();

            // Build fe-model
            m_out.fe2model();

            // result-case-num
            GH_Integer ghResCase = new GH_Integer(default_loadcase);
            // ghResCase starts at default_loadcase, so an empty input 1 keeps result case 0.
            DA.GetData(1, ref ghResCase);

            // === RESULTS ===
            List<Quadaria.Geometry.Vector3> dxs;
            List<Quadaria.Geometry.Vector3> dns;
            // Every exception from the solver is caught here. The message reads "Model of
            // iteration #2: " followed by the exception text, and the method returns with no
            // outputs set.
            try
            {
                NodalDisp.solve(model.Value, ghResCase.Value,
                                out dxs, out dns);
            }
            catch (Exception e)
            {
                var info = "Model of iteration #" + DA.Iteration + ": " + e.Message;
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, info);
                return;
            }

            // === OUTPUT ===
            DA.SetData(0, new GH_Model(m_out));
            // toUnit converts the whole translation list before it is wrapped into GH vectors.
            DA.SetDataList(1, ToGH.Values(mConv.toUnit(dxs)));
            // Rotations skip unit conversion, which matches the [rad] label of output 2.
            DA.SetDataList(2, ToGH.Values(dns));
        }

        public override Guid ComponentGuid
        {
            // Grasshopper matches saved component instances by this Guid, so it has to stay fixed.
            get { return new Guid("{EDF527B8-8BE6-489F-8643-848F49537F13}"); }
        }

        public override GH_Exposure Exposure
        {
            get { return GH_Exposure.primary; }
        }

        protected override Bitmap Icon
        {
            get { return Properties.Resources.Displacement; }
        }
    }
}

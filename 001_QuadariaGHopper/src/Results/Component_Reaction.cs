/*
 * Hidden Grasshopper component that reports the support reactions of a calculated model for one
 * result case. It clones the input model, runs fe2model on the clone and passes the clone to
 * Reaction.solve. The solver returns the support positions, a force and a moment vector per
 * support, and the summed force and moment. Forces are converted to kN and moments to kNm before
 * output, while positions are passed on unconverted. The clone leaves on output 0, and an
 * exception from the solver is reported as an error with no outputs set.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Quadaria.Models;
using Quadaria.Utilities;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Geometry;
using Quadaria.GHopper.Models;
using Quadaria.Results;

namespace Quadaria.GHopper.Results
{
    /// <summary>
    /// Reaction forces at given supports.
    /// </summary>
    public class Component_Reaction : GH_Component
    {
        /// <summary>
        /// Default result-case index, used both as the input's default value and as the preset of
        /// ghResCase in SolveInstance.
        /// </summary>
        static int default_loadcase = 0;

        public Component_Reaction()
          : base("Reaction Forces (Quadaria3D)", "React",
              "Returns reaction forces and moments at supports.",
              CategoryName.name(),
              SubCategoryName.results())
        { Hidden = true; }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddParameter(new Param_Model(), "Analyzed model", "Model", "Model with calculated displacements",
              GH_ParamAccess.item);
            pManager.AddIntegerParameter(
                "Result-Case",
                "ResCase",
                "Index of rersult-case for which to retrieve results. By default results for result-case 0 are retrieved.",
                GH_ParamAccess.item, default_loadcase);
            Params.Input[1].Optional = true;
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // Force and moment unit labels are appended to the output names here; SolveInstance
            // asks the same factory for its conversions, so the numbers match those labels.
            UnitsConversionFactory cnvs = UnitsConversionFactories.Conv();
            UnitConversion kNConv = cnvs.kN();
            UnitConversion kNmConv = cnvs.kNm();

            pManager.RegisterParam(new Param_Model(), "Analyzed model", "Model", "Model with calculated displacements");
            pManager.Register_VectorParam("Reaction Forces " + kNConv.unitB,
                "RF",
                "Reaction forces " + kNConv.unitB + " at all supports." +
                " In case a local coordinate system was used for defining the support orientation, reactions" +
                " are given in that system.");
            pManager.Register_VectorParam("Reaction Moments " + kNmConv.unitB,
                "RM",
                "Reaction moments " + kNmConv.unitB + " at all supports." +
                " In case a local coordinate system was used for defining the support orientation, reactions" +
                " are given in that system.");
            pManager.Register_VectorParam("Support Position",
                "Pos",
                "List of positions of the supports.");
            // The sums are single vectors, so outputs 4 and 5 carry one item each, unlike the
            // per-support lists on outputs 1 to 3.
            pManager.Register_VectorParam("Sum of Reaction Forces " + kNConv.unitB,
                                        "SumRF",
                                        "Sum of reaction forces " + kNConv.unitB + " at all supports," +
                                        " oriented according to the global coordinate system.");
            pManager.Register_VectorParam("Sum of Reaction Moments " + kNmConv.unitB,
                                        "SumRM",
                                        "Sum of reaction moments " + kNmConv.unitB + " at all supports," +
                                        " oriented according to the global coordinate system.");
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            // unit conversions
            UnitsConversionFactory cnvsFactory = UnitsConversionFactories.Conv();
            UnitConversion kNConv = cnvsFactory.kN();
            UnitConversion kNmConv = cnvsFactory.kNm();

            GH_Model model = null;
            DA.GetData(0, ref model);
            if (null == model) return;

            // Reaction.solve works on this clone after fe2model has run on it, and the same clone
            // goes out on output 0.
            Quadaria.Models.Model m_out = model.Value.Clone();

            // build fe-model
            m_out.fe2model();

            // result case
            GH_Integer ghResCase = new GH_Integer(default_loadcase);
            // Preset to default_loadcase, so result case 0 is used when input 1 yields nothing.
            DA.GetData(1, ref ghResCase);

            // === RESULTS ===
            List<Quadaria.Geometry.Point3> sup_pos;
            List<Quadaria.Geometry.Vector3> dxs;
            List<Quadaria.Geometry.Vector3> dns;
            Quadaria.Geometry.Vector3 dxTot;
            Quadaria.Geometry.Vector3 dnTot;
            // Every exception from the solver is caught. The message prefixes the iteration
            // number, as in "Model of iteration #0: " plus the exception text, and the method
            // returns before any output is set.
            try
            {
                Reaction.solve(m_out, ghResCase.Value,
                                          out sup_pos, out dxs, out dns,
                                          out dxTot, out dnTot);
            }
            catch (Exception e)
            {
                var info = "Model of iteration #" + DA.Iteration + ": " + e.Message;
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, info);
                return;
            }

            // === OUTPUT ===
            DA.SetData(0, new GH_Model(m_out));
            // Output order differs from the solver's out order: forces, moments and then positions
            // go to outputs 1 to 3.
            DA.SetDataList(1, ToGH.Values(kNConv.toUnit(dxs)));
            DA.SetDataList(2, ToGH.Values(kNmConv.toUnit(dns)));
            DA.SetDataList(3, ToGH.Values(sup_pos));
            // After unit conversion, Convert() yields the vector that GH_Vector wraps for the
            // single-item outputs 4 and 5.
            DA.SetData(4, new GH_Vector(kNConv.toUnit(dxTot).Convert()));
            DA.SetData(5, new GH_Vector(kNmConv.toUnit(dnTot).Convert()));
        }

        public override Guid ComponentGuid
        {
            // Grasshopper matches saved component instances by this Guid, so it has to stay fixed.
            get { return new Guid("{64A515C2-794B-4D5F-8E30-C562B6450F41}"); }
        }

        public override GH_Exposure Exposure
        {
            get { return GH_Exposure.primary; }
        }

        protected override Bitmap Icon
        {
            get { return Quadaria.Properties.Resources.ReactionForces; }
        }
    }
}

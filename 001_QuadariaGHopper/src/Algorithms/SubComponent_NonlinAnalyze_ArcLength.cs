/*
 * Runs a nonlinear analysis with the cylindrical arc-length method, and holds the internal static
 * helpers that the Newton-Raphson and dynamic relaxation sub-components also call. SolveInstance
 * reads the model through readModel and six settings from data indices 1 to 6, with static
 * fallbacks. It then calls NonlinAnalyze_ArcLength.solve, publishes the results through setOutputs
 * and checks the final load factor with limitMessage. Because the helpers fix the shared output
 * order and messages, a change to them affects all three sub-components.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Undo;
using Quadaria.GHopper.Geometry;
using Quadaria.GHopper.Loads;
using Quadaria.GHopper.Models;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;

namespace Quadaria.GHopper.Algorithms
{
    public class SubComponent_NonlinAnalyze_ArcLength : SubComponent
    {
        /// <summary>
        /// Registers settings at unit positions 0 to 5, which SolveInstance reads from data indices
        /// 1 to 6 because index 0 carries the model.
        /// </summary>
        public override void registerEvaluationUnits(EvaluationUnitManager mngr)
        {
            EvaluationUnit arcLengthUnit = new EvaluationUnit(
                name(),
                display_name(),
                "Applies the cylindrical arc-length method for finding the equilibrium of the first .In case no convergence problem is encountered the first nSteps load-cases are applied consecutively up to a load-factor of 1. The state thus reached then serves as the basis for adding each of the remaining load-cases separately. \nIf Quadaria3D fails to find an equilibrium state within the first nSteps load-cases the remaining load-cases are not added.");
            arcLengthUnit.Icon = Properties.Resources.AnalyseThNL;
            mngr.RegisterUnit(arcLengthUnit);

            arcLengthUnit.RegisterInputParam(new Param_Integer(),
                "Number of Load-Steps",
                "NLoadSteps",
                "Number of load-cases which shall act as load-steps. They are added one after the other. The remaining load-cases are then added separately.",
                GH_ParamAccess.item,
                new GH_Integer(default_n_load_steps));
            arcLengthUnit.Inputs[0].Parameter.Optional = true;

            arcLengthUnit.RegisterInputParam(new Param_Number(),
                "Initial Load-Factor",
                "IniLoadFac",
                "Initial load factor applied to loadcase zero for determining the initial arc-length.",
                GH_ParamAccess.item,
                new GH_Number(default_ini_loadfac));
            arcLengthUnit.Inputs[1].Parameter.Optional = true;

            arcLengthUnit.RegisterInputParam(new Param_Integer(),
                "Max. Number of Equilibrium Iterations",
                "MaxEquiIter",
                "Maximum number of equilibrium iterations per load increment",
                GH_ParamAccess.item,
                new GH_Integer(default_max_equi_iter));
            arcLengthUnit.Inputs[2].Parameter.Optional = true;

            arcLengthUnit.RegisterInputParam(new Param_Integer(),
                "Target Number of Equilibrium Iterations",
                "TargetEquiIter",
                "Target number of equilibrium iterations per load increment for automatic.",
                GH_ParamAccess.item,
                new GH_Integer(default_target_equi_iter));
            arcLengthUnit.Inputs[3].Parameter.Optional = true;

            arcLengthUnit.RegisterInputParam(new Param_Number(),
                "Equilibrium Tolerance",
                "EquiTol",
                "Tolerance for out of balance forces and displacements.",
                GH_ParamAccess.item,
                new GH_Number(default_equi_tol));
            arcLengthUnit.Inputs[4].Parameter.Optional = true;

            arcLengthUnit.RegisterInputParam(new Param_Integer(),
                "Max. Number of Load-increments",
                "MaxLoadInc",
                "Maximum number of limit load iterations",
                GH_ParamAccess.item,
                new GH_Integer(default_max_load_inc));
            arcLengthUnit.Inputs[5].Parameter.Optional = true;
        }

        /// <summary>
        /// msg and level come from readModel; an exception turns them into an error, and otherwise
        /// limitMessage may turn them into a warning.
        /// </summary>
        public override void SolveInstance(IGH_DataAccess DA, out string msg, out GH_RuntimeMessageLevel level)
        {
            Quadaria.Models.Model model;
            // Returns with a blank message when no model is connected, or with a warning when the
            // model cannot be calculated.
            if (!readModel(DA, out model, out msg, out level)) return;

            int n_load_steps = default_n_load_steps;
            // Each read leaves its static default in place when the input holds no data.
            DA.GetData(1, ref n_load_steps);
            double ini_loadfac = default_ini_loadfac;
            DA.GetData(2, ref ini_loadfac);
            int max_equi_iter = default_max_equi_iter;
            DA.GetData(3, ref max_equi_iter);
            int target_equi_iter = default_target_equi_iter;
            DA.GetData(4, ref target_equi_iter);
            double equi_tol = default_equi_tol;
            DA.GetData(5, ref equi_tol);
            int max_load_inc = default_max_load_inc;
            DA.GetData(6, ref max_load_inc);

            List<double> max_disp, energy, lambdas;
            string info;
            try
            {
                // The solver returns the analysed model through out model; its lists of maximum
                // displacements, energies and load factors are in base units and go to setOutputs.
                Quadaria.Algorithms.NonlinAnalyze_ArcLength.solve(model, n_load_steps, ini_loadfac,
                    max_equi_iter, target_equi_iter, equi_tol, max_load_inc,
                    out max_disp, out energy, out lambdas, out info, out model);
            }
            catch (Exception e)
            {
                msg = e.Message;
                level = GH_RuntimeMessageLevel.Error;
                return;
            }
            setOutputs(DA, model, max_disp, energy, info, lambdas);
            limitMessage(lambdas, ref msg, ref level);
        }

        /// <summary>
        /// A warning when the analysis stopped short of the full load.
        /// </summary>
        internal static void limitMessage(List<double> lambdas, ref string msg, ref GH_RuntimeMessageLevel level)
        {
            // Leaves msg and level untouched when the last load factor is 1 or more. Otherwise it
            // reports the last factor, or 0 for an empty list. For example, lambdas [0.4, 0.75]
            // gives "No equilibrium found beyond load factor 0.75." as a warning.
            if (lambdas.Count > 0 && lambdas[lambdas.Count - 1] >= 1) return;
            msg = "No equilibrium found beyond load factor " + (lambdas.Count > 0 ? lambdas[lambdas.Count - 1] : 0) + ".";
            level = GH_RuntimeMessageLevel.Warning;
        }

        /// <summary>
        /// The model at input 0; false (with a warning) if there is none or it cannot be calculated.
        /// </summary>
        internal static bool readModel(IGH_DataAccess DA, out Quadaria.Models.Model model,
            out string msg, out GH_RuntimeMessageLevel level)
        {
            // All out values are set first so that every return path leaves them assigned; with no
            // model input, the method returns false with a blank message.
            msg = "";
            level = GH_RuntimeMessageLevel.Blank;
            model = null;
            GH_Model gh_model = null;
            if (!DA.GetData(0, ref gh_model)) return false;
            // model is assigned before the fitness check, so it can still be non-null when the
            // method returns false.
            model = gh_model.Value;
            if (model.fitForCalculation()) return true;
            msg = model.fitForCalculationMsg();
            level = GH_RuntimeMessageLevel.Warning;
            return false;
        }

        /// <summary>
        /// Sets the outputs of Component_NonlinAnalyze: model, displacements, energies, info,
        /// load factors.
        /// </summary>
        internal static void setOutputs(IGH_DataAccess DA, Quadaria.Models.Model model, List<double> max_disp,
            List<double> energy, string info, List<double> lambdas)
        {
            // Displacements and energies are converted from base to display units; the load
            // factors are written unconverted.
            var conv = Quadaria.Utilities.UnitsConversionFactories.Conv();
            DA.SetData(0, new GH_Model(model));
            DA.SetDataList(1, conv.cm().toUnit(max_disp));
            DA.SetDataList(2, conv.kNm().toUnit(energy));
            DA.SetData(3, info);
            DA.SetDataList(4, lambdas);
        }

        public override string name() { return "ArcLength"; }

        public override string display_name() { return "ArcLength"; }

        public SubComponent_NonlinAnalyze_ArcLength()
        { }

        /// <summary>
        /// These are the registered defaults and also the values kept when an input holds no data.
        /// </summary>
        private static int default_n_load_steps = 1;
        private static double default_ini_loadfac = 0.2;
        private static int default_target_equi_iter = 10;
        private static int default_max_equi_iter = 50;
        private static int default_max_load_inc = 30;
        private static double default_equi_tol = 1e-7;
    }
}

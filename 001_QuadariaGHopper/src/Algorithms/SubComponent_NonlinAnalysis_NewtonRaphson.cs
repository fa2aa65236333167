/*
 * Runs a nonlinear analysis by Newton-Raphson with bisection as one selectable mode of a switcher
 * component. It registers an evaluation unit with six optional settings, reads them after the
 * model, and calls NonlinAnalyze_NewtonRaph.solve. The static helpers of
 * SubComponent_NonlinAnalyze_ArcLength read the model, publish the results and issue the
 * load-limit warning, so the outputs match the other nonlinear sub-components. Status is handed
 * back through the out msg and level pair.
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
    public class SubComponent_NonlinAnalysis_NewtonRaphson : SubComponent
    {
        /// <summary>
        /// Registers six settings at unit positions 0 to 5; they are read from data indices 1 to 6,
        /// because index 0 holds the model.
        /// </summary>
        public override void registerEvaluationUnits(EvaluationUnitManager mngr)
        {
            EvaluationUnit newtonRaphsonUnit = new EvaluationUnit(
                name(),
                display_name(),
                "Applies the Newton-Raphson procedure in combination with the bisection method for finding the limit load factor in case no equilibrium can be found. For limit load factors smaller than 1 Quadaria assumes that an unstable state has been found. \nIn case no convergence problem is encountered the first nSteps load-cases are applied consecutively up to a load-factor of 1. The state thus reached then serves as the basis for adding each of the remaining load-cases separately. \nIf Quadaria fails to find an equilibrium state within the first nSteps load-cases the remaining load-cases are not added.");
            newtonRaphsonUnit.Icon = Properties.Resources.AnalyseThNL;
            mngr.RegisterUnit(newtonRaphsonUnit);

            newtonRaphsonUnit.RegisterInputParam(new Param_Integer(),
                "Number of Load-Steps",
                "nLoadSteps",
                "Number of load-cases which shall act as load-steps. They are added one after the other. The remaining load-cases are then added separately.",
                GH_ParamAccess.item,
                new GH_Integer(default_n_load_steps));
            newtonRaphsonUnit.Inputs[0].Parameter.Optional = true;

            newtonRaphsonUnit.RegisterInputParam(new Param_Integer(),
                "Number of Load-Increments",
                "nLoadIncs",
                "Number of load increments per step",
                GH_ParamAccess.item,
                new GH_Integer(default_n_load_inc));
            newtonRaphsonUnit.Inputs[1].Parameter.Optional = true;
            
            newtonRaphsonUnit.RegisterInputParam(new Param_Integer(),
                "Max. Number of Equilibrium Iterations",
                "maxEquiIter",
                "Maximum number of equilibrium iterations per load increment",
                GH_ParamAccess.item,
                new GH_Integer(default_max_equi_iter));
            newtonRaphsonUnit.Inputs[2].Parameter.Optional = true;

            newtonRaphsonUnit.RegisterInputParam(new Param_Number(),
                "Equilibrium Tolerance",
                "EquiTol",
                "Tolerance for out of balance forces and displacements.",
                GH_ParamAccess.item,
                new GH_Number(default_equi_tol));
            newtonRaphsonUnit.Inputs[3].Parameter.Optional = true;

            newtonRaphsonUnit.RegisterInputParam(new Param_Integer(),
                "Max. number of Limit Load Iterations",
                "maxLimitIter",
                "Maximum number of limit load iterations",
                GH_ParamAccess.item,
                new GH_Integer(default_max_limit_iter));
            newtonRaphsonUnit.Inputs[4].Parameter.Optional = true;

            newtonRaphsonUnit.RegisterInputParam(new Param_Number(),
                "Limit Load Tolerance",
                "LimitTol",
                "Tolerance for finding load-factors for unstable states or limit displacements.",
                GH_ParamAccess.item,
                new GH_Number(default_limit_tol));
            newtonRaphsonUnit.Inputs[5].Parameter.Optional = true;
        }

        /// <summary>
        /// msg and level come from readModel; they become an error on an exception and may become a
        /// warning from limitMessage when the final load factor stays below 1.
        /// </summary>
        public override void SolveInstance(IGH_DataAccess DA, out string msg, out GH_RuntimeMessageLevel level)
        {
            Quadaria.Models.Model model;
            // Stops when no model is connected (blank message) or the model is unfit for
            // calculation (warning).
            if (!SubComponent_NonlinAnalyze_ArcLength.readModel(DA, out model, out msg, out level)) return;

            int n_load_steps = default_n_load_steps;
            // Every read leaves its static default in place when the input holds no data.
            DA.GetData(1, ref n_load_steps);
            int n_load_inc = default_n_load_inc;
            DA.GetData(2, ref n_load_inc);
            int max_equi_iter = default_max_equi_iter;
            DA.GetData(3, ref max_equi_iter);
            double equi_tol = default_equi_tol;
            DA.GetData(4, ref equi_tol);
            int max_limit_iter = default_max_limit_iter;
            DA.GetData(5, ref max_limit_iter);
            double limit_tol = default_limit_tol;
            DA.GetData(6, ref limit_tol);

            List<double> max_disp, energy, lambdas;
            string info;
            try
            {
                // The solver hands the analysed model back through out model, and that model is
                // the one published below.
                Quadaria.Algorithms.NonlinAnalyze_NewtonRaph.solve(model, n_load_steps, n_load_inc,
                    max_equi_iter, equi_tol, max_limit_iter, limit_tol,
                    out max_disp, out energy, out lambdas, out info, out model);
            }
            catch (Exception e)
            {
                msg = e.Message;
                level = GH_RuntimeMessageLevel.Error;
                return;
            }
            // The helper converts displacements and energies to display units and writes all five
            // outputs.
            SubComponent_NonlinAnalyze_ArcLength.setOutputs(DA, model, max_disp, energy, info, lambdas);
            SubComponent_NonlinAnalyze_ArcLength.limitMessage(lambdas, ref msg, ref level);
        }

        public override string name() { return "NewtonRaphson"; }

        public override string display_name() { return "NewtonRaphson"; }

        public SubComponent_NonlinAnalysis_NewtonRaphson()
        {}

        /// <summary>
        /// These are the registered defaults and the fallbacks for missing data. Only the
        /// equilibrium iteration limit (50) differs from the dynamic relaxation defaults.
        /// </summary>
        private static int default_n_load_steps = 1;
        private static int default_n_load_inc = 5;
        private static int default_max_equi_iter = 50;
        private static double default_equi_tol = 1e-7;
        private static int default_max_limit_iter = 50;
        private static double default_limit_tol = 0.01;
    }
}

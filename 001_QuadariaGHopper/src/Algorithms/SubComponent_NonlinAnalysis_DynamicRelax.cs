/*
 * Runs a nonlinear analysis by dynamic relaxation as one selectable mode of a switcher component.
 * It registers an evaluation unit with seven optional solver settings, reads them together with
 * the model, and passes them to NonlinAnalyze_DynamicRelax.solve. Model reading, output writing
 * and the load-limit warning come from static helpers on SubComponent_NonlinAnalyze_ArcLength, so
 * the outputs are laid out as in that sub-component. Problems are reported through the out msg and
 * level pair, not as runtime messages added here.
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
    public class SubComponent_NonlinAnalysis_DynamicRelax : SubComponent
    {
        /// <summary>
        /// Registers seven settings at unit positions 0 to 6. SolveInstance reads each one from the
        /// data index one higher, because index 0 carries the model.
        /// </summary>
        public override void registerEvaluationUnits(EvaluationUnitManager mngr)
        {
            EvaluationUnit dynamicRelaxUnit = new EvaluationUnit(
                name(),
                display_name(),
                "Applies the dynamic relaxation procedure in combination with the bisection method for finding the limit load factor in case no equilibrium can be found. For limit load factors smaller than 1 Quadaria assumes that an unstable state has been found. \nIn case no convergence problem is encountered the first nSteps load-cases are applied consecutively up to a load-factor of 1. The state thus reached then serves as the basis for adding each of the remaining load-cases separately. \nIf Quadaria fails to find an equilibrium state within the first nSteps load-cases the remaining load-cases are not added.");
            // Uses the same icon as the other nonlinear sub-components in this namespace.
            dynamicRelaxUnit.Icon = Properties.Resources.AnalyseThNL;
            mngr.RegisterUnit(dynamicRelaxUnit);

            dynamicRelaxUnit.RegisterInputParam(new Param_Integer(),
                "Number of Load-Steps",
                "nLoadSteps",
                "Number of load-cases which shall act as load-steps. They are added one after the other. The remaining load-cases are then added separately.",
                GH_ParamAccess.item,
                new GH_Integer(default_n_load_steps));
            dynamicRelaxUnit.Inputs[0].Parameter.Optional = true;

            dynamicRelaxUnit.RegisterInputParam(new Param_Integer(),
                "Number of Load-Increments",
                "nLoadIncs",
                "Number of increments per load step",
                GH_ParamAccess.item,
                new GH_Integer(default_n_load_inc));

            dynamicRelaxUnit.Inputs[1].Parameter.Optional = true;
            dynamicRelaxUnit.RegisterInputParam(new Param_Integer(),
                "Max. Number of Equilibrium Iterations",
                "maxEquiIter",
                "Maximum number of equilibrium iterations per load increment",
                GH_ParamAccess.item,
                new GH_Integer(default_max_equi_iter));
            dynamicRelaxUnit.Inputs[2].Parameter.Optional = true;

            dynamicRelaxUnit.RegisterInputParam(new Param_Number(),
                "Equilibrium Tolerance",
                "EquiTol",
                "Tolerance for out of balance forces and displacements.",
                GH_ParamAccess.item,
                new GH_Number(default_equi_tol));
            dynamicRelaxUnit.Inputs[3].Parameter.Optional = true;

            dynamicRelaxUnit.RegisterInputParam(new Param_Integer(),
                "Max. Number of Limit Load Iterations",
                "maxLimitIter",
                "Maximum number of limit load iterations",
                GH_ParamAccess.item,
                new GH_Integer(default_max_limit_iter));
            dynamicRelaxUnit.Inputs[4].Parameter.Optional = true;

            dynamicRelaxUnit.RegisterInputParam(new Param_Number(),
                "Limit Load Tolerance",
                "LimitTol",
                "Tolerance for finding load-factors for unstable states or limit displacements.",
                GH_ParamAccess.item,
                new GH_Number(default_limit_tol));
            dynamicRelaxUnit.Inputs[5].Parameter.Optional = true;

            dynamicRelaxUnit.RegisterInputParam(new Param_Number(),
                "Step Size Factor",
                "StepSizeFac",
                "Step size factor for dynamic relaxation steps.",
                GH_ParamAccess.item,
                new GH_Number(default_step_size_fac));
            dynamicRelaxUnit.Inputs[6].Parameter.Optional = true;
        }

        /// <summary>
        /// msg and level start out as set by readModel. An exception replaces them with an error;
        /// otherwise limitMessage may replace them with a warning when the last load factor is
        /// below 1.
        /// </summary>
        public override void SolveInstance(IGH_DataAccess DA, out string msg, out GH_RuntimeMessageLevel level)
        {
            Quadaria.Models.Model model;
            // Returns at once when no model is connected (blank message) or the model cannot be
            // calculated (warning).
            if (!SubComponent_NonlinAnalyze_ArcLength.readModel(DA, out model, out msg, out level)) return;

            int n_load_steps = default_n_load_steps;
            // Each read keeps its static default when its input holds no data.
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
            double step_size_fac = default_step_size_fac;
            // Index 7 is the step size factor, the one setting the other two nonlinear
            // sub-components do not have.
            DA.GetData(7, ref step_size_fac);

            List<double> max_disp, energy, lambdas;
            string info;
            try
            {
                // The solver returns the analysed model through out model, replacing the input
                // reference, and setOutputs publishes that model.
                Quadaria.Algorithms.NonlinAnalyze_DynamicRelax.solve(model, n_load_steps, n_load_inc,
                    max_equi_iter, equi_tol, max_limit_iter, limit_tol, step_size_fac,
                    out max_disp, out energy, out lambdas, out info, out model);
            }
            catch (Exception e)
            {
                msg = e.Message;
                level = GH_RuntimeMessageLevel.Error;
                return;
            }
            // Writes the model, converted displacements and energies, info and load factors in the
            // shared output order.
            SubComponent_NonlinAnalyze_ArcLength.setOutputs(DA, model, max_disp, energy, info, lambdas);
            SubComponent_NonlinAnalyze_ArcLength.limitMessage(lambdas, ref msg, ref level);
        }

        public override string name() { return "Dynamic Relaxation"; }

        public override string display_name() { return "Dynamic Relaxation"; }

        public SubComponent_NonlinAnalysis_DynamicRelax()
        { }

        /// <summary>
        /// The defaults equal those of the Newton-Raphson sub-component, except for 200 instead of
        /// 50 equilibrium iterations and the added step size factor of 0.2.
        /// </summary>
        private static int default_n_load_steps = 1;
        private static int default_n_load_inc = 5;
        private static int default_max_equi_iter = 200;
        private static double default_equi_tol = 1e-7;
        private static int default_max_limit_iter = 50;
        private static double default_limit_tol = 0.01;
        private static double default_step_size_fac = 0.2;
    }
}

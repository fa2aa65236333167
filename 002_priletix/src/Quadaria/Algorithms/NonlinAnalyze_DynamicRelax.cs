using System;
using System.Collections.Generic;

using Quadaria.Models;
using Quadaria.Utilities;

namespace Quadaria.Algorithms
{
    /// <summary>
    /// Static entry point for nonlinear analysis by dynamic relaxation; the input model is never
    /// modified, all results go to the cloned out_model.
    /// </summary>
    public static class NonlinAnalyze_DynamicRelax
    {
        /// <summary>
        /// Performs structural analysis using dynamic relaxation.
        /// </summary>
        public static void solve(
            Model in_model,
            int n_load_steps, int n_load_inc,
            int max_equi_iter, double equi_tol,
            int max_limit_iter, double limit_tol,
            double step_size_fac,
            out List<double> lc_max_disp, //> Maximum displacement for the model
            out List<double> lc_elastic_energy, //> Elastic energy for the model
            out List<double> lambdas,
            out string info,
            out Model out_model)
        {
            // Make a deep clone of the input model
            out_model = in_model.Clone();
            // Model.Clone alone leaves the FE model shared, so the FE model is cloned too before
            // the solver updates its state.
            out_model.deepCloneFEModel();

            // Set up the dynamic relaxation algorithm with default parameters.
            bool init_relax = true;
            // Fixed relaxation settings; only step_size is taken from the caller, through
            // step_size_fac.
            double spect_radius = 0.5;
            double step_size = step_size_fac;
            bool gears_predictor = true;
            priletix.DynamicRelax deform = new priletix.DynamicRelax(
                out_model.febmodel,
                n_load_steps,
                n_load_inc,
                max_equi_iter,
                equi_tol,
                max_limit_iter,
                limit_tol,
                init_relax,
                spect_radius,
                step_size,
                gears_predictor);

            // Make an output response
            priletix.Response response = new priletix.Response(deform);

            // Run deformation calculation, including the element force.
            Utils.handleError(response.updateMemberForces(), deform);

            // Fill out the response log file string.
            lambdas = new List<double>();
            // Each column is padded to width 10 and followed by " |", so every row lines up under
            // this 60-character header.
            info = "    Factor |      Step |      Iter | Disp.Err. | Force Err. \n";
            info += "------------------------------------------------------------\n";
            priletix.VectSolutionInfo vec_of_solutions = deform.solutionInfo();
            foreach (priletix.SolutionInfo solution in vec_of_solutions)
            {
                List<string> concatenate_strings = new List<string>();
                concatenate_strings.Add(solution.load_fac.ToString("0.000E+00"));
                // load_step_ind is zero-based and is shown one-based. The "#" format prints
                // nothing for zero, so an iteration count of 0 leaves its cell blank.
                concatenate_strings.Add((solution.load_step_ind + 1).ToString("#"));
                concatenate_strings.Add(solution.n_iter.ToString("#"));
                concatenate_strings.Add(solution.disp_err_rel.ToString("0.000E+00"));
                concatenate_strings.Add(solution.force_err_rel.ToString("0.000E+00"));

                foreach (string str in concatenate_strings)
                {
                    info += str.PadLeft(10, ' ') + " |";
                }
                info += "\n";
                // Only load factors whose overall error is below equi_tol are reported in lambdas;
                // steps that did not converge still appear in the log.
                if (solution.overall_err < equi_tol)
                {
                    lambdas.Add(solution.load_fac);
                }
            }

            // Run through all the limit states and update the current state for the
            // new model. Get the maximum deformations and the compliances.
            lc_max_disp = new List<double>();
            lc_elastic_energy = new List<double>();
            // Loops over in_model.numLC; the clone has the same load cases, so the indices hold
            // for out_model.
            for (int limit_state_ind = 0; limit_state_ind < in_model.numLC; limit_state_ind++)
            {
                double max_disp = response.maxDisplacement(limit_state_ind);
                lc_max_disp.Add(max_disp);

                // A new visitor is created for the new state
                priletix.EnergyVisitor energy_visitor = new priletix.EnergyVisitor(
                    out_model.febmodel,
                    out_model.febmodel.state(limit_state_ind),
                    limit_state_ind);
                // The visitor must visit the model before elasticEnergy is read; it gives the
                // energy for this load case's state only.
                energy_visitor.visit(out_model.febmodel);
                double energy = energy_visitor.elasticEnergy();
                lc_elastic_energy.Add(energy);
            }

            // Update displacements etc. for the output model
            out_model.fe2model_update_NII();

            // Set up rendering mode for result rendering
            out_model.result_type = "LoadInc";

            // Keeps the native solver and response reachable until here, so they cannot be
            // finalized while the FE model is still in use.
            GC.KeepAlive(deform);
            GC.KeepAlive(response);
        }
    }
}

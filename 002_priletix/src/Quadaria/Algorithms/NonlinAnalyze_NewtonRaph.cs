using System;
using System.Collections.Generic;

using Quadaria.Models;
using Quadaria.Utilities;

namespace Quadaria.Algorithms
{
    /// <summary>
    /// Same flow as the dynamic relaxation variant, but uses the Newton-Raphson solver with
    /// bisection and no step-size parameter.
    /// </summary>
    public static class NonlinAnalyze_NewtonRaph
    {
        /// <summary>
        /// Performs structural analysis based on Newton-Raphson.
        /// </summary>
        public static void solve(
            Model in_model,
            int n_load_steps, int n_load_inc,
            int max_equi_iter, double equi_tol,
            int max_limit_iter, double limit_tol,
            out List<double> lc_max_disp, //> Maximum displacement for the model
            out List<double> lc_elastic_energy, //> Elastic energy for the model
            out List<double> lambdas,
            out string info,
            out Model out_model)
        {
            // Make a deep clone of the input model
            out_model = in_model.Clone();
            // The solver writes into the cloned FE model, so this clone must come before the
            // solver is constructed.
            out_model.deepCloneFEModel();

            // Make a Newton-Raphson solver for the cloned model. I.e.
            // the clone of the original model will be updated.
            priletix.DeformBisec deform = new priletix.DeformBisec(
                out_model.febmodel,
                n_load_steps, equi_tol, max_equi_iter,
                n_load_inc, limit_tol, max_limit_iter);

            // Make an output response
            priletix.Response response = new priletix.Response(deform);

            // Run deformation calculation, including the element force.
            Utils.handleError(response.updateMemberForces(), deform);

            // Fill out the response log file string.
            lambdas = new List<double>();
            // Log table with the same layout as the dynamic relaxation solver: five columns, each
            // 10 wide.
            info = "    Factor |      Step |      Iter | Disp.Err. | Force Err. \n";
            info += "------------------------------------------------------------\n";
            priletix.VectSolutionInfo vec_of_solutions = deform.solutionInfo();
            foreach (priletix.SolutionInfo solution in vec_of_solutions)
            {
                List<string> concatenate_strings = new List<string>();
                concatenate_strings.Add(solution.load_fac.ToString("0.000E+00"));
                // Displayed one-based. "#" prints an empty cell for zero.
                concatenate_strings.Add((solution.load_step_ind + 1).ToString("#"));
                concatenate_strings.Add(solution.n_iter.ToString("#"));
                concatenate_strings.Add(solution.disp_err_rel.ToString("0.000E+00"));
                concatenate_strings.Add(solution.force_err_rel.ToString("0.000E+00"));

                foreach (string str in concatenate_strings)
                {
                    info += str.PadLeft(10, ' ') + " |";
                }
                info += "\n";
                // lambdas lists only the converged load factors, in solver order.
                if (solution.overall_err < equi_tol)
                {
                    lambdas.Add(solution.load_fac);
                }
            }

            // Run through all the limit states and update the current state for the
            // new model. Get the maximum deformations and the compliances.
            lc_max_disp = new List<double>();
            lc_elastic_energy = new List<double>();
            for (int limit_state_ind = 0; limit_state_ind < in_model.numLC; limit_state_ind++)
            {
                double max_disp = response.maxDisplacement(limit_state_ind);
                lc_max_disp.Add(max_disp);

                // A new visitor is created for the new state
                priletix.EnergyVisitor energy_visitor = new priletix.EnergyVisitor(
                    out_model.febmodel,
                    out_model.febmodel.state(limit_state_ind),
                    limit_state_ind);
                // A fresh visitor is needed for each load case, because each is bound to one state
                // index.
                energy_visitor.visit(out_model.febmodel);                
                double energy = energy_visitor.elasticEnergy();
                lc_elastic_energy.Add(energy);
            }

            // Update displacements etc. for the output model
            out_model.fe2model_update_NII();

            // Set up rendering mode for result rendering
            out_model.result_type = "LoadInc";

            // Prevents early finalization of the wrapped native objects while out_model still
            // refers to their data.
            GC.KeepAlive(deform);
           GC.KeepAlive(response);
        }
    }
}

/*
 * Deactivates straight-line elements step by step when their normal force in one load case has the
 * sign chosen for removal, and reanalyses the model before each removal round. solve clones the
 * model, picks candidates with elementsToBeProcessed, checks the load case index, runs
 * eliminateElements, and reports the is_active flag of every model element. Each round builds a
 * fresh second-order solver, ranks the candidates by force magnitude and switches off the largest.
 * A final analysis after the loop gives the maximum displacement.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Quadaria.Models;
using Quadaria.Elements;
using Quadaria.Utilities;

namespace Quadaria.Algorithms
{
    public static class TenComEliminator
    {
        public static void solve(
            Model in_model,
            int max_iter,
            List<string> elem_ids,
            int lc_num,
            bool compr_survives,
            out double max_disp,
            out List<bool> is_active,
            out Models.Model model)
        {
            // make a deep clone of the model only cloning the selected elements
            model = in_model.Clone();
            model.cloneElements();
            model.deepCloneFEModel();

            List<ModelElementStraightLine> elim_elements =
                elementsToBeProcessed(model, elem_ids);

            // Only the upper bound against numLC is checked here, and only after candidates have
            // been selected.
            if (lc_num >= model.numLC)
                throw new Exception(
                    "Load case index (zero based) is out of range. " +
                    "Number of load cases present in the model: " + model.numLC);

            // ok, let's eliminate
            eliminateElements(
                max_iter, lc_num, model, elim_elements, compr_survives, out max_disp);

            // The flags cover all model elements, not just candidates, in the order of
            // model.elems.
            is_active = new List<bool>(model.elems.Count);
            foreach (ModelElement elem in model.elems)
            {
                is_active.Add(elem.is_active);
            }

            // update model
            model.result_type = "LoadCase";
        }

        public static List<ModelElementStraightLine> elementsToBeProcessed(
            Model model, List<string> elem_ids)
        {
            List<ModelElementStraightLine> elim_elements = new List<ModelElementStraightLine>();

            // Empty strings are ignored. An empty list, or one holding only "", falls through to
            // selecting every active straight-line element.
            bool something_has_been_selected = false;
            foreach (string id in elem_ids)
            {
                if (id == "")
                    continue;

                something_has_been_selected = true;
                List<int> rod_indices = model.element_selector.select(id);
                foreach (int el_ind in rod_indices)
                {
                    // Inactive elements and elements that are not ModelElementStraightLine are
                    // dropped. An element matched by several ids is added once per match.
                    if (model.elems[el_ind].is_active)
                    {
                        // only ModelElementStraightLines are allowed for elimination
                        ModelElementStraightLine rod_elem = model.elems[el_ind] as ModelElementStraightLine;
                        if (rod_elem != null)
                            elim_elements.Add(rod_elem);
                    }
                }
            }

            // if nothing has been selected from elem_ids all active fem model elements
            // of type ModelElementStraightLine are treated 
            if (!something_has_been_selected)
            {
                foreach (ModelElement elem in model.elems)
                {
                    if (elem.is_active)
                    {
                        ModelElementStraightLine rod_elem = elem as ModelElementStraightLine;
                        if (rod_elem != null)
                            elim_elements.Add(rod_elem);
                    }
                }
            }
            return elim_elements;
        }

        private static void eliminateElements(
            int max_iter,
            int lc_num,
            Models.Model model,
            List<ModelElementStraightLine> elim_elements,
            bool compr_survives,
            out double max_disp)
        {
            max_disp = 0;
            // If max_iter is zero or less, no element is removed and only the final analysis runs.
            for (int step = 0; step < max_iter; ++step)
            {
                priletix.Deform def_th2 = new priletix.DeformThII(model.febmodel);
                priletix.Response response = new priletix.Response(def_th2);
                Utils.handleError(response.updateNodalDisplacements(), def_th2);
                Utils.handleError(response.updateMemberForces(), def_th2);

                List<Tuple<double,ModelElement>> stressed_elems = new List<Tuple<double, ModelElement>>();
                foreach (ModelElementStraightLine elem in elim_elements)
                {
                    if (elem.is_active)
                    {
                        double n, vy, vz;
                        elem.resultantCroSecForces(model, lc_num, out n, out vy, out vz);

                        // With compr_survives true, elements with n of zero or more become
                        // candidates, keyed by n. Otherwise elements with n of zero or less are
                        // keyed by -n. Either way, the larger key means the stronger force.
                        if (compr_survives)
                        {
                            if (n >= 0)
                            {
                                stressed_elems.Add(
                                    new Tuple<double, ModelElement>(n, elem));
                            }
                        }
                        else
                        {
                            if (n <= 0)
                            {
                                stressed_elems.Add(
                                    new Tuple<double, ModelElement>(-n, elem));
                            }
                        }
                    }
                }

                if (stressed_elems.Count == 0)
                {
                    // The loop stops early once no active candidate has a force of the selected
                    // sign.
                    break;
                }

                // The candidates are spread over the rounds that remain, with at least one removal
                // per round. Example: with 10 candidates and max_iter 5, step 0 removes 10/5 = 2;
                // at step 4 the divisor is 1, so every remaining candidate is removed.
                int num_rem_per_iter = stressed_elems.Count / (max_iter - step);
                num_rem_per_iter = num_rem_per_iter > 0 ? num_rem_per_iter : 1;

                stressed_elems.Sort(
                    (Tuple<double, ModelElement> p1, Tuple<double, ModelElement> p2) =>
                    {
                        // the elements with the biggest absolute value are "the most stressed"
                        return p2.Item1.CompareTo(p1.Item1);
                    });

                // remove a number of stressed elements
                for (var x = 0; x < num_rem_per_iter; ++x)
                {
                    stressed_elems[x].Item2.set_is_active(model, false);
                }
                // The FE model is flagged after deactivation, before the next round builds a new
                // solver on it.
                model.febmodel.touch();

                GC.KeepAlive(def_th2);
                GC.KeepAlive(response);
            }

            // update displacements etc.
            priletix.Deform final_deform = new priletix.DeformThII(model.febmodel);
            // This final solve runs on the model after the last removals, so max_disp reflects the
            // reduced structure. maxDisplacement takes no load case index here.
            priletix.Response final_response = new priletix.Response(final_deform);
            Utils.handleError(final_response.updateNodalDisplacements(), final_deform);
            Utils.handleError(final_response.updateMemberForces(), final_deform);
            max_disp = final_response.maxDisplacement();

            GC.KeepAlive(final_deform);
            GC.KeepAlive(final_response);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;

using priletix;
using Quadaria.Models;
using Quadaria.Utilities;

namespace Quadaria.Algorithms
{
    /// <summary>
    /// Designs shell reinforcement. Element selection and grouping work like the steel optimizer,
    /// with one ULS iteration and no SLS iteration.
    /// </summary>
    public static class OptiReinf
    {
        /// <summary>
        /// Design reinforcement for concrete elements.
        /// </summary>
        /// <param name="in_model">the input model</param>
        /// <param name="target_util">the target utilization</param>
        /// <param name="elem_ids">the ids of elements selecting in the interface</param>
        /// <param name="elem_grp_ids">the ids for grouping elements in the interface</param>
        /// <param name="gamma_mc">the safety factor on concrete</param>
        /// <param name="gamma_ms">the safety factor on steel</param>
        /// <param name="max_displacements">the maximal displacements (output)</param>
        /// <param name="compliances">the compliances (output)</param>
        /// <param name="message">messages from the solver (output)</param>
        /// <param name="reinf_mass">the total mass of reinforcement in the model</param>
        /// <param name="model">the output model</param>
        public static void solve(
            Models.Model in_model,
            double target_util,
            List<string> elem_ids,
            List<string> elem_grp_ids,
            double gamma_mc,
            double gamma_ms,
            out List<double> max_displacements,
            out List<double> compliances,
            out string message,
            out double reinf_mass,
            out Models.Model model)
        {
            message = ""; // to be filled out later
            reinf_mass = 0.0;
            model = in_model.Clone();
            // Deep clone so the solver does not modify the FE model of in_model.
            model.deepCloneFEModel();

            DeformThII initial_response = new DeformThII(model.febmodel);
            Response response = new Response(initial_response);

            // create force collection
            priletix.VectInt   loadcases          = new priletix.VectInt();
            for (int ilc = 0; ilc < model.numLC; ilc++)
            {
                model.check_loadcase_index(ilc);
                loadcases.Add(ilc);
            }
            // Fixed at 2 samples per bar here; the steel optimizer uses max(2, |n_samples|)
            // instead.
            int n_samples_per_bar = 2;
            CSForceCollection force_collection = new CSForceCollection(
                model.febmodel, loadcases, n_samples_per_bar);
            force_collection.update();

            // Create grouping of elements
            ElementsGroupedByClass elem_grps = new ElementsGroupedByClass(model);
            elem_grps.build(elem_grp_ids, elem_ids);

            // create optimization elements.
            RCOptiElements opti_elems = new RCOptiElements();
            // Returns the number of shell faces whose cross-section was not valid. Those faces are
            // skipped but still listed as elements.
            int n_invalid_crosecs = opti_elems.build(
                model.febmodel, elem_grps, target_util, gamma_mc, gamma_ms);

            // In case No cross section need to be optimized:
            if (opti_elems.elems.Count == 0)
                throw new Exception("No suitable elements have been selected for reinforcement design.");

            // Appends "s" when there is more than one invalid section, e.g. "Detected 3 invalid
            // cross sections".
            if (n_invalid_crosecs > 0)
            {
                message = "Detected " + n_invalid_crosecs.ToString() + " invalid cross section";
                if (n_invalid_crosecs > 1) message += "s";
                message +=
                    " . There need to be 4 layers of reinforcement " +
                    "with orientation 0[deg], 90[deg], 90[deg] and 0[deg].\n";
            }

            // create the optimization model
            int uls_iter = 1;
            int sls_iter = 0;
            CSOptiModel cs_opti_model = new CSOptiModel(response,
                force_collection, uls_iter, sls_iter);
            foreach (RCOptiElement opti_elem in opti_elems.elems)
                foreach (priletix.CSOptiElement priletix_opti_elem in opti_elem.priletix_rc_opti_elems)
                    cs_opti_model.add(priletix_opti_elem);
            
            // optimize reinforcement
            try
            {
                // A positive result is the number of sections with no fit; a negative result is an
                // error code, negated for handleError.
                int n_without_any_fit = cs_opti_model.optimize();
                if (n_without_any_fit > 0)
                {
                    message +=
                        n_without_any_fit.ToString() + 
                        " reinforced concrete cross sections could not be optimized.\n";
                }
                if (n_without_any_fit < 0)
                {
                    // we have hit some error condition
                    Utils.handleError(-n_without_any_fit, initial_response);
                }
            }
            catch
            {
                // Any exception inside the try block is re-thrown with this generic message.
                throw new Exception("Could not optimize cross sections.");
            }

            // Update the model.
            opti_elems.update(model);

            // Then calculate out the total mass of rebars in the concrete elements
            reinf_mass = opti_elems.reinfMass();

            // check if some elements are highly overexerted. Return error message in this case.
            int tot_crushed_solids = opti_elems.nCrushedConcrete();
            // Reported as a message, not thrown, so the model is still returned.
            if (tot_crushed_solids != 0)
            {
                message +=
                    "number of shell faces with crushed concrete: " + 
                    tot_crushed_solids.ToString() + "\n";
            }
            
            // update fe model's state and cross sections
            OptiCroSecEC3.updateFEModelState(
                model, response, out max_displacements, out compliances);

            model.result_type = "LoadCase";

            GC.KeepAlive(loadcases);
            GC.KeepAlive(force_collection);
            GC.KeepAlive(cs_opti_model);
            GC.KeepAlive(initial_response);
            GC.KeepAlive(response);
        }
    }
}

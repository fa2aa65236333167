using System;
using System.Collections.Generic;
using System.Linq;

using priletix;
using Quadaria.CrossSections;
using Quadaria.Elements;
using Quadaria.Utilities;

namespace Quadaria.Algorithms
{
    /// <summary>
    /// Sizes steel cross-sections under EC3: each optimized element picks a section from its family
    /// in in_crosec, then the result is analyzed again.
    /// </summary>
    public static class OptiCroSecEC3
    {
        /// <summary>
        /// Performes cross-section optimization.
        /// </summary>
        /// <param name="in_model">the input model</param>
        /// <param name="n_samples">the number of samples per bar element</param>
        /// <param name="elast_design">toggles between elastic (true) and plastic (false) design</param>
        /// <param name="uls_iter">the number of uls iterations</param>
        /// <param name="sls_iter">the number of sls iterations</param>
        /// <param name="max_deform">the max deformation</param>
        /// <param name="target_util">the target utility</param>
        /// <param name="elem_ids">the list of ids of elements to be optimized</param>
        /// <param name="elem_grp_ids">the list group ids for elements to be optimized together</param>
        /// <param name="model">the output model</param>
        public static void solve(
            Quadaria.Models.Model in_model,
            int n_samples,
            bool elast_design,
            int uls_iter,
            int sls_iter,
            double max_deform,
            double target_util,
            List<string> elem_ids,
            List<string> elem_grp_ids,
            IReadOnlyList<CroSec> in_crosec,
            bool bisection_search,
            double gamma_m0,
            double gamma_m1,
            out List<double> max_displacements,
            out List<double> compliances,
            out string message,
            out Quadaria.Models.Model model)
        {
            // A single cross-section leaves nothing to choose from, so it is rejected. An empty
            // list is not caught here.
            if (in_crosec.Count == 1)
            {
                throw new Exception(
                    "There is only one cross section in input-plug 'CroSecs' to select from. " +
                    "Define a list of cross sections for the optimizer to select from.");
            }
            if (elem_ids.Count == 0)
            {
                // An empty id list is replaced by one empty id; this mutates the caller's list.
                elem_ids.Add("");
            }

            message = "";
            model = in_model.Clone();

            // since the material of the cross-sections might be changed during optimization we have
            // to clone all materials used for the initial model
            model.cloneMaterialList();

            // the initial cross section might not be present in the cross sections list
            foreach (CroSec crosec in in_crosec)
            {
                // Sections in the list may not yet be assigned to any element, so their materials
                // are registered with the model here.
                model.setCroSecMaterial(crosec);
            }

            // The FE model is built only after the materials are set, so it sees the cloned
            // materials and the registered sections.
            model.buildFEModel();

            // create febmodel, response, forces
            int nonlinear_solver_type = 0;
            double precision = 1e-3;
            int model_upgrade_intervals = 1;
            bool pre_iterate = false;
            DeformThII def_th2 = new DeformThII(
                model.febmodel,
                nonlinear_solver_type,
                precision,
                model_upgrade_intervals,
                pre_iterate);
            Response response = new Response(def_th2);

            // create FECROSECTION's and FECROSECTIONFAMILY's
            CroSecFamilies cro_fams = new CroSecFamilies(model);
            cro_fams.build(in_crosec, bisection_search);

            // create force collection
            VectInt loadcases = new VectInt();
            // check_loadcase_index is called for every load case before it is added to the force
            // collection.
            for (int i = 0; i < model.numLC; i++)
            {
                model.check_loadcase_index(i);
                loadcases.Add(i);
            }
            // At least 2 samples per bar; a negative count is taken as its absolute value. For
            // example, -5 gives 5, and 0 or 1 gives 2.
            int n_samples_per_bar = Math.Max(2, Math.Abs(n_samples));
            CSForceCollection force_collection = new CSForceCollection(
                model.febmodel, loadcases, n_samples_per_bar);
            force_collection.update();

            // group elements
            ElementsGroupedByClass elem_grps = new ElementsGroupedByClass(model);
            elem_grps.build(elem_grp_ids, elem_ids);

            // disable buckling checks for elements that cannot buckle
            BucklingLength bl_in_def = new BucklingLength(model.febmodel);
            // A zero buckling length turns off the buckling check for that element.
            foreach (ModelElement elem in elem_grps.all_opti_elems)
            {
                if (!elem.canBuckle)
                    bl_in_def.zeroElementBucklingLength(elem.fe_ind_begin);
            }

            // build utilization checkers
            Dictionary<String, UtilChecker> util_checkers = new Dictionary<string, UtilChecker>();
            // Both checkers are stored under the same "EC3" key; elast_design chooses which
            // implementation is used.
            if (elast_design)
                util_checkers["EC3"] = new UtilChecker_EC3_Elastic(
                    force_collection, bl_in_def, gamma_m0, gamma_m1);
            else
                util_checkers["EC3"] = new UtilChecker_EC3_Plastic(
                    force_collection, bl_in_def, gamma_m0, gamma_m1);

            // create opti groups
            CSOptiElements opti_elems = new CSOptiElements();
            opti_elems.build(model.febmodel, elem_grps, util_checkers, cro_fams, target_util);

            // the optimization should not continue if there is no elements in opti_cro_sec_intf
            if (opti_elems.elems.Count == 0)
                throw new Exception("No elements have been selected for optimization. Do the cross section family names of the elements "+
                                    "match those given in the cross section list?");
 
            // create model
            uls_iter = uls_iter > 0 ? uls_iter : 0;
            // Negative iteration counts are clamped to 0.
            sls_iter = sls_iter > 0 ? sls_iter : 0;
            CSOptiModel cs_opti_model = new CSOptiModel(response,
                force_collection, uls_iter, sls_iter, max_deform);
            foreach (Quadaria.Algorithms.CSOptiElement opti_elem in opti_elems.elems)
                foreach (priletix.CSOptiElement priletix_opti_elem in opti_elem.priletix_cs_opti_elems)
                    cs_opti_model.add(priletix_opti_elem);

            // optimize
            try
            {
                // The return value is the number of elements with no fitting section; a negative
                // value is an error code whose negation is passed to handleError.
                int n_without_any_fit = cs_opti_model.optimize();
                if (n_without_any_fit > 0)
                {
                    message += n_without_any_fit.ToString() +
                        " cross sections need to be bigger than their biggest family member.";
                }

                if (n_without_any_fit < 0)
                {
                    // we have hit some error condition
                    Utils.handleError(-n_without_any_fit, def_th2);
                }
            }
            catch
            {
                // Any exception from optimization, including one raised by handleError, is
                // replaced by this generic message.
                throw new Exception("Could not optimize cross sections.");
            }

            // update fe model's state and cross sections
            updateFEModelState(model, response, out max_displacements, out compliances);
            // The FE state is evaluated before the chosen sections are written back to the model
            // elements.
            opti_elems.update(model, in_crosec);

            // deep copy and update the model
            def_th2 = new DeformThII(model.febmodel);
            response = new Response(def_th2);
            Utils.handleError(response.updateNodalDisplacements(), def_th2);
            model.result_type = "LoadCase";

            // The GC may never call the destructor for the contained 
            // C++-instances: explicitly issue the calls of the destructors
            // by virtue of the GC.KeepAlive(...) statement.
            GC.KeepAlive(loadcases);
            GC.KeepAlive(force_collection);
            GC.KeepAlive(cs_opti_model);
            GC.KeepAlive(bl_in_def);
            GC.KeepAlive(def_th2);
            GC.KeepAlive(response);
        }
        
        /// <summary>
        /// Recomputes displacements and forces, then returns per-load-case maximum displacement and
        /// elastic energy. model.maxDisp is set to the largest of these displacements.
        /// </summary>
        public static void updateFEModelState(Models.Model model, Response response,
            out List<double> max_displacements, out List<double> compliances)
        {
            try
            {
                response.updateNodalDisplacements();
                response.updateMemberForces();
            }
            catch
            {
                throw new Exception("Could not calculate deformed model after optimization of cross sections.");
            }

            // Starts at 0, so with no load cases maxDisp stays 0 and both lists are empty.
            model.maxDisp = 0;
            max_displacements = new List<double>();
            compliances = new List<double>();
            for (int lc_ind = 0; lc_ind < model.numLC; ++lc_ind)
            {
                double max_disp = response.maxDisplacement(lc_ind);
                model.maxDisp = Math.Max(model.maxDisp, max_disp);
                max_displacements.Add(max_disp);

                // A new visitor is created for the new state
                priletix.EnergyVisitor energy_visitor = new EnergyVisitor(model.febmodel, model.febmodel.state(lc_ind),
                    lc_ind);
                energy_visitor.visit(model.febmodel);
                double energy = energy_visitor.elasticEnergy();
                compliances.Add(energy);
            }
        }
    }
}

using Quadaria.Elements;
using Quadaria.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using Quadaria.Models;

namespace Quadaria.Algorithms {
    /// <summary>
    /// Runs a beam BESO on a copy of inModel. Shells are never handed to the optimizer, but their
    /// activation state is still read back from the FE model afterwards.
    /// </summary>
    public static class BESOBeam {
        /// <summary>
        /// Perform a beam ESO for a group of elements by removing the least sensitive element.
        /// </summary>
        /// <param name="inModel"></param>
        /// <param name="elemIds"></param>
        /// <param name="elemGrpIds"></param>
        /// <param name="loadCaseInds"></param>
        /// <param name="massRatio"></param>
        /// <param name="nMassIter"></param>
        /// <param name="nMaxIter"></param>
        /// <param name="tenFac"></param>
        /// <param name="comFac"></param>
        /// <param name="sheFac"></param>
        /// <param name="momFac"></param>
        /// <param name="stepFac"></param>
        /// <param name="minDist"></param>
        /// <param name="cutRate"></param>
        /// <param name="history"></param>
        /// <param name="modelActivationState"></param>
        /// <param name="weights"></param>
        /// <param name="maxDisp"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        public static void solve(Model inModel,
          List<string> elemIds, List<string> elemGrpIds,
          List<int> loadCaseInds,
          double massRatio, int nMassIter, int nMaxIter,
          double tenFac, double comFac, double sheFac, double momFac, double stepFac,
          double minDist, double cutRate,
          out List<List<bool>> history, out List<bool> modelActivationState, out List<double> weights,
          out double maxDisp, out Model model)
        {
            // take a copy of in_model and overwrite the entire Febmodel.
            model = inModel.Clone();
            // The BESO run soft-kills elements in model.febmodel, and the element list is rebuilt
            // below, so the elements and the FE model are copied before anything changes.
            model.cloneElements();
            model.deepCloneFEModel(); 
            // killfactor must be 1/1000 of trace(stiffness_mat)
            model.febmodel.softKillFactor(1E-5);

            // it would be better to pass a list of CIArrays rather than ints
            // however Grasshopper has some problems with that.
            foreach (int ind in loadCaseInds)
            {
                // Every index is checked before any is added, so a bad index fails before the
                // native vector exists. An empty list passes.
                if (ind >= model.numLC || ind < 0)
                {
                    throw new Exception("Load-case index " + ind.ToString() + " is out of range.");
                }
            }
            priletix.VectInt load_case_indices = new priletix.VectInt();
            foreach (int ind in loadCaseInds)
            {
                model.check_loadcase_index(ind);
                load_case_indices.Add(ind);
            }

            // the filter cutrate must not be 1 because all elements are deactivated after last step.
            // Which makes the non solver verbose.
            if (cutRate >= 1.0)
            {
                throw new Exception("WLimit >= 1 means that all elements will be set inactive after last iteration.");
            }

            // kill all inactive elements in the febmodel, because otherwise the soft killed(stuck) elements
            // would mask the previously active model.element
            foreach(ModelElement e in model.elems) { if(!e.is_active) { if(!(e is ModelShell)) model.febmodel.element(e.fe_id).setInactive(); } }

            priletix.Deform u = new priletix.Deform(model.febmodel);
            priletix.Response r = new priletix.Response(u);

            // non shell
            priletix.BESODesigner BESOSolver = new priletix.BESODesigner(r, load_case_indices,
                tenFac, comFac, sheFac, momFac, 
                massRatio, nMassIter, nMaxIter);

            // Solver parameters are set before any group is added and before optimize runs.
            BESOSolver.pilgrimStepFactor(stepFac);
            BESOSolver.minElemDistance(minDist);

            BESOSolver.minElemWeightRatio(cutRate);

            // adding elements
            foreach (string id in elemGrpIds) {
                // Blank group ids are skipped, while blank entries in elemIds go to the selector
                // as they are.
                if (id == "") continue;
                // Each group id gives one BESOGroup. Each non-shell element selected through
                // elemIds gives its own group.
                addBESOElements(true, id, model, BESOSolver); // non shell grp
            }
            foreach (string id in elemIds)
                addBESOElements(false, id, model, BESOSolver);

            try {
                Utilities.Utils.handleError(BESOSolver.optimize(), u);
                maxDisp = BESOSolver.maxDisplacement();
            }
            catch {
                // Any exception from optimize, handleError or maxDisplacement is rethrown with
                // this message, and the original exception is not attached.
                throw new Exception("Singular stiffness matrix: Can not solve static system. Make sure that boundary conditions are set so that the structure can not move in rigid body modes. It could also be a result of the ESO/BESO procedure.");
            }

            // update model information
            // Copy all model elements with switched is_active state.
            List<ModelElement> localElems = new List<ModelElement>(model.elems.Count);
            
            for (int i = 0; i < model.elems.Count; ++i)
            {
                ModelElement localElem = model.elems[i].Clone();
                // is_active mirrors the soft-kill flag of the FE element after optimization, for
                // every element type.
                localElem.is_active = !model.febmodel.element(localElem.fe_id).softKilled();
                localElems.Add(localElem);
            }
            model.elems = localElems;

            // active_history also needs to become a matrix to allow differently sized output
            history = new List<List<bool>>(BESOSolver.numberOfHistories());
            // One list per stored step, copied as returned. The lists may differ in length.
            for (int step = 0; step < BESOSolver.numberOfHistories(); ++step)
            {
                priletix.VectBool wBoolvec = BESOSolver.history(step);
                List<bool> wBoollist = new List<bool>(wBoolvec.Count);
                foreach (bool h in wBoolvec) { wBoollist.Add(h); }
                history.Add(wBoollist);
            }

            modelActivationState = new List<bool>(model.elems.Count);
            foreach (ModelElement h in model.elems) { modelActivationState.Add(h.is_active); }

            priletix.VectReal weightsVect = BESOSolver.weightsDitribution();
            weights = new List<double>(weightsVect.Count);
            foreach (double h in weightsVect) { weights.Add(h); }

            // setting the result type
            model.result_type = "LoadCase";
            
            // because load_case indices is only used for the initialization of BESOSolver
            GC.KeepAlive(load_case_indices);
            // The native BESODesigner keeps using u, r and the load-case vector, so these calls
            // keep the managed wrappers alive until all results have been read.
            GC.KeepAlive(BESOSolver);
            GC.KeepAlive(u);
            GC.KeepAlive(r);
        }

        // adds elements to a priletix.BESODesigner object through elem keys.
        // doesn't stop when trying to add shells
        // sets BESOGroup with swigCMemOwn == false so that by swigCMemOwn == true in the end the BESOGroup will be deleted after copying of the BESOGroup.
        // the same idea that is used during the copying of the febmodel, where own memory is unset to prevent the double deletion in C++.
        // return value indicates whether any elements were selected
        private static bool addBESOElements(bool as_group, string elem_id, Model model, priletix.BESODesigner BESO)
        {
            // find which elements are in the element list
            List<int> wIndicesAllBeams = model.element_selector.select(elem_id);
            // An empty selection adds nothing. solve ignores the return value.
            if (wIndicesAllBeams.Count == 0) return false;

            priletix.BESOGroup wBESOGroup = new priletix.BESOGroup();
            // Ownership passes to the native side once the group is given to BESO.add, so the
            // wrapper must not free it.
            wBESOGroup.swigCMemOwn = false;
            foreach (int ind in wIndicesAllBeams)
            {
                // find those selected elements that are also in the febmodel
                if (model.elems[ind] is ModelShell) continue;
                
                priletix.BESOElem wBESOElement = new priletix.BESOElem(model.febmodel.element(model.elems[ind].fe_id));
                wBESOElement.swigCMemOwn = false;
                wBESOGroup.add(wBESOElement);
                // In single-element mode the group is handed over after each element and a fresh
                // one is started, so one unused group always remains at the end.
                if (!as_group)
                {
                    BESO.add(wBESOGroup);
                    wBESOGroup = new priletix.BESOGroup();
                    wBESOGroup.swigCMemOwn = false;
                }
            }

            if (as_group) {
                // In group mode the group is added even when every selected element was a shell,
                // in which case it is added empty.
                BESO.add(wBESOGroup); // even if an empty group exists
            } else {
                // The leftover group was never handed to BESO, so the wrapper takes ownership back
                // and frees it.
                wBESOGroup.swigCMemOwn = true; // the last empty BESOGroup has to be deleted.
            }
            return true;
        }
    }
}

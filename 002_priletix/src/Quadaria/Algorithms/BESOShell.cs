using Quadaria.Geometry;
using Quadaria.Utilities;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using Quadaria.Elements;
using Quadaria.Algorithms.BESOShellProcedure;
using Quadaria.Results;
using Quadaria.Models;

namespace Quadaria.Algorithms {
    /// <summary>
    /// Shell BESO on a copy of in_model. Each executed iteration appends a full model snapshot to
    /// model_hist. If max_iter &lt;= 0, no step runs and model_hist stays empty.
    /// </summary>
    public static class BESOShell {

        /// <summary>
        /// This is a shell BESO algorithm using the mesh to priletix interface class.
        /// Here we just build a FilterScheme boolean MeshPriletixInterface and choose the Convergence Criteria which 
        /// were not programmed yet.
        /// </summary>
        /// <param name="in_model"></param>
        /// <param name="elem_ids"></param>
        /// <param name="max_iter"></param>
        /// <param name="targ_a"></param>
        /// <param name="er"></param>
        /// <param name="ar_max"></param>
        /// <param name="n_hist"></param>
        /// <param name="conv"></param>
        /// <param name="rmin"></param>
        /// <param name="rexp"></param>
        /// <param name="kill_thick"></param>
        /// <param name="load_case_inds"></param>
        /// <param name="info"></param>
        /// <param name="model"></param>
        /// <param name="model_hist"></param>
        /// <param name="c_hist"></param>
        /// <param name="v_hist"></param>
        public static void solve(
            Model  in_model,
            List<string> elem_ids,
            int      max_iter,
            double   targ_a,
            double   er,
            double   ar_max,
            int      n_hist,
            double   conv,
            double   rmin,
            double   rexp,
            double   kill_thick,
            List<int> load_case_inds, 
            ref string info,
            out Model model,
            out List<Model> model_hist,
            out List<double> c_hist,
            out List<double> v_hist
        ) {
            // create a deep copy concerning Febmodel which is consistent with in_model per constructor
            model_hist = new List<Model>();

            // take a copy of in_model and overwrite the entire Febmodel.
            model = in_model.Clone();
            model.deepCloneFEModel();

            // problem: gh types do not know IEnumerable - find the index of the first loadcase
            foreach (int ind in load_case_inds) {
                // Indices are checked once up front. The list is then passed unchanged to
                // syncElementSensitivity in every iteration.
                if (ind >= model.numLC || ind < 0) {
                    throw new Exception("Loadcase index " + ind.ToString() + " is out of range.");
                }
            }

            priletix.Deform  u = new priletix.Deform(model.febmodel);
            priletix.Response r = new priletix.Response(u);

            // collecting mesh
            // dictionary is used to avoid double application of a model element
            Dictionary<int, bool> wElemOccured_flag = new Dictionary<int,bool>();
            priletix.ShellMesh wMesh = new priletix.ShellMesh();
            // collecting the shells of the mesh to set back element-wise-vectors
            // priletix.Shellstorage will be the indexed only data e.g. thickness _Z
            List<ModelShell> wShells = new List<ModelShell>();
            List<int> shell_inds = new List<int>();
            foreach (string elem_id in elem_ids) {
                // which elements are selected
                // select elements from model container model.elems, skipping beams and co.
                List<int> inds = model.element_selector.select(elem_id);

                foreach (int ind in inds) {
                    // An element selected by several ids is meshed only once, and its first
                    // occurrence fixes its position.
                    if (wElemOccured_flag.ContainsKey(ind)) {
                        // memory needs to be checked for double occurence
                        continue;
                    } else {
                        wElemOccured_flag[ind] = true;
                    }

                    ModelShell wShell = model.elems[ind] as ModelShell;
                    if(wShell != null) {
                        // wShells and shell_inds stay parallel and in selection order, and
                        // syncQuadariaModel maps the results back through shell_inds.
                        wShells.Add(wShell); // collections the shells here and filled up the shell_inds vector.
                        shell_inds.Add(ind); // this is part of the information of an ordered list.
                        priletix.ShellMesh wAddMesh = wShell.feMesh(model);
                        // release ownership before adding to the model possibly reducing the garbage collection
                        wAddMesh.swigCMemOwn = false; 
                        wMesh.add(wAddMesh);
                    }
                }
            }
            // Thrown when the selection holds no shells at all. Non-shell elements are skipped
            // without a message.
            if (wShells.Count == 0) {
                throw new Exception("No shells are selected for the BESO procedure.");
            }
            // Called once, after all submeshes have been added and before the mesh goes to
            // MeshPriletixBeso.
            wMesh.finalizeConstruction();

            MeshPriletixBeso wMeshPilcro = new MeshPriletixBeso(model.febmodel, wMesh, kill_thick);

            // building filter scheme
            FilterScheme wFilterScheme = new FilterScheme(rmin, rexp);

            // Solve the BESO_STD problem
            BESOShell_Algorithm wSolver = new BESOShell_Algorithm(wMeshPilcro, wFilterScheme,
                er, ar_max, targ_a, n_hist);

            // For a negative rmin, the radius held by the filter scheme is appended to info.
            if (rmin < 0) {
                info += "\nRmin = " + wFilterScheme.rmin.ToString();
            }
            // perforn at most max_it iterations
            for (int i = 0; i < max_iter; i++) {

                // update the member forces to be able to select shell sensitivities
                // for elements in any selected load conditions
                r.updateMemberForces(); // present only in shell version 

                // Sensitivities are read from member forces updated just above, for the given load
                // cases only.
                wMeshPilcro.syncElementSensitivity(
                    model.febmodel, load_case_inds
                );

                // perform 1 BESO-Step (updates priletix-element representations to the best geom.)
                wSolver.step();

                // update activation state of elements in the model
                // Assumption: at this point the solver deactivated soft-killed elments
                wMeshPilcro.syncElementActivation();

                // The snapshot is taken after the activation sync, so each entry shows the state
                // after that step.
                Model model1 = model.Clone();
                wMeshPilcro.syncQuadariaModel(model1, shell_inds);
                model_hist.Add(model1);

                // verify the convergence criterion -> break out with modell having inactive elements.
                if (wSolver.convergence_criteria() < conv) {
                    // On convergence the loop exits before touch, so the last state is kept as it
                    // is.
                    break;
                }
                // new stiffness matrix and displacement vector for the next iteration
                model.febmodel.touch();
            }


            // update c_summary to the model
            wMeshPilcro.syncQuadariaModel(model, shell_inds);

            c_hist = wSolver.CHistory;
            v_hist = wSolver.VHistory;
            model.result_type = "LoadCase";
            // Native objects in the loop use u and r, so both are kept alive until the end.
            GC.KeepAlive(r);
            GC.KeepAlive(u);
        }
    }
}

/*
 * Reads a list of analyzed models and returns, for every model, load case and element, the axial
 * force N and a resultant moment M. Each model is cloned and `fe2model` runs on the clone. The
 * method then checks that member forces exist and walks load cases and elements, adding exactly
 * two values per element branch. Results go into one data tree with path target/model/load
 * case/element, and the processed clones go out as a list. A newer-version warning is added on
 * every run.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Grasshopper.Kernel;
using Grasshopper;
using Quadaria.GHopper.Models;
using Quadaria.GHopper.Utilities;
using Quadaria.Elements;
using Quadaria.Models;
using Quadaria.Results;
using Grasshopper.Kernel.Data;
using Quadaria.Properties;

namespace Quadaria.GHopper.Results.Deprecated
{
    /// <summary>
    ///   Quadaria component for getting section forces from a model.
    /// </summary>
    public class SectionForce_0_OBSOLETE : GH_Component
    {
        /// <summary>
        /// Initializes a new instance of the SectionForce_0_OBSOLETE class.
        /// </summary>
        public SectionForce_0_OBSOLETE()
            : base("Section Forces Deprecated!", "S-Force Depr!", "Calculate section forces for all elements of the model", CategoryName.name(), "ZZZ-Deprecated")
        {
        }

        /// <summary>
        ///Registers the correct input-parameters required by the component
        /// </summary>
        /// <param name="pManager">Input-parameter manager of the component.</param>
        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            // List access means one `SolveInstance` call handles all models, and each model's list
            // index becomes a path element.
            pManager.AddParameter(new Param_Model(), "Model", "Model", "input model for which to determine section forces.", GH_ParamAccess.list);
        }

        /// <summary>
        ///Registers the correct output-parameters required by the component
        /// </summary>
        /// <param name="pManager">Output-parameter manager of the component.</param>
        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            // result from old param
            pManager.RegisterParam(new Param_Model(), "model with displacements", "Model", "Model with displacements calculated");

            // new results
            pManager.Register_DoubleParam("Section-forces", "S-Force",
              "Axial forces N [kN] and resultant Moment M [kNm] of all elements of all load-cases. " +
              "\nN: Compressive forces < 0; tensile forces > 0. \nM: the resultant value of the in-cross-section moments My and Mz " +
              "\nM and N are calculated at element end-points. For N the one which is the larger by absolute value is returned.");
        }

        /// <summary>
        /// This is the method that actually does the work.
        /// </summary>
        /// <param name="DA">Data-retrieval object.</param>
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, "For this component a newer version is available. Please use that. Outdated Quadaria-components may show strange behavior.");


            // Input variables
            List<GH_Model> ghModelList = new List<GH_Model>();

            // Catch input data and validate it.
            if (DA.GetDataList(0, ghModelList))
            {
                DataTree<double> allNm = new DataTree<double>();

                List<GH_Model> outputModels = new List<GH_Model>();

                GH_Path sourcePath = DA.ParameterTargetPath(0);

                for (int m = 0; m < ghModelList.Count; m++)
                {
                    Model currentModel = ghModelList[m].Value.Clone();
                    currentModel.fe2model();

                    // If any model lacks member forces, the method returns before any `SetData`
                    // call, so results already built for earlier models in the list are dropped
                    // too.
                    if ((null == currentModel.febmodel) || 
                        !currentModel.febmodel.memberForcesReady())
                    {
                        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "There are no calculated results available. Did you forget to calculate the model?");
                        return;
                    }

                    GH_Path loadcasePath = sourcePath.AppendElement(m);
                    for (int i = 0; i < currentModel.numLC; i++)
                    {
                        GH_Path elemPath = loadcasePath.AppendElement(i);
                        for (int j = 0; j < currentModel.elems.Count; j++)
                        {
                            // For target path {0}, model 1, load case 2 and element 3, the branch
                            // is {0;1;2;3}.
                            GH_Path outputPath = elemPath.AppendElement(j);

                            // Creates the branch up front; both cases below then add two values, N
                            // first and M second, so consumers can read item 0 as N and item 1 as
                            // M.
                            allNm.EnsurePath(outputPath);

                            ModelElement elem = currentModel.elems[j];

                            // Inactive elements and elements with a negative `fe_id` have no
                            // finite-element results to read; they get 0.0 for both values so
                            // element index j still lines up with its branch.
                            if (elem.is_active && (elem.fe_id >= 0))
                            {
                                // N
                                double N = currentModel.febmodel.state(i).elemState(elem.fe_id).axialNormalForce();
                                allNm.Add(N, outputPath);

                                // M
                                priletix.VectReal MN = currentModel.febmodel.element(elem.fe_id).SWIG_localForceState(currentModel.febmodel, i, 0);
                                // M1 is the length of entries 4 and 5 of the local force state
                                // queried with last argument 0; entries 3 and 4 would give M1 = 5.
                                double M1 = Math.Sqrt(MN[4] * MN[4] + MN[5] * MN[5]);
                                // The same computation is repeated with last argument 1, giving
                                // M2.
                                MN = currentModel.febmodel.element(elem.fe_id).SWIG_localForceState(currentModel.febmodel, i, 1);
                                double M2 = Math.Sqrt(MN[4] * MN[4] + MN[5] * MN[5]);
                                // Both values come from `Math.Sqrt` and so are non-negative; the
                                // larger is kept, and M2 wins a tie.
                                double M = Math.Abs(M1) > Math.Abs(M2) ? M1 : M2;
                                allNm.Add(M, outputPath);
                            }
                            else
                            {
                                // N
                                allNm.Add(0.0, outputPath);

                                // M
                                allNm.Add(0.0, outputPath);
                            }
                        }
                    }

                    // The output model wraps the clone after `fe2model`, not the input model.
                    GH_Model outputModel = new GH_Model(currentModel);
                    outputModels.Add(outputModel);
                }

                // One output model per input model, in input order, so list index m matches path
                // element m of the tree.
                DA.SetDataList(0, outputModels);
                DA.SetDataTree(1, allNm);
            }
        }


        /// <summary>
        /// Gets the unique ID for this component. Do not change this ID after release.
        /// </summary>
        public override Guid ComponentGuid
        {
            get
            {
                return new Guid("{6B5E480B-A09A-447F-9216-8CD9D4580BA0}");
            }
        }

        /// <summary>
        /// Gets the exposure
        /// </summary>
        public override GH_Exposure Exposure
        {
            get { return GH_Exposure.hidden; }
        }

        /// <summary>
        /// Gets the Icon for the component.
        /// </summary>
        protected override Bitmap Internal_Icon_24x24
        {
            get { return Resources.SectionForces; }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using Grasshopper.Kernel;
using Grasshopper;
using Grasshopper.Kernel.Data;
using Quadaria.GHopper.Models;
using Quadaria.GHopper.Utilities;
using Quadaria.Models;
using Quadaria.Geometry;
using Quadaria.Results;
using Grasshopper.Kernel.Types;
using Quadaria.Utilities;
using Quadaria.GHopper.Geometry;
using Quadaria.Elements;
using Quadaria.Supports;
using Quadaria.CrossSections;
using Quadaria.Loads;
using Quadaria.Materials;
using Quadaria.Properties;

namespace Quadaria.GHopper.Results.Deprecated
{
    /// <summary>
    ///   Quadaria component for getting nodal displacements from a model.
    /// </summary>
    public class NodalDisp_0_OBSOLETE : GH_Component
    {
        /// <summary>
        /// Initializes a new instance of the NodalDisp_0_OBSOLETE class.
        /// </summary>
        public NodalDisp_0_OBSOLETE()
            : base("Nodal Displacements Deprecated!", "Disp Depr!", "Output nodal displacements: translations/rotations in global x-, y-, and z-direction; rotations about global x-, y- and z-axis.", CategoryName.name(), "ZZZ-Deprecated")
        {
        }

        /// <summary>
        ///Registers the correct input-parameters required by the component
        /// </summary>
        /// <param name="pManager">Input-parameter manager of the component.</param>
        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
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
            pManager.Register_DoubleParam("Nodal displacements", "Disp",
              "Nodal displacements: translations (t) and rotations (r) in global x-, y-, and z-direction. For all load-cases and elements. Path-structure: Model/Loadcase/Node/{tx, ty, tz, rx, ry, rz}.");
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
                DataTree<double> allDisps = new DataTree<double>();

                List<GH_Model> outputModels = new List<GH_Model>();

                // Output paths start from the input's target path so results line up with the
                // incoming data tree structure.
                GH_Path sourcePath = DA.ParameterTargetPath(0);

                // Each model becomes one branch level: path is source/model/loadcase, matching the
                // documented Model/Loadcase/Node layout.
                for (int m = 0; m < ghModelList.Count; m++)
                {
                    // The input model is cloned so fe2model does not alter the instance held by
                    // upstream components.
                    Model currentModel = ghModelList[m].Value.Clone();
                    currentModel.fe2model();

                    // One model without results aborts the whole call, so no outputs are set even
                    // for models already processed.
                    if ((null == currentModel.febmodel) ||
                        !currentModel.febmodel.displacementsReady())
                    {
                        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "There are no calculated results available. Did you forget to calculate the model?");
                        return;
                    }

                    GH_Path loadcasePath = sourcePath.AppendElement(m);
                    for (int lc = 0; lc < currentModel.numLC; lc++)
                    {
                        GH_Path nodePath = loadcasePath.AppendElement(lc);
                        // All six values of a node share one branch, so each node adds six
                        // consecutive items: tx, ty, tz, rx, ry, rz. Two load cases with three
                        // nodes give twelve nodes' worth of items per load-case branch, 18 values
                        // each.
                        for (int i = 0; i < currentModel.febmodel.numberOfNodes(); i++)
                        {
                            priletix.NodeState disps = currentModel.febmodel.state(lc).nodeState(i);
                            priletix.Vec3d v = disps.disp_trans_global();
                            allDisps.Add(v.x(), nodePath);
                            allDisps.Add(v.y(), nodePath);
                            allDisps.Add(v.z(), nodePath);
                            // The same variable is reused for rotations; translations must be
                            // added first to keep the documented order.
                            v = disps.disp_rotat_global();
                            allDisps.Add(v.x(), nodePath);
                            allDisps.Add(v.y(), nodePath);
                            allDisps.Add(v.z(), nodePath);
                        }
                    }
                    GH_Model outputModel = new GH_Model(currentModel);
                    outputModels.Add(outputModel);
                }
                DA.SetDataList(0, outputModels);
                DA.SetDataTree(1, allDisps);
            }
        }


        /// <summary>
        /// Gets the unique ID for this component. Do not change this ID after release.
        /// </summary>
        public override Guid ComponentGuid
        {
            get
            {
                // This ID lets saved definitions find the component; changing it breaks loading of
                // existing files.
                return new Guid("{2BE5D359-3295-43A6-A42C-AB998F99A673}");
            }
        }

        /// <summary>
        /// Gets the exposure
        /// </summary>
        public override GH_Exposure Exposure
        {
            // Hidden exposure keeps the component off the toolbar while old files still load it.
            get { return GH_Exposure.hidden; }
        }

        /// <summary>
        /// Gets the Icon for the component.
        /// </summary>
        protected override Bitmap Internal_Icon_24x24
        {
            get { return Resources.Displacement; }
        }
    }
}

/*
 * Defines a Grasshopper component that declares five optional inputs (points, shells, supports,
 * loads and a limit distance) and three outputs (model, info text and mass). Its solve step only
 * posts an error message and sets no outputs, so any data wired into it is ignored. The hidden
 * exposure keeps it off the toolbar, while its GUID still lets saved definitions that contain it
 * load.
 */
using System;
using Grasshopper.Kernel;
using Quadaria.GHopper.CrossSections;
using Quadaria.GHopper.Loads;
using Quadaria.GHopper.Supports;
using Quadaria.GHopper.Utilities;
using Quadaria.Supports;

namespace Quadaria.GHopper.Models.Deprecated
{
    public class Component_Assemble_1_OBSOLETE : GH_Component
    {
        /// <summary>
        /// Default value offered by the LDist input; SolveInstance reads no inputs, so the value
        /// only appears as the parameter's preset.
        /// </summary>
        static double default_limit_dist = 0.005;
        public Component_Assemble_1_OBSOLETE() : base("Assemble Model (Quadaria3D)","Assemble",
        "Creates a structural model from given entities.", CategoryName.name(), SubCategoryName.model())
        {
        }

        /// <summary>
        /// Posts the given text as an error-level runtime message on this component.
        /// </summary>
        protected void issueError(string msg)
        {
            AddRuntimeMessage(GH_RuntimeMessageLevel.Error, msg);
        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddPointParameter("Point", "Pt", "Input nodes of the model that may be connected by beams. May contain duplicate points. In case of elements whose nodes are given by coordinates the node to which they connect is then random however.", GH_ParamAccess.list);
            pManager.AddGenericParameter("Shell", "Shell", "Input beams/shells of the model", GH_ParamAccess.list); 
            pManager.AddParameter(new Param_Support(), "Support", "Support", "input supports", GH_ParamAccess.list);
            pManager.AddGenericParameter("Load", "Load", "input loads", GH_ParamAccess.list);
            pManager.AddNumberParameter("LDist", "LDist", "Limit Distance for coincident points (for point-loads, supports given with coordinates).If negative no tests for coincident points are conducted.", GH_ParamAccess.item, default_limit_dist);

            // Optional flags are set by position, so they rely on the registration order above,
            // where index 4 is LDist; inserting an input would shift every later index.
            Params.Input[0].Optional = true;
            Params.Input[1].Optional = true;
            Params.Input[2].Optional = true;
            Params.Input[3].Optional = true;
            Params.Input[4].Optional = true;
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.RegisterParam(new Param_Model(), "Model", "Model", "Model based on inputs");
            pManager.Register_StringParam("Info", "Info", "information regarding the assembly of the model");
            pManager.Register_DoubleParam("Mass", "Mass", "Mass of structure in [kg]");
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            // The whole solve is this call: the error marks the component as failed, and with no
            // DA.SetData call all three outputs stay empty.
            AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "For this component a newer version is available. Please use that. Outdated Quadaria-components may show strange behavior.");
        }

        public override System.Guid ComponentGuid
        {
            // Grasshopper matches saved component instances to this GUID when a file is opened, so
            // changing it would leave existing instances unresolved.
            get { return new System.Guid("{44246B50-6122-4900-84B9-764B6372E8EF}"); }
        }

        protected override System.Drawing.Bitmap Internal_Icon_24x24
        {
            get
            {
                return Properties.Resources.FEModul;
            }
        }

        public override GH_Exposure Exposure
        {
            get
            {
                return GH_Exposure.hidden;
            }
        }
    }
}

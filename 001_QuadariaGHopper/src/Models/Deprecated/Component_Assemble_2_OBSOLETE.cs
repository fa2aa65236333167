/*
 * Defines a Grasshopper component with six optional inputs (points, shells, supports, loads, cross
 * sections and a limit distance) and three outputs (model, info text and mass). Its solve step
 * does nothing but raise an error message and never writes an output, so wired inputs have no
 * effect. The constructor places it in the model subcategory, and its hidden exposure removes it
 * from the toolbar while its GUID keeps saved definitions loadable.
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
    public class Component_Assemble_2_OBSOLETE : GH_Component
    {
        /// <summary>
        /// Default for the LDist input; since nothing reads the inputs, it serves only as the
        /// parameter's initial value.
        /// </summary>
        static double default_limit_dist = 0.005;
        public Component_Assemble_2_OBSOLETE() : base("Assemble Model (Quadaria3D)","Assemble",
        "Creates a structural model from given entities.", CategoryName.name(), SubCategoryName.model())
        {
        }

        /// <summary>
        /// Adds the message at error level to this component's runtime messages.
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
            // Registered between loads and LDist, so LDist ends up at index 5 rather than 4.
            pManager.AddParameter(new Param_CrossSection(), "Cross section", "CroSec", "Input cross sections of the model", GH_ParamAccess.list);
            pManager.AddNumberParameter("LDist", "LDist", "Limit Distance for coincident points (for point-loads, supports given with coordinates).If negative no tests for coincident points are conducted.", GH_ParamAccess.item, default_limit_dist);

            // Flags are assigned by index and must match the six registrations above; adding or
            // reordering an input would apply them to the wrong parameter.
            Params.Input[0].Optional = true;
            Params.Input[1].Optional = true;
            Params.Input[2].Optional = true;
            Params.Input[3].Optional = true;
            Params.Input[4].Optional = true;
            Params.Input[5].Optional = true;
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.RegisterParam(new Param_Model(), "Model", "Model", "Model based on inputs");
            pManager.Register_StringParam("Info", "Info", "information regarding the assembly of the model");
            pManager.Register_DoubleParam("Mass", "Mass", "Mass of structure in [kg]");
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            // The error is the only effect of solving: no DA.SetData call follows, so model, info
            // and mass remain empty.
            AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "For this component a newer version is available. Please use that. Outdated Quadaria-components may show strange behavior.");
        }

        public override System.Guid ComponentGuid
        {
            // Grasshopper resolves saved instances through this GUID, so it must stay unchanged
            // for existing files to open.
            get { return new System.Guid("{22B40F10-688F-4345-8E3E-92271E6D5FFB}"); }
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

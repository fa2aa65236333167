/*
 * Declares a Grasshopper component that takes a single model and registers nine outputs: points,
 * beams, shells, supports, loads, lines, meshes, cross sections and materials. Solving it only
 * raises an error message and assigns no outputs, so every output stays empty whatever model is
 * supplied. Hidden exposure keeps it out of the toolbar, and the GUID lets saved files that
 * contain it still resolve.
 */
using System;
using Grasshopper.Kernel;
using Quadaria.GHopper.CrossSections;
using Quadaria.GHopper.Elements;
using Quadaria.GHopper.Supports;
using Quadaria.GHopper.Utilities;
using Quadaria.Supports;

namespace Quadaria.GHopper.Models.Deprecated
{
    /// <summary>
    /// A class of Grasshopper Component
    /// </summary>
    public class Component_ModelDissemble_0_OBSOLETE : GH_Component
    {
        public Quadaria.Models.Model structure;
        public Component_ModelDissemble_0_OBSOLETE()
            : base("Disassemble Model deprecated! (Quadaria3D)", "Disassemble depr.", "Decomposes a model into its components", CategoryName.name(), SubCategoryName.model())
        {
        }
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            // Item access means Grasshopper runs SolveInstance once per model in the incoming
            // data.
            pManager.AddParameter(new Param_Model(), "Model", "Model", "Model to be disassembled", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.Register_PointParam("Point", "Pt", "Nodes of the model");
            pManager.RegisterParam(new Param_Element(), "Beam", "Beam", "Beams(s) of the model");
            pManager.RegisterParam(new Param_Element(), "Shell", "Shell", "Shell(s) of the model");
            pManager.RegisterParam(new Param_Support(), "Support", "Support", "Support of the model");
            // Loads use Grasshopper's generic object parameter rather than a plugin-specific type,
            // so this output would accept objects of any type.
            pManager.RegisterParam(new Grasshopper.Kernel.Parameters.Param_GenericObject(), "Load", "Load", "Loads of the model");
            pManager.Register_CurveParam("Line", "Line", "Only the lines connected to active beams will be output. Use this to e.g. extract the result of ESO-calculations.");
            pManager.Register_MeshParam("Mesh", "Mesh", "Meshes of to shells.");
            pManager.RegisterParam(new Param_CrossSection(), "Cross section", "CroSec", "Cross sections of the model");
            pManager.RegisterParam(new Materials.Param_FemMaterial(), "Material", "Material", "Materials(s) of the model");
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            // Solving consists only of this error; with no DA.SetData calls, all nine outputs are
            // left empty.
            AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "For this component a newer version is available. Please use that. Outdated Quadaria-components may show strange behavior.");
        }

        public override Guid ComponentGuid
        {
            // The GUID is how Grasshopper finds this component in saved files, so altering it
            // breaks loading of existing instances.
            get { return new Guid("{E16D56FC-60FF-4e96-B9DB-8876CF0172B5}"); }
        }
        protected override System.Drawing.Bitmap Internal_Icon_24x24
        {
            get
            {
                return Properties.Resources.DecomposeModel;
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

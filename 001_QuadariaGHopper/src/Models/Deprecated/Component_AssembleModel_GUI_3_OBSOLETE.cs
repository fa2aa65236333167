/*
 * Registers the full input and output signature of an older model-assembly component, but
 * assembles nothing: running it only posts an error that points users to a newer version. Its
 * inputs are points, elements, supports, loads, cross sections, materials, element sets and a
 * limit distance. Its outputs are a model, an info string and a mass. Exposure is hidden, so it
 * stays off the toolbar but can still be loaded from existing definitions.
 */
using System;
using System.Drawing;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;

using Quadaria.CrossSections;
using Quadaria.Elements;
using Quadaria.GHopper.CrossSections;
using Quadaria.GHopper.Elements;
using Quadaria.GHopper.Geometry;
using Quadaria.GHopper.Joints;
using Quadaria.GHopper.Loads;
using Quadaria.GHopper.Materials;
using Quadaria.GHopper.Supports;
using Quadaria.GHopper.Utilities;
using Quadaria.Joints;
using Quadaria.Loads;
using Quadaria.Materials;
using Quadaria.Models;
using Quadaria.Properties;
using Quadaria.Supports;
using Quadaria.Utilities;

namespace Quadaria.GHopper.Models.Deprecated
{
    public class Component_AssembleModel_GUI_3_OBSOLETE : GH_Component
    {
        public Component_AssembleModel_GUI_3_OBSOLETE()
            : base(
                "Assemble Model (Quadaria3D)",
                "Assemble",
                "Creates a finite element model from given entities (points, beams, supports, loads, cross sections, materials,... ).",
                CategoryName.name(),
                SubCategoryName.model())
        {
        }

        /// <summary>
        /// Default value for the LDist input. It is static, so every instance registers the same
        /// default.
        /// </summary>
        private static double default_limit_dist = 0.005;

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddPointParameter("Point", "Pt",
                                       "Input nodes of the model that may be connected by beams. May contain duplicate points. However, in case of elements whose nodes are given by coordinates the node to which they connect is then random.",
                                       GH_ParamAccess.list);
            pManager.AddParameter(new Param_Element(), "Elem", "Elem",
                                  "Input beams/shells of the model",
                                  GH_ParamAccess.list);
            pManager.AddParameter(new Param_Support(), "Support", "Support", "input supports",
                                  GH_ParamAccess.list);
            pManager.AddParameter(new Param_Load(), "Load", "Load", "input loads", GH_ParamAccess.list);
            pManager.AddParameter(new Param_CrossSection(), "Cross section", "CroSec",
                                  "Input cross sections of the model",
                                  GH_ParamAccess.list);
            pManager.AddParameter(new Param_FemMaterial(), "Material", "Material",
                                  "Input material of the model",
                                  GH_ParamAccess.list);
            pManager.AddParameter(new Param_ElemSet(), "Beam set", "Set", "Input sets of beams",
                                  GH_ParamAccess.list);
            pManager.AddNumberParameter("LDist", "LDist",
                                        "Limit Distance for coincident points (for point-loads, supports given with coordinates).If negative nodes of elements are tested for proximity (<ABS(LDist)) to predefined Point-list only. This allows to add zero-length elements.",
                                        GH_ParamAccess.item,
                                        default_limit_dist);

            // The indices follow the order of the Add calls above (0 = Point through 7 = LDist),
            // so all eight inputs are optional. A solve is therefore never blocked by empty inputs
            // before the error message is raised.
            Params.Input[0].Optional = true;
            Params.Input[1].Optional = true;
            Params.Input[2].Optional = true;
            Params.Input[3].Optional = true;
            Params.Input[4].Optional = true;
            Params.Input[5].Optional = true;
            Params.Input[6].Optional = true;
            Params.Input[7].Optional = true;
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // Used only to put the mass unit name (unitB) into the Mass output's description.
            UnitConversion unitConversion = UnitsConversionFactories.Conv().kg();

            pManager.RegisterParam(new Param_Model(), "Model", "Model", "Model based on inputs");
            pManager.Register_StringParam("Info", "Info", "information regarding the assembly of the model");
            pManager.Register_DoubleParam("Mass", "Mass", "Mass of structure in " + unitConversion.unitB);
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            // No SetData call follows, so all three outputs stay empty on every solve; the error
            // marks the component red on the canvas.
            AddRuntimeMessage(GH_RuntimeMessageLevel.Error,
                              "For this component a newer version is available. Please use that. Outdated Quadaria3D-components may show strange behavior.");
        }

        public override Guid ComponentGuid
        {
            // Grasshopper matches saved components to their class through this Guid, so it must
            // stay unchanged for older definitions to keep loading.
            get { return new Guid("{FCD0A5CA-C3E5-433B-A2AD-BA41365116FD}"); }
        }

        public override GH_Exposure Exposure
        {
            // Hidden keeps the component out of the toolbar; existing instances still load and
            // run.
            get { return GH_Exposure.hidden; }
        }

        protected override Bitmap Icon
        {
            get { return Resources.FEModul; }
        }
    }
}

using System;
using System.Drawing;
using Grasshopper.Kernel;
using Quadaria.GHopper.CrossSections;
using Quadaria.GHopper.Geometry;
using Quadaria.CrossSections;
using Rhino.Geometry;
using Quadaria.GHopper.Materials;
using Quadaria.Elements;
using Quadaria.Utilities;
using Quadaria.GHopper.Utilities;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Data;

namespace Quadaria.GHopper.Elements.Deprecated
{
    /// <summary>
    /// Quadaria Element component. This is an interface to use Quadaria's API in Grasshopper.
    /// </summary>
    public class DisassembleBeam_0_OBSOLETE : GH_Component
    {
        #region public_methods
        /// <summary>
        /// Constructor
        /// </summary>
        public DisassembleBeam_0_OBSOLETE()
          : base("Disassemble Beam deprecated! (Quadaria3D)", "Disassemble",
              "Decomposes beams into their components.",
              CategoryName.name(), SubCategoryName.model())
        { }
        #endregion

        #region properties
        /// <summary>
        /// Ensures version compatibility
        /// </summary>
        public override Guid ComponentGuid
        { get { return new Guid("{A0B5AEF3-AECA-4ED6-A5E2-95A92C870932}"); } }

        /// <summary>
        /// exposure in ribbon
        /// </summary>
        public override GH_Exposure Exposure
        { get { return GH_Exposure.hidden; } }

        /// <summary>
        /// icon visible in ribbon
        /// </summary>
        protected override Bitmap Internal_Icon_24x24
        { get { return global::Quadaria.Properties.Resources.DissambleBeam; } }
        #endregion

        #region input & output register
        /// <summary>
        /// Registers all the input parameters for this component.
        /// </summary>
        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            // Inputs and outputs are kept so that wires in existing definitions still attach to
            // this component.
            pManager.AddParameter(new Param_Element(), "Beam", "Beam", "beam to disassemble.",
                GH_ParamAccess.list);
            // Points are optional. They are only needed when a beam's nodes are given by indexes.
            pManager.AddPointParameter("Point", "Pt", "Input nodes of the model so that beams whose nodes are only given by indexes can be converted to curves", GH_ParamAccess.list);
            // Index 1 is the point input registered just above.
            Params.Input[1].Optional = true;
        }

        /// <summary>
        /// Registers all the output parameters for this component.
        /// </summary>
        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            // Output order and types are kept unchanged, so existing connections map to the same
            // slots even though nothing is written to them.
            pManager.RegisterParam(new Param_Element(), "Beam", "Beam", "Beam");
            pManager.Register_StringParam("Beam identifier", "Beam Id", "Identifier of beam");
            pManager.Register_CurveParam("Axis of beam", "Axis", "Axis of beam");
            pManager.RegisterParam(new Param_CrossSection(), "Cross section", "CroSec", "Cross section of beam");
            pManager.RegisterParam(new Param_FemMaterial(), "Material", "Mat", "Material of beam");
            pManager.Register_BooleanParam("Beam is active", "is active", "True if the beam is active.");
            pManager.Register_BooleanParam("Bending", "Bending", "True if beam has bending stiffness. Otherwise it is a truss.");
        }
        #endregion

        #region registration & solution

        /// <summary>
        /// This is the method that actually does the work.
        /// </summary>
        /// <param name="DA"> The DA object is used to retrieve from inputs and store in outputs.</param>
        ///
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            // SolveInstance sets no outputs. Downstream components receive no data and the error
            // marks this component as failed.
            AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "For this component a newer version is available. Please use that. What you see is a dummy-component that does not produce any output.");
           
        }
        #endregion
    }
}

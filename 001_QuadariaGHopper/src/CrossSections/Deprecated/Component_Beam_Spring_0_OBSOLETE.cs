/*
 * A hidden placeholder for turning beams into springs. It registers a beam list, two stiffness
 * vector lists, and family and name text lists, then one beam output. SolveInstance only posts a
 * remark, so none of these inputs is read.
 */
using System;
using Grasshopper.Kernel;
using Rhino.Geometry;
using Quadaria.GHopper.Elements;
using Quadaria.GHopper.Utilities;
using Quadaria.Properties;

namespace Quadaria.GHopper.CrossSections.Deprecated
{
    public class Component_Beam_Spring_0_OBSOLETE : GH_Component
    {
        /// <summary>
        /// Initializes a new instance of the Component_Beam_Spring_0_OBSOLETE class.
        /// </summary>
        public Component_Beam_Spring_0_OBSOLETE()
          : base("Spring-Beam deprecated! (CyveBex)", "Spring-Beam",
            "Modifies the profile of beams to that of springs.",
            CategoryName.name(),
            SubCategoryName.crosec())
        { }

        public override Guid ComponentGuid
        {
            get { return new Guid("{EF85096F-FA29-4FCC-ACE4-B7E9EAC10511}"); }
        }

        public override GH_Exposure Exposure
        {get {return GH_Exposure.hidden;}}

        /// <summary>
        /// Registers all the input parameters for this component.
        /// </summary>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            // Input index 0; it is the only input left required, because indices 1 to 4 are made
            // optional below.
            pManager.AddParameter(new Param_Element(), "Beam", "Beam", "Beam to modify.", GH_ParamAccess.list);
            pManager.AddVectorParameter("C-translation [kN/m]", "Ct", "Vector of translational spring stiffnesses in local directions.", GH_ParamAccess.list);
            // pManager[n] refers to registration order, so each Optional line must stay right
            // after the input it modifies. Here it is index 1, the translational stiffness Ct.
            pManager[1].Optional = true;
            pManager.AddVectorParameter("C-rotation [kNm/rad]", "Cr", "Vector of rotational spring stiffnesses about local directions.", GH_ParamAccess.list);
            pManager[2].Optional = true;
            // Empty-string default for the family list, index 3, made optional on the next line.
            pManager.AddTextParameter("Family name of the spring", "Family", "Family name of spring.", GH_ParamAccess.list, "");
            pManager[3].Optional = true;
            pManager.AddTextParameter("Name of the spring", "Name", "The name of the spring can be displayed via ModelView.", GH_ParamAccess.list, "");
            pManager[4].Optional = true;
        }

        /// <summary>
        /// Registers all the output parameters for this component.
        /// </summary>
        protected override void RegisterOutputParams(
          GH_OutputParamManager pManager)
        {
            pManager.RegisterParam(new Param_Element(), "Beam", "Beam", "Modified beam");
        }

        /// <summary>
        /// This is the method that actually does the work.
        /// </summary>
        protected override void SolveInstance(
          IGH_DataAccess DA)
        {
            // Posts only a remark and returns, leaving the Beam output empty regardless of the
            // stiffness inputs.
            AddRuntimeMessage(
              GH_RuntimeMessageLevel.Remark, "This component does not exist any more. What you see is a dummy-component that does not produce any output.");

            return;
        }

        protected override System.Drawing.Bitmap Internal_Icon_24x24
        {get {return Resources.SpringBeam;}}
    }
}

/*
 * A hidden placeholder for a trapezoidal beam profile. It registers beams and three numeric
 * dimensions in centimetres, with defaults taken from default_values, plus family and type-name
 * text and one beam output. SolveInstance only posts a remark and produces no output.
 */
using System;
using System.Linq;
using Grasshopper.Kernel;
using Quadaria.GHopper.Elements;
using Quadaria.GHopper.Utilities;
using Quadaria.Properties;

namespace Quadaria.GHopper.CrossSections.Deprecated
{
    public class Component_Beam_Trapezoid_0_OBSOLETE : GH_Component
    {
        /// <summary>
        /// Initializes a new instance of the Component_Beam_Trapezoid_0_OBSOLETE class.
        /// </summary>
        public Component_Beam_Trapezoid_0_OBSOLETE()
          : base("Trapezoid-Beam deprecated! (CyveBex)", "Trapezoid-Beam",
            "Modifies the profile of beams.",
            CategoryName.name(),
            SubCategoryName.crosec())
        { }

        public override Guid ComponentGuid
        {
            get { return new Guid("{19B4DF78-1610-49FD-A0A2-A2A68AB7323B}"); }
        }

        public override GH_Exposure Exposure
        {get {return GH_Exposure.hidden;}}

        /// <summary>
        /// Defaults in centimetres, in input order: height 10, upper flange width 5, lower flange
        /// width 5. Entry k becomes the default of input k + 1.
        /// </summary>
        private static double[] default_values = new double[] { 10.0, 5.0, 5.0 };

        /// <summary>
        /// Registers all the input parameters for this component.
        /// </summary>
        protected override void RegisterInputParams(
          GH_InputParamManager pManager)
        {
            // Input 0 is the only required input; inputs 1 to 5 are marked optional right after
            // each registration.
            pManager.AddParameter(
              new Param_Element(), "Beam", "Beam", "beam to modify.", GH_ParamAccess.list);
            pManager.AddNumberParameter(
              "Height[cm]", "Height", "Height [cm] of cross-section.", GH_ParamAccess.list, default_values[0]);
            // Index-based, so reordering the AddNumberParameter calls without moving these lines
            // would mark the wrong inputs optional.
            pManager[1].Optional = true;
            pManager.AddNumberParameter(
              "Upper Flange Width[cm]", "Upper Width", "Width [cm] of upper flange.", GH_ParamAccess.list, default_values[1]);
            pManager[2].Optional = true;
            pManager.AddNumberParameter(
              "Lower Flange Width[cm]", "Lower Width", "Width [cm] of lower flange.", GH_ParamAccess.list, default_values[2]);
            pManager[3].Optional = true;
            // Input 4, family text with an empty default.
            pManager.AddTextParameter(
              "Family name of cross section", "Family", "Family name of cross section: defines a group of cross sections for cross section optimization.", GH_ParamAccess.list, "");
            pManager[4].Optional = true;
            // Input 5, type name with an empty default; its Optional line closes the registration.
            pManager.AddTextParameter(
              "Type name of cross section", "Name", "The type name serves to identify a cross section uniquely upon selection from a cross section table.", GH_ParamAccess.list, "");
            pManager[5].Optional = true;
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
            // The height, width and name inputs are never read, so Beam stays empty whatever is
            // connected.
            AddRuntimeMessage(
              GH_RuntimeMessageLevel.Remark, "This component does not exist any more. What you see is a dummy-component that does not produce any output.");

            return;
        }

        protected override System.Drawing.Bitmap Internal_Icon_24x24
        {get {return Resources.TrapezoidalProfileBeam;}}
    }
}

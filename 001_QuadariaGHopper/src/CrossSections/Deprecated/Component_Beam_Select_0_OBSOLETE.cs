/*
 * A hidden placeholder for selecting a beam's cross section by name from a list. It registers
 * three inputs: beams, cross-section names defaulting to "HEA100", and cross sections. It also
 * registers one beam output. SolveInstance only posts a remark and sets nothing.
 * test_SolveInstance exposes the protected solve for tests.
 */
using System;
using System.Linq;
using Grasshopper.Kernel;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Elements;
using Quadaria.Properties;

namespace Quadaria.GHopper.CrossSections.Deprecated
{
    public class Component_Beam_Select_0_OBSOLETE : GH_Component
    {
        /// <summary>
        /// Initializes a new instance of the Component_Beam_Select_0_OBSOLETE class.
        /// </summary>
        public Component_Beam_Select_0_OBSOLETE()
          : base("Cross Section Selector for Beam deprecated! (CyveBex)", "BeamCroSecSelect",
            "Lets you select a beams cross section properties from a list of cross sections.",
            CategoryName.name(),
            SubCategoryName.crosec())
        { }

        public override Guid ComponentGuid
        {
            get { return new Guid("{3E6E32CE-9C55-411D-B255-A21DF85B99A3}"); }
        }

        public override GH_Exposure Exposure
        {get {return GH_Exposure.hidden;}}

        /// <summary>
        /// Registers all the input parameters for this component.
        /// </summary>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddParameter(new Param_Element(), "Beam", "Beam", "beam to select a cross section for.", GH_ParamAccess.list);
            // default_type is a static field declared further down. Static initializers run before
            // any instance exists, so it already holds "HEA100" when this registration runs.
            pManager.AddTextParameter("Name of cross section", "Name", "name of cross section to select (e.g. 'HEA100'). Cross section names are case-sensitive.. Everything that comes after '#' is comment. The first cross section whose name matches is selected. Regular expressions start with '&'.", GH_ParamAccess.list, default_type);
            pManager.AddParameter(new Param_CrossSection(), "Cross section", "CroSec", "Input cross sections for the optimization", GH_ParamAccess.list);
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
        /// For testing purposes only.
        /// </summary>
        /// <param name="DA"></param>
        public void test_SolveInstance(
          IGH_DataAccess DA)
        {
            // Forwards directly to the protected override, so tests see exactly the placeholder
            // behaviour: one remark and no output.
            SolveInstance(DA);
        }

        /// <summary>
        /// This is the method that actually does the work.
        /// </summary>
        protected override void SolveInstance(
          IGH_DataAccess DA)
        {
            // The inputs are never read and no output is assigned, so downstream components
            // receive nothing.
            AddRuntimeMessage(
              GH_RuntimeMessageLevel.Remark, "This component does not exist any more. What you see is a dummy-component that does not produce any output.");

            return;
        }

        protected override System.Drawing.Bitmap Internal_Icon_24x24
        {get {return Resources.CrossSectionSelector;}}

        /// <summary>
        /// Default for the Name input, read once during input registration.
        /// </summary>
        private static string default_type = "HEA100";
    }
}

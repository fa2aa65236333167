/*
 * Keeps the input layout of an I-profile cross-section component under its own GUID but produces
 * nothing, because solving only posts a warning. The inputs carry fixed centimetre labels, take
 * their defaults unconverted and have no fillet radius.
 */
using System;
using System.Collections.Generic;

using Grasshopper.Kernel;

using Quadaria.CrossSections;
using Quadaria.Utilities;
using Quadaria.GHopper.Utilities;


namespace Quadaria.GHopper.CrossSections.Deprecated
{
    public class Component_CroSec_I_1_OBSOLETE : GH_Component
    {
        private static string default_beamId = "";
        /// <summary>
        /// Six defaults in input order: height, upper and lower flange width, upper and lower
        /// flange thickness and web thickness, used as raw values.
        /// </summary>
        private static double[] default_values = new double[] { 9.6, 10.0, 10.0, 0.8, 0.8, 0.5 };

        /// <summary>
        /// Saved definitions find this component by this GUID, so it must stay fixed.
        /// </summary>
        public override Guid ComponentGuid
        {
            get { return new Guid("{B98D1929-84AF-41D3-A22B-48B18C0469A4}"); }
        }

        public override GH_Exposure Exposure { get { return GH_Exposure.hidden; } }

        /// <summary>
        /// The icon comes through Internal_Icon_24x24 here rather than the Icon property used by
        /// the other components.
        /// </summary>
        protected override System.Drawing.Bitmap Internal_Icon_24x24
        {
            get { return Properties.Resources.IProfile; }
        }

        public Component_CroSec_I_1_OBSOLETE()
            : base(
                "I-Profile (Quadaria3D)",
                "I-Profile",
                "Creates I-shaped cross sections.",
                CategoryName.name(),
                SubCategoryName.crosec())
        {
        }



        protected override void RegisterInputParams(
            GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddTextParameter("Element Identifiers", "ElemIds",
                "List of identifiers of beam to attach cross section to",
                GH_ParamAccess.list, default_beamId);
            // Every input is optional, and indices 0 to 8 follow registration order, so each
            // Optional line must follow its own parameter.
            pManager[0].Optional = true;

            // No unit conversion takes part here: the label says [cm] and default_values[0] is
            // passed as it stands.
            pManager.AddNumberParameter("Height[cm]", "Height",
                "Height [cm] of cross-section.",
                GH_ParamAccess.item, default_values[0]);
            pManager[1].Optional = true;

            pManager.AddNumberParameter("Upper Flange Width[cm]", "Upper Width",
                "Width [cm] of upper flange if >0.",
                GH_ParamAccess.item, default_values[1]);
            pManager[2].Optional = true;

            pManager.AddNumberParameter("Lower Flange Width[cm]", "Lower Width",
                "Width [cm] of lower flange if >0.",
                GH_ParamAccess.item, default_values[2]);
            pManager[3].Optional = true;

            pManager.AddNumberParameter("Upper Flange Thickness[cm]", "Upper Thick",
                "Thickness [cm] of upper flange if >0.",
                GH_ParamAccess.item, default_values[3]);
            pManager[4].Optional = true;

            pManager.AddNumberParameter("Lower Flange Thickness[cm]", "Lower Thick",
                "Thickness [cm] of lower flange if >0.",
                GH_ParamAccess.item, default_values[4]);
            pManager[5].Optional = true;

            pManager.AddNumberParameter("Web Thickness[cm]", "Web Thick",
                "Thickness [cm] of web if >0.",
                GH_ParamAccess.item, default_values[5]);
            pManager[6].Optional = true;

            pManager.AddTextParameter("Family name of cross section", "Family",
                "Family name of cross section: defines a group of cross sections for cross section optimization.",
                GH_ParamAccess.item, "");
            pManager[7].Optional = true;

            pManager.AddTextParameter("Name of cross section", "Name",
                "The name serves to identify a cross section uniquely upon selection from a list of cross sections.",
                GH_ParamAccess.item, "");
            pManager[8].Optional = true;
        }



        protected override void RegisterOutputParams(
            GH_Component.GH_OutputParamManager pManager)
        {
            pManager.RegisterParam(
                new Param_CrossSection(),
                "Cross section",
                "CroSec",
                SubCategoryName.crosec());
        }



        /// <summary>
        /// Only the warning is produced; no input is read and the CroSec output stays empty.
        /// </summary>
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            this.AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, "This component does not exist any more. What you see is a dummy-component that does not produce any output.");

        }
    }
}

/*
 * Keeps the input layout of an I-profile cross-section component under its GUID but produces
 * nothing, because solving only posts a warning. RegisterInputParams adds element identifiers, six
 * dimensions, a fillet radius, a family and a name, all optional. The default dimensions are
 * converted into the current length unit.
 */
using System;
using System.Collections.Generic;

using Grasshopper.Kernel;

using Quadaria.CrossSections;
using Quadaria.Utilities;
using Quadaria.GHopper.Utilities;

namespace Quadaria.GHopper.CrossSections.Deprecated
{
    public class Component_CroSec_I_0_OBSOLETE : GH_Component
    {
        /// <summary>
        /// Default for the element identifier list, giving that input one empty item.
        /// </summary>
        private static string default_beamId = "";
        /// <summary>
        /// Defaults in input order: height, upper and lower flange width, upper and lower flange
        /// thickness, web thickness and fillet radius, read by index 0 to 6.
        /// </summary>
        private static double[] default_values = new double[] { 9.6, 10.0, 10.0, 0.8, 0.8, 0.5, 0.0 };

        /// <summary>
        /// Saved definitions find this component by this GUID, so it must stay fixed.
        /// </summary>
        public override Guid ComponentGuid
        {
            get { return new Guid("{BC82814B-329C-4D98-A648-B1E30025A51F}"); }
        }

        public override GH_Exposure Exposure { get { return GH_Exposure.hidden; } }

        protected override System.Drawing.Bitmap Icon
        {
            get { return Properties.Resources.IProfile; }
        }

        public Component_CroSec_I_0_OBSOLETE()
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
            Quadaria.Utilities.UnitConversion lenConv = UnitsConversionFactories.Conv().cm();
            Quadaria.Utilities.UnitConversion crossBaseLenConv = UnitsConversionFactories.CrossConvToBase().cm();
            // Each default is taken to base units by the cross-section conversion and then out
            // through lenConv, so the defaults shown are in the unit that lenConv.unitB names;
            // demo_vals keeps the same seven positions.
            double[] demo_vals = lenConv.toUnit(crossBaseLenConv.toBase(default_values));

            pManager.AddTextParameter("Element Identifiers", "ElemIds",
                "List of identifiers of beam to attach cross section to",
                GH_ParamAccess.list, default_beamId);
            // pManager indices follow registration order, so each Optional line must follow its
            // own parameter: 0 is ElemIds, 1 to 7 are the dimensions, and 8 and 9 are family and
            // name.
            pManager[0].Optional = true;

            pManager.AddNumberParameter("Height"+lenConv.unitB, "Height",
                "Height "+lenConv.unitB+" of cross-section.",
                GH_ParamAccess.item, demo_vals[0]);
            pManager[1].Optional = true;

            pManager.AddNumberParameter("Upper Flange Width"+lenConv.unitB, "Upper Width",
                "Width " + lenConv.unitB + " of upper flange if >0.",
                GH_ParamAccess.item, demo_vals[1]);
            pManager[2].Optional = true;

            pManager.AddNumberParameter("Lower Flange Width" + lenConv.unitB, "Lower Width",
                "Width " + lenConv.unitB + " of lower flange if >0.",
                GH_ParamAccess.item, demo_vals[2]);
            pManager[3].Optional = true;

            pManager.AddNumberParameter("Upper Flange Thickness" + lenConv.unitB, "Upper Thick",
                "Thickness " + lenConv.unitB + " of upper flange if >0.",
                GH_ParamAccess.item, demo_vals[3]);
            pManager[4].Optional = true;

            pManager.AddNumberParameter("Lower Flange Thickness" + lenConv.unitB, "Lower Thick",
                "Thickness " + lenConv.unitB + " of lower flange if >0.",
                GH_ParamAccess.item, demo_vals[4]);
            pManager[5].Optional = true;

            pManager.AddNumberParameter("Web Thickness" + lenConv.unitB, "Web Thick",
                "Thickness " + lenConv.unitB + " of web if >0.",
                GH_ParamAccess.item, demo_vals[5]);
            pManager[6].Optional = true;

            pManager.AddNumberParameter("Fillet Radius" + lenConv.unitB, "Fillet Radius",
                "Radius of fillet " + lenConv.unitB + " of rolled cross section where web and flange meet.",
                GH_ParamAccess.item, demo_vals[6]);
            pManager[7].Optional = true;

            pManager.AddTextParameter("Family name of cross section", "Family",
                "Family name of cross section: defines a group of cross sections for cross section optimization.",
                GH_ParamAccess.item, "");
            pManager[8].Optional = true;

            pManager.AddTextParameter("Name of cross section", "Name",
                 "The name serves to identify a cross section uniquely upon selection from a list of cross sections.",
                 GH_ParamAccess.item, "");
            pManager[9].Optional = true;
        }



        protected override void RegisterOutputParams(
            GH_Component.GH_OutputParamManager pManager)
        {
            // The single cross-section output, which SolveInstance never fills.
            pManager.RegisterParam(
                new Param_CrossSection(),
                "Cross section",
                "CroSec",
                SubCategoryName.crosec());
        }



        /// <summary>
        /// Reads no input and sets no output; the warning is the only result shown on the canvas.
        /// </summary>
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, "This component does not exist any more. What you see is a dummy-component that does not produce any output.");
        }
    }
}

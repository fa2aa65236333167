/*
 * Deprecated shell cross-section component that still registers its element identifier, height,
 * family and name inputs and one cross-section output, so older definitions keep their wiring. Its
 * only computed value is the height default: 1.0 in the cross-section cm unit, converted to base
 * and then into the display unit before it becomes the Height input's default. Solving reads no
 * input, sets no output and only posts a deprecation warning.
 */
using System;
using System.Collections.Generic;
using Rhino.Geometry;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using Quadaria.GHopper;
using Quadaria.GHopper.CrossSections;
using Quadaria.GHopper.Utilities;
using Quadaria.Utilities;
using Quadaria.CrossSections;


namespace Quadaria.GHopper.CrossSections.Deprecated
{
    public class Component_CroSec_Shell_0_OBSOLETE : GH_Component
    {
        /// <summary>
        /// Default for the ElemIds list input.
        /// </summary>
        static string default_elemId = "";
        /// <summary>
        /// Default height in the cross-section cm unit. It is passed through both conversions in
        /// RegisterInputParams before use.
        /// </summary>
        static double[] default_values = new double[] { 1.0 };


        public Component_CroSec_Shell_0_OBSOLETE()
        //This part of the constructor specifies the name of the component, the nickname,
        //the description of what it does as well as the location where it will appear in the ribbon.
          : base("Shell Cross Section Deprecated (Quadaria3D)", "ShellCroSec Depr",
                "Creates cross sections for shells.",
                CategoryName.name(),
                SubCategoryName.crosec())
        {
        }


        override protected void RegisterInputParams(GH_InputParamManager pManager)
        {
            // unit conversion
            UnitsConversionFactory conv_factory = UnitsConversionFactories.Conv();
            UnitsConversionFactory crosconv_factory = UnitsConversionFactories.CrossConvToBase();
            UnitConversion cm_conv = conv_factory.cm();
            UnitConversion cm_crosconv = crosconv_factory.cm();
            // toBase with the cross-section converter, then toUnit with the display converter,
            // turns the stored default into the unit named in the Height label.
            double[] values = cm_conv.toUnit(cm_crosconv.toBase(default_values)); ;


            // element identifier
            pManager.AddTextParameter("Element Identifiers", "ElemIds", "List of identifiers of shells to attach cross section to", GH_ParamAccess.list, default_elemId);
            Params.Input[0].Optional = true;

            // beam height
            pManager.AddNumberParameter("Height" + cm_conv.unitB, "Height", "Height" + cm_conv.unitB + " of cross section.",
                GH_ParamAccess.item, values[0]);
            Params.Input[1].Optional = true;

            // family and type name of cross-section
            pManager.AddTextParameter("Family name of cross section", "Family", "Family name of cross section: defines a group of cross sections for cross section optimization.",
                GH_ParamAccess.item, "");
            Params.Input[2].Optional = true;
            pManager.AddTextParameter("Name of cross section", "Name", "The name serves to identify a cross section uniquely upon selection from a list of cross sections.",
                GH_ParamAccess.item, "");
            Params.Input[3].Optional = true;
        }


        override protected void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.RegisterParam(new Param_CrossSection(), "Cross section", "CroSec", "Cross section");
        }


        protected override void SolveInstance(IGH_DataAccess DA)
        {
            // No input is read and no output is set, so components downstream receive no cross
            // section from here.
            this.AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, "This component is deprecated. Please use the equivalent new one.");
        }


        public override Guid ComponentGuid
        {
            // Fixed identity used to match saved definitions to this component.
            get { return new Guid("{1DCF4BF2-4592-4BE2-AC07-FC4DB6F0160A}"); }
        }


        public override GH_Exposure Exposure
        {
            get
            {
                // Hidden from the toolbar; only loaded definitions bring it onto the canvas.
                return GH_Exposure.hidden;
            }
        }


        protected override System.Drawing.Bitmap Icon
        {
            // You can add image files to your project resources and access them like this:
            get
            {
                return Properties.Resources.ShellCrossSection;
            }
        }
    }
}

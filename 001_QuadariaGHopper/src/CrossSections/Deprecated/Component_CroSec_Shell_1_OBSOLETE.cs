/*
 * Outdated shell cross-section component that registers inputs for element identifiers, a list of
 * heights, family and name, plus one cross-section output. Solving only posts a warning pointing
 * to a newer version. No input is read and no output is set, so nothing passes downstream. Unit
 * conversion here only supplies the unit label of the height input.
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

	public class Component_CroSec_Shell_1_OBSOLETE : GH_Component
	{
		/// <summary>
		/// Default for the ElemIds list input.
		/// </summary>
		static string default_elemId = "";
		/// <summary>
		/// Default height handed to the Heights list as is, without unit conversion.
		/// </summary>
		static double default_height = 1.0;

		public Component_CroSec_Shell_1_OBSOLETE()
		//This part of the constructor specifies the name of the component, the nickname,
		//the description of what it does as well as the location where it will appear in the ribbon.
		  : base("Shell Cross Section (Quadaria3D)", "ShellCroSec",
				"Creates cross sections for shells.",
				CategoryName.name(),
				SubCategoryName.crosec())
		{
		}

		override protected void RegisterInputParams(GH_InputParamManager pManager)
		{
			// unit conversion
			UnitsConversionFactory conv_factory = UnitsConversionFactories.Conv();
			// cm_conv supplies the unit suffix used in the height input's name and description.
			UnitConversion cm_conv = conv_factory.cm();
			UnitsConversionFactory crosconv_factory = UnitsConversionFactories.CrossConvToBase();
			UnitConversion cm_crosconv = crosconv_factory.cm();



			// element identifier
			pManager.AddTextParameter
			  ("Element Identifiers", "ElemIds", "List of identifiers of shells to attach cross section to",
			  GH_ParamAccess.list, default_elemId);
			Params.Input[0].Optional = true;

			// beam height
			pManager.AddNumberParameter
			  ("Heights" + cm_conv.unitB, "Heights", "List of heights" + cm_conv.unitB + " of the cross section. The list of heights will be mapped on the list of faces.",
			  GH_ParamAccess.list, default_height);
			Params.Input[1].Optional = true;

			// family and type name of cross-section
			pManager.AddTextParameter
			  ("Family name of cross section", "Family", "Family name of cross section: defines a group of cross sections for cross section optimization.",
				  GH_ParamAccess.item, "");
			Params.Input[2].Optional = true;

			pManager.AddTextParameter
			  ("Name of cross section", "Name", "The name serves to identify a cross section uniquely upon selection from a list of cross sections.",
				  GH_ParamAccess.item, "");
			Params.Input[3].Optional = true;
		}

		override protected void RegisterOutputParams(GH_OutputParamManager pManager)
		{
			// The fourth argument, the output's description, receives the sub-category name.
			pManager.RegisterParam(new Param_CrossSection(), "Cross section", "CroSec",
				  SubCategoryName.crosec());
		}

		protected override void SolveInstance(IGH_DataAccess DA)
		{

        // The only effect of solving is this canvas warning; no data is read or written.
        this.AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, "For this component a newer version is available. Please use that. Outdated Quadaria-components may show strange behavior.");
		}

		public override Guid ComponentGuid
		{
			// Fixed identity used to match saved definitions to this component.
			get { return new Guid("{D105177A-3B04-49D5-B25E-45F3FD55B71B}"); }
		}

		public override GH_Exposure Exposure
		{
			get
			{
				// Hidden from the toolbar while saved definitions can still load it.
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

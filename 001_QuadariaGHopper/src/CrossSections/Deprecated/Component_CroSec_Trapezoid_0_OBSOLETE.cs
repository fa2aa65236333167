using System;
using System.Collections.Generic;
using Rhino.Geometry;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using Quadaria.GHopper;
using Quadaria.GHopper.Geometry;
using Quadaria.GHopper.Utilities;
using Quadaria.Utilities;
using Quadaria.Geometry;
using Quadaria.CrossSections;

namespace Quadaria.GHopper.CrossSections.Deprecated
{
	/// <summary>
	/// Obsolete filled trapezoid section. With equal widths it is a rectangle, and with one width
	/// of zero it is a triangle.
	/// </summary>
	public class Component_CroSec_Trapezoid_0_OBSOLETE : GH_Component
	{
		static string default_beamId = "";
		/// <summary>
		/// The defaults are height 10, upper width 5 and lower width 5 in cross-section units. They
		/// are converted for display in RegisterInputParams.
		/// </summary>
		static double[] default_values = new double[] { 10.0, 5.0, 5.0 };

		public Component_CroSec_Trapezoid_0_OBSOLETE()
		//This part of the constructor specifies the name of the component, the nickname,
		//the description of what it does as well as the location where it will appear in the ribbon.
		  : base("Trapezoid-Profile (Quadaria3D)", "Trapezoid",
				"Creates filled rectangular, trapezoid and triangular cross sections.",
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
			// Same two-step conversion as the shell component, so the input defaults appear in the
			// cm display unit.
			double[] values = cm_conv.toUnit(cm_crosconv.toBase(default_values)); ;


			// element identifier
			pManager.AddTextParameter
			  ("Element Identifiers", "ElemIds", "List of identifiers of beams to attach cross section to",
			  GH_ParamAccess.list, default_beamId);
			Params.Input[0].Optional = true;

			// beam height
			pManager.AddNumberParameter
			  ("Height" + cm_conv.unitB, "Height", "Height " + cm_conv.unitB + " of cross-section.",
			  GH_ParamAccess.item, values[0]);
			Params.Input[1].Optional = true;

			// height of upper flange
			pManager.AddNumberParameter
			  ("Upper Flange Width" + cm_conv.unitB, "Upper Width", "Width " + cm_conv.unitB + " of upper flange.",
			  GH_ParamAccess.item, values[1]);
			Params.Input[2].Optional = true;

			// height of lower flange
			pManager.AddNumberParameter
			  ("Lower Flange Width" + cm_conv.unitB, "Lower Width", "Width " + cm_conv.unitB + " of lower flange.",
			  GH_ParamAccess.item, values[2]);
			Params.Input[3].Optional = true;

			// family and type name of cross-section
			pManager.AddTextParameter
			  ("Family name of cross section", "Family", "Family name of cross section: defines a group of cross sections for cross section optimization.",
				  GH_ParamAccess.item, "");
			Params.Input[4].Optional = true;

			pManager.AddTextParameter
			  ("Type name of cross section", "Name", "The type name serves to identify a cross section uniquely upon selection from a cross section table.",
				  GH_ParamAccess.item, "");
			Params.Input[5].Optional = true;
		}

		override protected void RegisterOutputParams(GH_OutputParamManager pManager)
		{
			pManager.RegisterParam(new Param_CrossSection(), "Cross section", "CroSec", "Cross section");
		}

		protected override void SolveInstance(IGH_DataAccess DA)
		{
			#region conversion factories
			UnitConversion cm_conv = UnitsConversionFactories.Conv().cm();
			#endregion

			#region read cross section parameter list, cross section/family name flattened list and element ids
			// get element ids
			List<string> ids;
			string familyName;
			string crosSecName;

			// get cross section data
			double[] parameterlist = null;
			// The parameters come back in input order: height, upper width, lower width. The
			// reader is assumed to convert them using the same defaults.
			GHUtils.readCroSecDataFromComponent_deprecated(DA, default_values, out ids, out parameterlist, out familyName, out crosSecName);
			#endregion

			#region data for cross section:
			double Height = parameterlist[0];
			double Tw1 = parameterlist[1];
			double Tw2 = parameterlist[2];
			#endregion

			#region write output
			// The output is set before validation, so an invalid geometry still produces a section
			// and only adds a message.
			CroSec_Trapezoid croSecOut = new CroSec_Trapezoid(familyName, crosSecName, "", null, null, Height, Tw1, Tw2);
			foreach (var id in ids)
			{
				croSecOut.AddElemId(id);
			}
			DA.SetData(0, new GH_CrossSection(croSecOut));
			#endregion

			#region add warnings for invalid geometry
			// Desc: Adds a warning if the geometry will cause errors in exported models.
			string warningMessage = "";
			// Starts at Remark, but every message actually produced raises it to Warning.
			GH_RuntimeMessageLevel warningLevel = GH_RuntimeMessageLevel.Remark;

			// check heigth > 0
			if (Height <= 0)
			{
				warningMessage = "Height of profile is <= 0" + cm_conv.unitB + ".";
				warningLevel = GH_RuntimeMessageLevel.Warning;
			}
			// check web widths are not both zero
			else if (Tw1 <= 0 && Tw2 <= 0)
			{
				warningMessage = "Upper and lower width are zero.";
				warningLevel = GH_RuntimeMessageLevel.Warning;
			}


			// finally, add message
			if (warningMessage != "")
			{
				this.AddRuntimeMessage(warningLevel, warningMessage + " May cause errors in exported models.");
			}
			#endregion
		}

		public override Guid ComponentGuid
		{
			get { return new Guid("{567C9F9D-ADFF-40D1-BF20-8F76316BE1A9}"); }
		}

		public override GH_Exposure Exposure
		{
			get
			{
				return GH_Exposure.hidden;
			}
		}

		protected override System.Drawing.Bitmap Icon
		{
			// You can add image files to your project resources and access them like this:
			get
			{
				return Properties.Resources.TrapezoidalProfile;
			}
		}
	}
}

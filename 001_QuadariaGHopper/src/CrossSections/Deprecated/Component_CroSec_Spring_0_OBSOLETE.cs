using Quadaria.CrossSections;
using Quadaria.GHopper.Geometry;
using Quadaria.GHopper.Utilities;
using Quadaria.Geometry;
using Quadaria.Utilities;
using System;
using System.Collections.Generic;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;

namespace Quadaria.GHopper.CrossSections.Deprecated
{
    /// <summary>
    /// Obsolete spring section. It builds a CroSec_Spring from translational and rotational
    /// stiffness vectors given in display units.
    /// </summary>
    public class Component_CroSec_Spring_0_OBSOLETE : GH_Component
    {
     
        static string default_beamId = "";


        /// <summary>
        /// Each implementation of GH_Component must provide a public 
        /// constructor without any arguments.
        /// Category represents the Tab in which the component will appear, 
        /// Subcategory the panel. If you use non-existing tab or panel names, 
        /// new tabs/panels will automatically be created.
        /// </summary>
        public Component_CroSec_Spring_0_OBSOLETE()
          : base("Spring-Cross section (Quadaria3D)", "Spring-CroSec",
              "Defines spring stiffness of an element.", 

			  CategoryName.name(), 
              SubCategoryName.crosec())
        { }

        /// <summary>
        /// Registers all the input parameters for this component.
        /// </summary>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            // conversion -->from kN_m to kNm_m 
            UnitsConversionFactory conv_xps = UnitsConversionFactories.Conv();
			UnitConversion kN_m = conv_xps.kN_m();
            UnitConversion kNm_rad = conv_xps.kNm_rad();
            
            // element identifier
            pManager.AddTextParameter
              ("Element Identifiers", "ElemIds", "List of identifiers of beams to attach spring property to.",
              GH_ParamAccess.list, default_beamId);
             Params.Input[0].Optional = true;

            // translational spring stiffness 
            pManager.AddVectorParameter
              ("C-translation" + kN_m.unitB, "Ct", "Vector of translational spring stiffnesses " + kN_m.unitB + " in local directions.",
              GH_ParamAccess.item);
            Params.Input[1].Optional = true;

            // rotationsal spring stiffness 
            pManager.AddVectorParameter
                ("C-rotation" + kNm_rad.unitB, "Cr", "Vector of rotational spring stiffnesses " + kNm_rad.unitB + " about local directions.",
                GH_ParamAccess.item);
            Params.Input[2].Optional = true;


            // family and type name of cross-section
            pManager.AddTextParameter
            ("Family name of the spring", "Family", "Family name of spring.",
                GH_ParamAccess.item, "");
                Params.Input[3].Optional = true;

            pManager.AddTextParameter
				("Name of the spring", "Name", "The name of the spring can be displayed via ModelView.",
                GH_ParamAccess.item, "");
                Params.Input[4].Optional = true;
        }

        /// <summary>
        /// Registers all the output parameters for this component.
        /// </summary>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.RegisterParam(new Param_CrossSection(), 
                "Cross section", "CroSec", "Cross section");
        }

        /// <summary>
        /// This is the method that actually does the work.
        /// </summary>
        protected override void SolveInstance(IGH_DataAccess DA)
        {

            #region conversion input
            UnitsConversionFactory conv_xps = UnitsConversionFactories.Conv();
			UnitConversion kN_m = conv_xps.kN_m();
            UnitConversion kNm_rad = conv_xps.kNm_rad();
            #endregion

            #region default setting for element list
            List<GH_String> beamIDs = new List<GH_String>();
            // With no ids connected, a single empty id is attached, so the section is not bound to
            // a named element.
            if (!DA.GetDataList(0, beamIDs)) {
                beamIDs.Add(new GH_String(default_beamId));
            }
			#endregion

			#region read cross-section input  
			// Unconnected stiffness inputs default to zero in all three local directions.
			GH_Vector gh_tStiffness = new GH_Vector(new Vector3d(0, 0, 0));
			DA.GetData(1, ref gh_tStiffness);
			// Converts from the display unit (kN/m) to the internal base unit before storing.
			Vector3 tStiffness = kN_m.toBase(gh_tStiffness.Value.Convert());

			
			GH_Vector gh_rStiffness = new GH_Vector(new Vector3d(0, 0, 0));
			DA.GetData(2, ref gh_rStiffness);
			Vector3 rStiffness = kNm_rad.toBase(gh_rStiffness.Value.Convert());

			#endregion

			GH_String gh_crossSectionFamilyName = new GH_String("");
			DA.GetData(3, ref gh_crossSectionFamilyName);

			GH_String gh_crossSectionName = new GH_String("");
			DA.GetData(4, ref gh_crossSectionName);

			#region create crosec
			// The order is fixed: translations x, y, z first, then rotations x, y, z. The spring
			// constructor consumes the values in this order.
			double[] input =
				{ tStiffness.X, tStiffness.Y, tStiffness.Z,
			   rStiffness.X, rStiffness.Y, rStiffness.Z};

			CroSec_Spring crosec_out = new CroSec_Spring(gh_crossSectionFamilyName.Value, gh_crossSectionName.Value, "", null, input);
            foreach (var id in beamIDs)
            {
                crosec_out.AddElemId(id.Value);
            }
			#endregion

			DA.SetData(0, new GH_CrossSection(crosec_out));
        }

        /// <summary>
        /// Provides an Icon for the component.
        /// </summary>
        protected override System.Drawing.Bitmap Icon
        {
            get
            {
				return Properties.Resources.SpringProfile;
            }
        }

        /// <summary>
        /// Gets the unique ID for this component. Do not change this ID after release.
        /// </summary>
        public override Guid ComponentGuid
        {
            // The GUID must stay unchanged so existing files resolve to this class.
            get { return new Guid("{6ACD1C34-7D4A-4482-AA35-CB7731A0CA69}"); }
        }


        public override GH_Exposure Exposure {
			get {
				return GH_Exposure.hidden;
			}
		}
    }
}

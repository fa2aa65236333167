/*
 * Grasshopper component, kept out of the ribbon, that outputs a modified copy of a cross section.
 * It takes the section from input 0 or, if none is wired, starts from a new shell modifier. Only a
 * CroSec_Beam value continues. It is cloned, and each optional input that delivers a value
 * overwrites the matching property on the clone: name, family, element ids, eccentricity, height
 * or thickness. Length values pass through conv.toBase first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.Windows.Forms;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;
using Quadaria.Geometry;
using Quadaria.CrossSections;
using Quadaria.Materials;
using Quadaria.Supports;
using Quadaria.Loads;
using Quadaria.Elements;
using Quadaria.GHopper.Geometry;
using Quadaria.GHopper.Elements;

using Quadaria.GHopper.Utilities;
using Quadaria.Utilities;

namespace Quadaria.GHopper.CrossSections.Deprecated
{
    public class Component_CroSec_ShellModify_0_OBSOLETE : GH_Component
    {
        public Component_CroSec_ShellModify_0_OBSOLETE()
          : base("Modify Shell Cross Section (Quadaria3D)", "ModifyShellCroSec",
              "Modifies the properties of a given shell cross section on the fly."
              + " If no cross section is given it modifies cross sections defined"
              + " via cross section name when the model is assembled."
              + " Regular expressions (they start with '&') can be used to specify"
              + " more than one cross section to be modified.",
              CategoryName.name(), SubCategoryName.crosec())
        {
        }

        /// <summary>
        /// Registers five inputs, all optional, so any subset can be wired.
        /// </summary>
        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            UnitConversion conv = UnitsConversionFactories.Conv().cm();

            pManager.AddParameter(new Param_CrossSection(),
                                  "CroSec", "CroSec",
                                  "Cross section of a shell to modify.",
                                  GH_ParamAccess.item);
            // Without a section here, SolveInstance falls back to a new CroSec_ShellModifier.
            Params.Input[0].Optional = true;
            
            pManager.AddTextParameter("Type name of cross section",
                                      "Name",
                                      "The Type name serves to identify a cross section uniquely" +
                                      " upon selection from a cross section table.",
                                      GH_ParamAccess.item);
            Params.Input[1].Optional = true;
            
            pManager.AddTextParameter("Family name of cross section",
                                      "Family",
                                      "Family name of cross section: defines a group of cross"
                                      + " sections for cross section optimization.",
                                      GH_ParamAccess.item);
            Params.Input[2].Optional = true;

            pManager.AddTextParameter("Elem Ids", "Elem Ids",
                                      "List of identifier of elements to attach cross section to.",
                                      GH_ParamAccess.list);
            Params.Input[3].Optional = true;

            // The unit label comes from the same conversion that SolveInstance uses for converting
            // lengths.
            pManager.AddNumberParameter("Heights"+conv.unitB, "Heights",
                "List of heights " + conv.unitB + " of the cross-section given in centimeter if >0. The items in the list act on the corresponding faces of the mesh. The last height is used as the default in case that there are less list entries than mesh faces.",
                GH_ParamAccess.list);
            Params.Input[4].Optional = true;
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.RegisterParam(new Param_CrossSection(), "Cross section", "CroSec",
                                   "Modified cross section or cross section modifier.");
        }

        /// <summary>
        /// Each property is changed only when its input returns data. Unwired inputs leave the
        /// clone's value as cloned.
        /// </summary>
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            UnitConversion conv = UnitsConversionFactories.Conv().cm();

            GH_CrossSection ghcrosec = null;

            // A false return means no section was supplied, so a fresh modifier object is used.
            if (!DA.GetData(0, ref ghcrosec))
            {
                ghcrosec = new GH_CrossSection(new CroSec_ShellModifier());
            }

            // The value is cast with as, so any section that is not a CroSec_Beam produces null
            // here.
            CroSec_Beam crosec = ghcrosec.Value as CroSec_Beam;
            if (crosec == null)
            {
                // Returning here leaves the output unset.
                return;
            }

            // don't modify originals but clones
            crosec = (CroSec_Beam) crosec.Clone();

            // The same GH_String variable is reused for the family input below.
            GH_String cross_section_name = null;
            if( DA.GetData(1, ref cross_section_name))
            {
                crosec.name = cross_section_name.Value;
            }

            // The family is set only when input 2 delivers text. Otherwise the cloned family
            // stays.
            if( DA.GetData(2, ref cross_section_name))
            {
                crosec.family = cross_section_name.Value;
            }

            List<GH_String> elem_ids = new List<GH_String>();
            // Ids are replaced only when a list arrives. With no list, the clone keeps the ids it
            // was copied with.
            if (DA.GetDataList(3, elem_ids))
            {
                // cloneElemIds runs before clearElemIds and the loop that adds the new ids to the
                // clone.
                crosec.cloneElemIds();
                crosec.clearElemIds();

                foreach (GH_String id in elem_ids)
                {
                    crosec.AddElemId(id.Value);
                }
            }

            GH_Vector gh_vector_in = null;
            // The vector is converted to base units before being stored as the local eccentricity.
            if( DA.GetData(4, ref gh_vector_in))
            {
                crosec.ecce_loc = conv.toBase(gh_vector_in.Value.Convert());
            }
            
            // A value delivered here is converted to base units before modifyHeight is called.
            double h_new = 0.0;
            if (DA.GetData(5, ref h_new))
            {
                crosec.modifyHeight(conv.toBase(h_new));
            }
            
            // Thickness follows the same pattern: converted to base units, then passed to
            // modifyThickness.
            double t_new = 0.0;
            if( DA.GetData(6, ref t_new))
            {
                crosec.modifyThickness(conv.toBase(t_new));
            }
                        
            // The output is wrapped in a new goo object around the modified clone.
            DA.SetData(0,new GH_CrossSection(crosec));
        }

        /// <summary>
        /// Provides an Icon for the component.
        /// </summary>
        protected override System.Drawing.Bitmap Icon
        {
            get
            {
                return Properties.Resources.ModifyShellCrossSection;
            }
        }
        
        /// <summary>
        /// Hidden exposure keeps the component off the toolbar.
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.hidden;

        /// <summary>
        /// Gets the unique ID for this component. Do not change this ID after 
        /// release.
        /// </summary>
        public override Guid ComponentGuid
        {
            get { return new Guid("{C1B719D2-172F-415F-A66F-0046861FAEFF}"); }
        }
    }
}

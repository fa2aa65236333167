/*
 * Picks the beam cross section of smallest area A that counts as stronger than a given beam
 * section, and outputs the given section converted to it. Candidates come from a list input or, if
 * that is absent, from a default table. Element identifiers and an optional material are then
 * attached to the result. A non-beam input or a list with no stronger candidate sends a warning to
 * the Info output and leaves output 0 empty.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;

using Quadaria.CrossSections;
using Quadaria.GHopper;
using Quadaria.GHopper.CrossSections;
using Quadaria.GHopper.Materials;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Geometry;
using Quadaria.Utilities;

namespace Quadaria.GHopper.CrossSections.Deprecated {
    public class Component_CroSec_Match_1_OBSOLETE : GH_Component {
        public Component_CroSec_Match_1_OBSOLETE()
          : base("Cross Section Matcher (Quadaria3D)", "CSMatch",
            "Returns for a cross section the best fitting cross section contained in a given list. " +
            "The matched cross section is equal or better in all mechanical aspects at minimum weight.",
            CategoryName.name(),
            SubCategoryName.crosec()
        ) { Hidden = true; }
        protected override void RegisterInputParams(GH_InputParamManager pManager) {
            pManager.AddParameter(new Param_CrossSection(),
                "Cross sections", "CroSecs",
                "List of cross sections to select from.", GH_ParamAccess.list);
            // An optional list lets GetDataList return false without failing the solve, which
            // triggers the default-table fallback below.
            Params.Input[0].Optional = true;
            pManager.AddParameter(new Param_CrossSection(),
                "Match Cross section", "MatchCS",
                "Cross section to be matched", GH_ParamAccess.item);
            // A generic input takes identifier strings as well as beams carrying identifiers, and
            // both arrive as IGH_Goo.
            pManager.AddGenericParameter(
               "Elements|Identifiers",
               "Elems|Ids",
               "Identifiers of beams or beams with identifiers to attach a cross section to. " +
                "In case there are more cross sections than element identifiers " +
                "the last element identifier will be copied according to the longest list principle. " +
                "In case there are more element identifiers than cross sections, " +
                "the remaining element identifiers get attached to the the last cross section.",
               GH_ParamAccess.list);
            Params.Input[2].Optional = true;
            pManager.AddParameter(
                new Param_FemMaterial(),
                 "Material",
                 "Material",
              "Material to be used for the cross section. If nothing is given the material will not be affected.",
                 GH_ParamAccess.item);
            Params.Input[3].Optional = true;
        }
        protected override void RegisterOutputParams(GH_OutputParamManager pManager) {
            pManager.RegisterParam(new Param_CrossSection(),
                "Cross section", "CroSec", "Best fitting cross section");
            pManager.Register_StringParam("Info", "Info", "Information regarding the matching procedure.");
        }
        protected override void SolveInstance(IGH_DataAccess DA) {
            string info = "";

            GH_CrossSection gh_match_cs = null;

            List<GH_CrossSection> gh_croSecs = new List<GH_CrossSection>();
            // If the list input is unconnected or empty, the default table is used instead. If
            // reading it throws, the solve ends with no outputs and no message.
            if (!DA.GetDataList(0, gh_croSecs)) {
                try {
                    gh_croSecs = GHUtils.readDefaultCrosecTable();
                }
                catch (Exception) { return; }
            }

            // Without a section to match there is nothing to compare, so the solve returns with
            // both outputs unset.
            if (!DA.GetData(1, ref gh_match_cs)) {
                return;
            }

            // The as-cast gives null for any section that is not a CroSec_Beam, and that ends the
            // solve with a warning.
            CroSec_Beam cs_match = gh_match_cs.Value as CroSec_Beam;
            if (cs_match == null) {
                info =
                    "Cross section '" + gh_match_cs.Value.name + "' to be converted is not a beam cross section.";

                AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, info);
                DA.SetData(1, new GH_String(info));
                return;
            }

            CroSec_Beam cs_min = null;
            // A linear search keeps the lightest stronger section. A candidate replaces cs_min
            // only if isStrongerThan holds and its A is strictly smaller. Example: for A = 20 and
            // A = 15 both stronger and A = 10 weaker, cs_min ends as the A = 15 section. Of two
            // equal areas the earlier one stays, and non-beam entries are skipped.
            foreach (var gh_cs in gh_croSecs) {
                CroSec_Beam cs = gh_cs.Value as CroSec_Beam;
                if (cs == null) continue;
                if (cs.isStrongerThan(cs_match) && (cs_min == null || cs_min.A > cs.A) ) {
                    cs_min = cs;
                }
            }
            if (cs_min == null) {
                info =
                    "All cross sections in the selection list are weaker " +
                    "than the given cross section '" + cs_match.name + "'";
                AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, info);
                DA.SetData(1, new GH_String(info));
                return;
            }

            // From here on cs_match refers to the object ConvertTo returns, and the IDs and
            // material below go onto that object.
            cs_match = cs_match.ConvertTo(cs_min);

            List<IGH_Goo> elem_goos = new List<IGH_Goo>();
            DA.GetDataList(2, elem_goos);

            List<string> eids;
            GHUtils.readElementIDs(elem_goos, out eids, true);
            // The identifiers are attached to a one-element list holding only the converted
            // section.
            Utils.addElemIDsToCroSecs(new List<CroSec>() { cs_match }, eids);

            // set the cross section material
            GH_FemMaterial gh_mat = new GH_FemMaterial();
            // GetData returns false when the optional material input is empty, and the section's
            // material is then left as it is.
            if (DA.GetData(3, ref gh_mat)) {
                cs_match.setMaterial(gh_mat.Value);
            }

            DA.SetData(0, new GH_CrossSection(cs_match));
            // An empty Info string marks a successful match.
            DA.SetData(1, new GH_String(""));
            return;
        }
        public override Guid ComponentGuid {
            get { return new Guid("{A1C98ECA-3CA3-4B31-A8B0-966E30D3C483}"); }
        }
        public override GH_Exposure Exposure {
            get { return GH_Exposure.hidden; }
        }
        protected override Bitmap Icon {
            get { return Properties.Resources.MatchCrossSection; }
        }
    }
}

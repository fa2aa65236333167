/*
 * Picks cross sections from an input list, or from the default table when none is connected. A
 * single selector is tried first as an integer position, then as a name, or as a regular
 * expression when it starts with '&'. Name lookups go through the crosec_index field, a
 * lower-cased name-to-position map that is built on demand and cleared at iteration 0, so every
 * iteration of one solution shares it. The picked sections are cloned, and element identifiers
 * from input 2 and an optional material from input 3 are attached to the clones before they are
 * output. Selection errors are raised as exceptions rather than written to Info.
 */
using System.Text.RegularExpressions;
using System;
using System.Collections.Generic;
using System.Drawing;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;
using Quadaria.Geometry;
using Quadaria.Materials;
using Quadaria.Utilities;
using Quadaria.CrossSections;
using Quadaria.GHopper.Utilities;
using Quadaria.Models;
using Quadaria.GHopper;
using Quadaria.GHopper.Geometry;
using Quadaria.GHopper.Materials;
using Quadaria.Properties;

namespace Quadaria.GHopper.CrossSections.Deprecated
{

    public class Component_CroSec_Select_2_OBSOLETE : GH_Component
    {
        /// <summary>
        /// Selector used when the Name|Ind input is empty. As a GH_String it still goes through the
        /// integer conversion first in SolveInstance.
        /// </summary>
        private static string default_index = "0";
        /// <summary>
        /// Maps a lower-cased name to its list position. It is built on the first name lookup of a
        /// solution and reused by later iterations until iteration 0 sets it back to null. With
        /// duplicate names the later position overwrites the earlier one.
        /// </summary>
        private Dictionary<string, int> crosec_index;


        public Component_CroSec_Select_2_OBSOLETE()
          : base("Cross Section Selector (Quadaria3D)", "CroSecSelect",
              "Lets you select cross sections by name or regular expression from a list of cross sections.",
              CategoryName.name(),
              SubCategoryName.crosec())
        {
            // Hides the component's preview geometry in the Rhino viewport.
            Hidden = true;
        }


        override protected void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddParameter(new Param_CrossSection(), "Cross sections", "CroSec", "Input list of cross sections for the selection. If nothing is given the default cross section table is used.", GH_ParamAccess.list);
            // Each optional input is handled in SolveInstance when empty: default table, default
            // selector, no identifiers or untouched material.
            Params.Input[0].Optional = true;
            pManager.AddGenericParameter("Name or list index of cross section", "Name|Ind", "Names of cross sections to select (e.g. 'HEA100') or indexes of cross sections in list. Cross section names are case-sensitive. Everything that comes after '#' is comment. The first cross section whose name matches is selected. Regular expressions start with '&'.", GH_ParamAccess.item);
            Params.Input[1].Optional = true;
            pManager.AddGenericParameter("Elements|Identifiers", "Elems|Ids", "Identifiers of beams or beams with identifiers to attach a cross section to. In case there are more cross sections than element identifiers the last element identifier will be copied according to the longest list principle. In case there are more element identifiers than cross sections, the remaining element identifiers get attached to the the last cross section.", GH_ParamAccess.list);
            Params.Input[2].Optional = true;
            pManager.AddParameter(new Param_FemMaterial(), "Material", "Material", "Material to be used for the cross section. If nothing is given the material will not be affected.", GH_ParamAccess.item);
            Params.Input[3].Optional = true;
        }


        override protected void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.RegisterParam(new Param_CrossSection(), "Cross section", "CroSec", "Cross section");
            pManager.Register_StringParam("Info", "Info", "Information regarding the selection of cross sections.");
        }


        override protected void SolveInstance(IGH_DataAccess DA)
        {
            // clear string->index dictionary after creation of a component or reading
            // a file so it won't leak memory after re-reading a file in a living 
            // Grasshopper session (since GH_Components might keep alive for a long
            // time after re-reading the file)
            if (DA.Iteration == 0)
            {
                // Dropping the map forces findCroSecByName to rebuild it from the current
                // solution's list, so renamed or reordered sections are seen.
                crosec_index = null;
            }


            string info = "";

            // get the input cross section list (take default if input is empty)
            List<GH_CrossSection> in_gh_crosecs = new List<GH_CrossSection>();
            // GetDataList returns false when nothing is connected, and only then is the default
            // table loaded.
            if (!DA.GetDataList(0, in_gh_crosecs))
            {
                try
                {
                    in_gh_crosecs = GHUtils.readDefaultCrosecTable();
                }
                catch (Exception)
                {
                    // If the default table cannot be read, the iteration ends with no outputs set
                    // and no message.
                    return;
                }
            }

            // get the selection that has to be either a string or an integer index
            IGH_Goo input_crosec_selection = new GH_String(default_index);
            // When input 1 is empty the ref keeps the default selector.
            DA.GetData(1, ref input_crosec_selection);
            List<CroSec> selected_crosecs = new List<CroSec>();
            string IDname = "";
            int global_index = 0;



            /** SELECTION BY INDEX **/
            if (GHUtils.convert(input_crosec_selection, ref global_index))
            {
                // The integer test runs before the string test, so any input that converts to an
                // integer is taken as a position. A position outside the list makes the list
                // indexer throw.
                selected_crosecs.Add(in_gh_crosecs[global_index].Value.Clone());
            }



            /** SELECTION BY NAME OR REGULAR EXPRESSION **/
            else if (GHUtils.convert(input_crosec_selection, ref IDname))
            {
                // try to cleanse the name from comments
                IDname = Quadaria.Utilities.Utils.removeComment(IDname);


                // search single cross-section by name if it does not start with '&'
                if (!IDname.StartsWith("&"))
                {
                    // Case-insensitive exact lookup. For example, 'HEA 100' becomes 'hea100' and
                    // finds a section named 'HEA100'. A result of -1 adds nothing and leads to the
                    // not-found exception below.
                    global_index = findCroSecByName(IDname, in_gh_crosecs);
                    if (global_index >= 0)
                    {
                        selected_crosecs.Add(in_gh_crosecs[global_index].Value.Clone());
                    }
                }

                // search by regular expression if it starts with '&'
                else
                {
                    Regex regex;
                    // Drops the leading '&', so '&HEA.*' gives the pattern 'HEA.*'.
                    string regex_str = IDname.Substring(1, IDname.Length - 1);
                    try
                    {
                        regex = new Regex(regex_str);
                    }
                    catch (Exception e)
                    {
                        info += "Error in regular expression '" + regex_str + "':\n" + e.Message + "\n";
                        // The message travels in the exception, not the Info output, because
                        // throwing ends the iteration before any output is set.
                        throw new ModelException(info);
                    }

                    foreach (GH_CrossSection gh_crosec in in_gh_crosecs)
                    {
                        // IsMatch is unanchored, so 'HEA' also matches 'XHEA200'. Every matching
                        // section is taken, in list order.
                        if (regex.IsMatch(gh_crosec.Value.name))
                        {
                            selected_crosecs.Add(gh_crosec.Value.Clone());
                        }
                    }
                }


                // check if cross sections have been found
                if (selected_crosecs.Count == 0)
                {
                    // Both the name path and the regex path end here when nothing matched. The
                    // index path always adds one section or throws first.
                    throw new Exception("Could not find cross sections that match '" + IDname + "'");
                }
            }



            // we shouldn't be here
            else
            {
                // Reached when the selector converts neither to an integer nor to a string.
                throw new Exception("Wrong type in input-plug 'Name|Ind'");
            }



            /** READ IN ELEMENT IDS AND ADD THEM TO CROSECS **/
            List<IGH_Goo> gh_elems_ids_list = new List<IGH_Goo>();
            DA.GetDataList(2, gh_elems_ids_list);
            List<string> elems_ids;
            GHUtils.readElementIDs(gh_elems_ids_list, out elems_ids, true);
            Utils.addElemIDsToCroSecs(selected_crosecs, elems_ids);



            /** ADD MATERIAL TO CROSECS **/
            GH_FemMaterial input_material = new GH_FemMaterial();
            // GetData returns false when no material is connected, leaving the materials of the
            // selected sections unchanged.
            if (DA.GetData(3, ref input_material))
            {
                foreach (CroSec cs in selected_crosecs)
                {
                    cs.setMaterial(input_material.Value);
                }
            }




            // output
            List<GH_CrossSection> selected_gh_crosecs = new List<GH_CrossSection>();
            foreach (CroSec selected_croSec in selected_crosecs)
            {
                selected_gh_crosecs.Add(new GH_CrossSection(selected_croSec));
            }

            // Info is always empty at this point, since the only step that appends to it throws
            // right after.
            DA.SetDataList(0, selected_gh_crosecs);
            DA.SetData(1, new GH_String(info));
        }


        /**
        * For a given name return the index in a list of cross-sections (using a hash table build on demand).
        */
       	private int findCroSecByName(string name, List<GH_CrossSection> in_gh_crosecs)
       	{
       		// For example, ' HEA 100 ' becomes 'hea100' before the lookup. Stored keys are
       		// lower-cased when the map is built.
       		name = name.Replace(" ", string.Empty);
       		name = name.ToLower();

       		// build the string->index dictionary
       		if (crosec_index == null)
       		{
       			// Built from the list that the first lookup of the solution receives. Later
       			// iterations reuse it without checking that list again.
       			crosec_index = new Dictionary<string, int>();
       			for (int i = 0; i < in_gh_crosecs.Count; i++)
       			{
       				crosec_index[in_gh_crosecs[i].Value.name.ToLower()] = i;
       			}
       		}

       		// lookup the cross-section
       		int at;
       		if (crosec_index.TryGetValue(name, out at))
       		{
       			return at;
       		}

       		// return error code if cross-section could not be found
       		return -1;
       	}



        public override Guid ComponentGuid
        {
            get 
            {
                // Fixed identity Grasshopper uses to match saved definitions to this component.
                return new Guid("{4B4D2A32-C803-4448-96BA-8EB1BA59F189}");
            }
        }


        public override GH_Exposure Exposure
        {
            get
            {
                // Keeps the component off the toolbar while existing definitions can still load
                // it.
                return GH_Exposure.hidden;
            }
        }


        protected override System.Drawing.Bitmap Icon
        {
            get
            {
                return Resources.CrossSectionTable;
            }
        }
    }
}

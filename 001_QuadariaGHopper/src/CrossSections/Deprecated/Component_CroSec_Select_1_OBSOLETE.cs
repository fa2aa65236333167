using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;

using Quadaria.CrossSections;
using Quadaria.Utilities;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.CrossSections;
using Quadaria.Models;


namespace Quadaria.GHopper.CrossSections.Deprecated {
  /// <summary>
  /// Selects a crosSec out of a list of crosecss by name, index, or regular expression.
  /// </summary>
  public class Component_CroSec_Select_1_OBSOLETE : GH_Component {

    /// <summary>
    /// With no Name|Ind input the first cross section in the list is selected.
    /// </summary>
    static string default_index = "0";

    Dictionary<string, int> crosec_index;

    public Component_CroSec_Select_1_OBSOLETE() : base("Cross Section Selector (Quadaria3D)", "CroSecSelect", "Lets you select cross sections by name or regular expression from a list of cross sections.", CategoryName.name(), SubCategoryName.crosec()) {
      this.Hidden = true;
    }

    protected override void RegisterInputParams(GH_InputParamManager pManager) {
      pManager.AddGenericParameter("Elements|Identifiers", "Elems|Ids",
        "Identifiers of beams or beams with identifiers to attach a cross section to.",
        GH_ParamAccess.list);
      Params.Input[0].Optional = true;
      pManager.AddGenericParameter("Name or list index of cross section", "Name|Ind",
        "Names of cross sections to select (e.g. 'HEA100') or indexes of cross sections"
        + " in list. Cross section names are case-sensitive. Everything that comes after '#' is comment."
        + " The first cross section whose name matches is selected."
        + " Regular expressions start with '&'.",
        GH_ParamAccess.item);
      Params.Input[1].Optional = true;
      pManager.AddParameter(new Param_CrossSection(), "Cross sections", "CroSec",
        "Input list of cross sections for the selection. If nothing is given"
        + " the default cross section table is used.",
        GH_ParamAccess.list);
      Params.Input[2].Optional = true;
    }

    protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager) {
      pManager.RegisterParam(
        new Param_CrossSection(), "Cross section", "CroSec", "Cross section");
      pManager.Register_StringParam("Info", "Info",
        "Information regarding the selection of cross sections.");
    }

    protected override void SolveInstance(IGH_DataAccess DA) {
      string resMsg = "";

      // Resetting on iteration 0 discards the name cache from the last solution, whose list may
      // differ.
      if (DA.Iteration == 0) {
        crosec_index = null;
      }

      IGH_Goo in_liststring_ind = new GH_String(default_index);
      DA.GetData(1, ref in_liststring_ind);

      bool usingDefaultTable = false;

      // read cross-sections
      List<GH_CrossSection> liGhCs = new List<GH_CrossSection>();
      if (!DA.GetDataList(2, liGhCs)) {
        // if the cross-section-input was not specified
        // use the cross section table instead
        try {
          liGhCs = GHUtils.readDefaultCrosecTable();
          // Remembered so that sections from the default table are not cloned again further down.
          usingDefaultTable = true;
        }
        catch (Exception) {
          // don't proceed as this would overwrite cross sections across all bars
          return;
        }
      }

      List<CroSec> crosecs = new List<CroSec>();
      string strInd = "";
      int hId = 0;
      // A numeric input is taken as a list index; an index out of range throws.
      if (GHUtils.convert(in_liststring_ind, ref hId)) {
        crosecs.Add(liGhCs[hId].Value.Clone());
      }
      else if (GHUtils.convert(in_liststring_ind, ref strInd)) {
        strInd = Utils.removeComment(strInd);

        if (!strInd.StartsWith("&")) {
          // if the string does not START with a ampersand (which denotes a regular expression) then
          // search for literal match
          hId = findCroSecByName(strInd, liGhCs);
          if (hId >= 0) {
            crosecs.Add(liGhCs[hId].Value.Clone());
          }
        }
        else {
          // interpret the rest of the string as a regular expression
          Regex regexp;
          // Drops the leading '&'; the rest is the pattern, which may match many sections.
          string regexp_string = strInd.Substring(1, strInd.Length - 1);
          try {
            regexp = new Regex(regexp_string);
          }
          catch (Exception eggg) {
            resMsg += "Error in regular expression '" + regexp_string + "':\n" + eggg.Message + "\n";
            // An invalid pattern stops the solution with the regex error message.
            throw new ModelException(resMsg);
          }

          foreach (GH_CrossSection liCs in liGhCs) {
            if (regexp.IsMatch(liCs.Value.name)) {
              crosecs.Add(liCs.Value.Clone());
            }
          }
        }
        // An empty match is an error, not an empty output.
        if (crosecs.Count == 0) {
          throw new Exception("Could not find cross sections that match '" + strInd + "'");
        }
      }
      else throw new Exception("Wrong type in input-plug 'Name|Ind'");


      // identify element IDs
      List<IGH_Goo> in_ids = new List<IGH_Goo>();
      DA.GetDataList(0, in_ids);
      List<string> in_ele_ids;
      // Reads ids from strings or from elements that carry ids.
      GHUtils.readElementIDs(in_ids, out in_ele_ids, true);

      // fill up the final list of gh_cs's
      List<GH_CrossSection> gh_cs_s = new List<GH_CrossSection>();
      foreach (CroSec origCs in crosecs) {
        CroSec cs = origCs;
        // Selected sections are already clones, and this adds one more for input that did not come
        // from the default table.
        if (!usingDefaultTable)
          cs = origCs.Clone();
        // Old element ids are cleared so only the ids given here are attached.
        cs.clearElemIds();
        gh_cs_s.Add(new GH_CrossSection(cs));
      }

      // With one section every id goes to it; otherwise the id list is extended to the section
      // count and id i goes to section i.
      if (gh_cs_s.Count == 1) {
        foreach (string sId in in_ele_ids) {
          gh_cs_s[0].Value.AddElemId(sId);
        }
      }
      else {
        Utils.blowUp(in_ele_ids, gh_cs_s.Count);
        for (int i = 0; i < gh_cs_s.Count; ++i) {
          gh_cs_s[i].Value.AddElemId(in_ele_ids[i]);
        }
      }

      DA.SetDataList(0, gh_cs_s);
      DA.SetData(1, new GH_String(resMsg));
    }

    /// <summary>
    /// Looks up an index associated with a cross section in a dictionary that maps cross section names to indices in the cross section table.
    /// </summary>
    /// <param name="name">Cross section name.</param>
    /// <param name="in_gh_crosecs">List of cross sections.</param>
    /// <returns>Index associated with cross section in list.</returns>
    int findCroSecByName(string name, List<GH_CrossSection> in_gh_crosecs) {
      // Spaces are removed from the query and case is ignored, but table names are only
      // lower-cased, so a table name containing spaces is never found.
      name = name.Replace(" ", String.Empty);
      name = name.ToLower();
      int ind;
      if (crosec_index == null) {
        crosec_index = new Dictionary<string, int>();
        for (int i = 0; i < in_gh_crosecs.Count; ++i)
          crosec_index[in_gh_crosecs[i].Value.name.ToLower()] = i;
      }
      if (crosec_index.TryGetValue(name, out ind)) return ind;
      else return -1;

    }

    protected override System.Drawing.Bitmap Icon {
      get {
        return Quadaria.Properties.Resources.CrossSectionTable;
      }
    }

    public override Guid ComponentGuid {
      get { return new Guid("{798C2B3C-849B-4EEB-B49E-F2BA609ACDF5}"); }
    }

    /// <summary>
    /// Overwrites the exposure properity. Hides the component.
    /// </summary>
    public override GH_Exposure Exposure {
      get { return GH_Exposure.hidden; }
    }
  }
}

/*
 * Selects cross sections from the input list, or from the default table read through GHUtils when
 * no list arrives. The selector can be a list index, a name compared without blanks or case, or a
 * regular expression that follows a leading '&'. The selected clones then get element ids, an
 * optional colour and an optional material, and are wrapped again as GH_CrossSection for output 0.
 * A name-to-index dictionary is an instance field shared across the iterations of one solution.
 * findCroSecByName therefore relies on SolveInstance clearing it at iteration 0.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text.RegularExpressions;

using GH_IO.Serialization;

using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel;

using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Materials;
using Quadaria.GHopper.CrossSections;

using Quadaria.CrossSections;
using Quadaria.Models;
using Quadaria.Elements;
using Quadaria.Utilities;

using Quadaria.Properties;

namespace Quadaria.GHopper.CrossSections
{
  public class Component_CroSec_Select : GH_Component
  {
    #region instance variable
    //Dictionary<string,int> for finding cross sections by name
    private Dictionary<string, int> crosec_index;
    /// <summary>
    /// This value stays in goo_index when input 1 delivers nothing, so a missing selector falls
    /// back to it.
    /// </summary>
    private static string default_index = "0";
    #endregion

    #region component basics
    public Component_CroSec_Select() : base(
      " Cross Section Selector (Quadaria3D)",
      "CroSecSelect",
      "Lets you select cross sections by name or regular expression from a " +
      "list of cross sections.",
      CategoryName.name(),
      SubCategoryName.crosec())
    {
      // The component starts with its preview switched off.
      Hidden = true;
    }
    protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
    {
      pManager.AddParameter(new Param_CrossSection(),
                            "Cross sections",
                            "CroSec",
                            "Input list of cross sections for the selection. "+
                            "If nothing is given the default cross section table is used.",
                            GH_ParamAccess.list);
      // With no list here, SolveInstance reads the default cross section table instead.
      Params.Input[0].Optional = true;

      pManager.AddGenericParameter("Name or list index of cross section",
                                   "Name|Ind",
                                   "Names of cross sections to select (e.g. 'HEA100') or indexes " +
                                   "of cross sections in list. Cross section names are case-insensitive, blanks "+
                                   "will be removed. Everything that comes after '#' is comment. "+
                                   "The first cross section whose name matches is selected. "+
                                   "Regular expressions start with '&'."
                                   ,
                                   GH_ParamAccess.item);
      Params.Input[1].Optional = true;

      pManager.AddGenericParameter("Elements|Identifiers",
                                   "Elems|Ids",
                                   "Identifiers of beams or beams with identifiers to attach a cross section to. "+
                                   "In case there are more cross sections than element identifiers the last element "+
                                   "identifier will be copied according to the longest list principle. In case there "+
                                   "are more element identifiers than cross sections, the remaining element identifiers "+
                                   "get attached to the the last cross section.",
                                   GH_ParamAccess.list);
      Params.Input[2].Optional = true;

      pManager.AddColourParameter("Color",
                                  "Color",
                                  "Colour of the cross section.",
                                  GH_ParamAccess.item);
      Params.Input[3].Optional = true;

      pManager.AddParameter(new Param_FemMaterial(),
                            "Material",
                            "Material",
                            "Material to be used for the cross section. "+
                            "If nothing is given the material will not be affected.",
                            GH_ParamAccess.item);
      Params.Input[4].Optional = true;

    }
    protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
    {
      pManager.RegisterParam(new Param_CrossSection(), "Cross section", "CroSec", "Cross section");
      pManager.Register_StringParam("Info", "Info", "Information regarding the selection of cross sections.");
    }
    protected override void SolveInstance(IGH_DataAccess DA)
    {
      // The name cache outlives single iterations; clearing it on the first one makes it rebuild
      // from this solution's input list.
      if (DA.Iteration == 0)
      {
      crosec_index = null;
      }

      string info = "";

      //read cross sections from input
      List<GH_CrossSection> in_gh_crosecs = new List<GH_CrossSection>();
      if (!DA.GetDataList<GH_CrossSection>(0, in_gh_crosecs))
      {
        //default
        try
        {
          in_gh_crosecs = GHUtils.readDefaultCrosecTable();
        }
        catch (Exception)
        {
          // A table that cannot be read ends the iteration with both outputs unset and no message.
          return;
        }
      }

      IGH_Goo goo_index = new GH_String(default_index);
      DA.GetData<IGH_Goo>(1, ref goo_index);

      List<CroSec> sel_crosecs = new List<CroSec>();

      // string or int?
      string sel_name = "";
      int sel_index = 0;
      // A value that converts to an integer is taken as a list position; a position outside the
      // list throws from the List indexer.
      if (GHUtils.convert(goo_index, ref sel_index))
      {
        sel_crosecs.Add(in_gh_crosecs[sel_index].Value.Clone());
      }
      else if (GHUtils.convert(goo_index, ref sel_name))
      {
        // removeComment runs before both the name lookup and the regex match, so whatever it
        // strips reaches neither.
        sel_name = Utils.removeComment(sel_name);
        if (!sel_name.StartsWith("&"))
        {
          sel_index = findCroSecByName(sel_name, in_gh_crosecs);
          if (sel_index >= 0)
            sel_crosecs.Add(in_gh_crosecs[sel_index].Value.Clone());
        }
        else
        {
          //regular expression
          Regex regex;
          // Drops the leading '&', e.g. '&HE[AB]' becomes the pattern 'HE[AB]'. Unlike the name
          // lookup, names are matched as they are, without removing blanks or lower-casing.
          string crosec_regex = sel_name.Substring(1, sel_name.Length - 1);
          try
          {
            regex = new Regex(crosec_regex);
          }
          catch (Exception e)
          {
            info += "Error in regular expression '" + crosec_regex + "':\n" + e.Message + "\n";
            // An invalid pattern stops the iteration with a ModelException that carries the parser
            // message; Info is not set in that case.
            throw new ModelException(info);
          }
          // try to match the regex to the cross section names
          foreach (GH_CrossSection in_gh_crosec in in_gh_crosecs)
          {
            // Without anchors, IsMatch finds the pattern anywhere in the name. Every matching
            // entry is kept in list order, so one pattern can select several cross sections.
            if (regex.IsMatch(in_gh_crosec.Value.name))
            {
              sel_crosecs.Add(in_gh_crosec.Value.Clone());
            }
          }
        }
        // An empty result is an error for the name and regex paths. The index path always adds one
        // item or throws.
        if (sel_crosecs.Count == 0)
        {
          throw new Exception("Could not find cross sections that match '" + sel_name + "'");
        }
      }
      else
      {
        // This branch is reached when the selector converts neither to an integer nor to a string.
        throw new Exception("Wrong type in input-plug 'Name|Ind'");
      }

      // read and add element ids (if there are any)
      List<IGH_Goo> goo_elem_ids = new List<IGH_Goo>();
      DA.GetDataList<IGH_Goo>(2, goo_elem_ids);
      List<string> elem_ids;
      GHUtils.readElementIDs(goo_elem_ids, out elem_ids, true);
      Utils.setElemIDsAtCroSecs(sel_crosecs, elem_ids);

      // read and add color
      Color? color = null;
      GH_Colour goo_col = new GH_Colour();
      // Colour and material apply to every selected cross section alike. Without input, the clones
      // keep the colour and material they already had.
      if (DA.GetData<GH_Colour>(3, ref goo_col))
      {
        color = goo_col.Value;
        foreach (CroSec crosec in sel_crosecs)
        {
          crosec.color = color;
        }
      }

      // read and add material
      GH_FemMaterial goo_mat = new GH_FemMaterial();
      if (DA.GetData<GH_FemMaterial>(4, ref goo_mat))
      {
        foreach (CroSec crosec in sel_crosecs)
        {
          crosec.setMaterial(goo_mat.Value);
        }
      }

      // convert back
      List<GH_CrossSection> gh_crosecs = new List<GH_CrossSection>();
      foreach (CroSec crosec in sel_crosecs)
      {
        gh_crosecs.Add(new GH_CrossSection(crosec));
      }

      // set output
      DA.SetDataList(0, gh_crosecs);
      DA.SetData(1, new GH_String(info));
    }
    /// <summary>
    /// Compares names with blanks removed and lower-cased, e.g. 'HE A 100' and 'hea100' both become
    /// 'hea100'. The dictionary is filled on the first call after it was cleared; later calls reuse
    /// it without reading in_gh_crosecs. When two names collapse to the same key, the later list
    /// position overwrites the earlier one, and its index is returned. A missing key returns -1.
    /// </summary>
    private int findCroSecByName(string name, List<GH_CrossSection> in_gh_crosecs)
    {
      name = name.Replace(" ", string.Empty);
      name = name.ToLower();

      if (crosec_index == null)
      {
        crosec_index = new Dictionary<string, int>();
        for (int ci = 0; ci < in_gh_crosecs.Count; ci++)
        {
          string cin = in_gh_crosecs[ci].Value.name.ToLower().Replace(" ", string.Empty);
          crosec_index[cin] = ci;
        }

      }

      int index;
      if (crosec_index.TryGetValue(name, out index))
      {
        return index;
      }
      return -1;
    }
    /// <summary>
    /// This Guid identifies the component in saved definitions, so it must stay constant.
    /// </summary>
    public override Guid ComponentGuid
    {
      get { return new Guid("{9CD0D17F-FC26-455B-A0CF-CB93F982CA0E}"); }
    }
    public override GH_Exposure Exposure
    {
      get { return GH_Exposure.tertiary; }
    }
    protected override System.Drawing.Bitmap Icon
    {
      get
      {
        return Resources.CrossSectionTable;
      }
    }
    #endregion
  }
}

/*
 * Grasshopper component that takes a given beam cross section and finds, in a list of cross
 * sections, the beam with the smallest area among those that isStrongerThan reports as stronger
 * than it. The list comes from a default table when none is wired. The given cross section is then
 * converted to that choice via ConvertTo. Element identifiers, colour and material from optional
 * inputs are applied to the result. Output 1 carries a warning text when matching fails and an
 * empty string on success.
 */
using System;
using System.Collections.Generic;

using System.Drawing;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Extensions;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Geometry;

using System.Windows.Forms;

using Quadaria.Geometry;
using Quadaria.CrossSections;
using Quadaria.GHopper.CrossSections;
using Quadaria.GHopper.Materials;
using Quadaria.Loads;
using Quadaria.Materials;
using Quadaria.Results;
using Quadaria.GHopper.Elements;
using Quadaria.GHopper.Geometry;
using Quadaria.GHopper.Results;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Elements;
using Quadaria.Utilities;

using Quadaria.Properties;

namespace Quadaria.GHopper.CrossSections
{
  /// <summary>
  /// This class implements a cross-section component for the Grasshopper user interface of Quadaria.
  /// </summary>
  public class Component_CroSec_Match : GH_Component
  {
    public Component_CroSec_Match() : base(
      "Cross Section Matcher (Quadaria3D)",
      "CSMatch",
      "Returns for a cross section the best fitting cross section contained in a given list. The matched cross section is equal or better in all mechanical aspects at minimum weight.",
      Utilities.CategoryName.name(),
      Utilities.SubCategoryName.crosec())
    {
      Hidden = true;
    }

    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
      pManager.AddParameter(
        new GHopper.CrossSections.Param_CrossSection(),
        "Cross sections",
        "CroSecs",
        "List of cross sections to select from.",
        GH_ParamAccess.list);
      // Optional, so an unconnected list falls back to the default table in SolveInstance.
      Params.Input[0].Optional = true;

      pManager.AddParameter(
        new GHopper.CrossSections.Param_CrossSection(),
        "Match Cross section",
        "MatchCS",
        "Cross section to be matched",
        GH_ParamAccess.item);
      // Generic access lets this input take any goo; readElementIDs turns the collected items into
      // identifier strings.
      pManager.AddGenericParameter(
        "Elements|Identifiers",
        "Elems|Ids",
        "Identifiers of beams or beams with identifiers to attach a cross section to. In case there are more cross sections than element identifiers the last element identifier will be copied according to the longest list principle. In case there are more element identifiers than cross sections, the remaining element identifiers get attached to the the last cross section.",
        GH_ParamAccess.list);
      Params.Input[2].Optional = true;

      pManager.AddColourParameter("Color", "Color", "Colour of the cross section.", GH_ParamAccess.item);
      Params.Input[3].Optional = true;

      pManager.AddParameter(
        new GHopper.Materials.Param_FemMaterial(),
        "Material",
        "Material",
        "Material to be used for the cross section. If nothing is given the material will not be affected.",
        GH_ParamAccess.item);
      Params.Input[4].Optional = true;
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      pManager.RegisterParam(new GHopper.CrossSections.Param_CrossSection(), "Cross section", "CroSec", "Best fitting cross section");
      pManager.Register_StringParam("Info", "Info", "Information regarding the matching procedure.");
    }
    
    protected override void SolveInstance(IGH_DataAccess DA)
    {
      // inf holds the message written to output 1 when matching fails.
      string inf = "";

      GH_CrossSection ghcs_match = null;
      List<GH_CrossSection> gh_lCS = new List<GH_CrossSection>();
      // GetDataList fails when input 0 has no data, and then the default table is loaded. If
      // reading it throws, the component returns with no outputs and no runtime message.
      if (!DA.GetDataList(0, gh_lCS))
      {
        // set default cross section table
        try
        {
          gh_lCS = GHUtils.readDefaultCrosecTable();
        }
        catch (Exception)
        {
          return;
        }
      }

      if (!DA.GetData(1, ref ghcs_match))
        return;
      // Only beam cross sections can be matched. Any other type raises a warning, fills the Info
      // output and leaves the CroSec output empty.
      CroSec_Beam csMatch = ghcs_match.Value as CroSec_Beam;
      if (csMatch == null)
      {
        inf = "Cross section '" + ghcs_match.Value.name + "' to be converted is not a beam cross section.";
        AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, inf);
        DA.SetData(1, new GH_String(inf));
        return;
      }

      // Among list entries that are beams and stronger than csMatch, keep the one with the
      // smallest area A. Non-beam entries are skipped. The comparison is strict, so on equal areas
      // the earlier entry stays: for stronger candidates with A = 10, 8 and 8, the first 8 is
      // kept.
      CroSec_Beam csBest = null;
      foreach (GH_CrossSection gh_cs in gh_lCS)
      {
        CroSec_Beam bm = gh_cs.Value as CroSec_Beam;
        if (bm != null && bm.isStrongerThan(csMatch))
        {
          if (csBest == null || csBest.A > bm.A)
            csBest = bm;
        }
      }

      // No stronger beam was found, so warn and leave the CroSec output empty.
      if (csBest == null)
      {
        inf = "All cross sections in the selection list are weaker than the given cross section '"
        + csMatch.name + "'";
        AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, inf);
        DA.SetData(1, new GH_String(inf));
        return;
      }
      // From here on csMatch refers to the result of ConvertTo, cast back to a beam, and the later
      // steps act on that object.
      csMatch = csMatch.ConvertTo(csBest) as CroSec_Beam;
      
      // elem ids handling
      List<IGH_Goo> gh_ids = new List<IGH_Goo>();
      // Input 2 is optional, so gh_ids may stay empty.
      DA.GetDataList(2, gh_ids);
      List<string> lElemIds = null;
      GHUtils.readElementIDs(gh_ids, out lElemIds, true);
      // setElemIDsAtCroSecs works on a list, so the single result is wrapped in one.
      List<CroSec> l_cs = new List<CroSec>();
      l_cs.Add(csMatch);
      Utils.setElemIDsAtCroSecs(l_cs, lElemIds);

      // color handling
      Nullable<Color> col = null;
      // The colour is set only when input 3 delivers one; otherwise the converted cross section
      // keeps its own colour.
      GH_Colour gh_col = new GH_Colour();
      if (DA.GetData(3, ref gh_col))
      {
        col = gh_col.Value;
        foreach (CroSec cs in l_cs)
          cs.color = col;
      }

      // material handling
      GH_FemMaterial gh_mat = new GH_FemMaterial();
      // Without a material input, setMaterial is not called.
      if (DA.GetData(4, ref gh_mat))
        csMatch.setMaterial(gh_mat.Value);

      // handle result the two outputs
      DA.SetData(0, new GH_CrossSection(csMatch));
      // An empty Info string marks a successful match.
      DA.SetData(1, new GH_String(""));

      return;
    }

    public override Guid ComponentGuid
    {
      get { return new Guid("{F3D93B94-6E5F-4E45-9B50-D70AF7EF7C4B}"); }
    }

    public override GH_Exposure Exposure { get { return GH_Exposure.tertiary; } }

    // icon
    protected override System.Drawing.Bitmap Icon
    {
      get
      {
        return Resources.MatchCrossSection;
      }
    }
  }
}

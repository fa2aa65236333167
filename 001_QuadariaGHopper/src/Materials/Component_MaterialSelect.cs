/*
 * Selects materials from an input list, or from the default MaterialProperties.csv table when no
 * list is connected, and outputs Clone copies of them with element identifiers and an optional
 * colour attached. SolveInstance first narrows the list by the Name|Ind input: an integer picks
 * one entry, plain text matches names case-insensitively, and text starting with '&' is used as a
 * regular expression. preselectMaterial then filters the result twice, first on trait 0 through
 * the family dropdown and then on trait 1 through the name dropdown. Each of these calls rebuilds
 * its dropdown from the materials still left, and a dropdown change re-runs the solution.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Quadaria.GHopper.Geometry;
using Quadaria.GHopper.Utilities;
using Quadaria.Materials;
using Quadaria.Models;
using Quadaria.Properties;
using Quadaria.Utilities;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using Quadaria.GHopper.Utilities.UIWidgets;

namespace Quadaria.GHopper.Materials
{
  public class Component_MaterialSelect : GH_ExtendableComponent
  {
    /// <summary>
    /// Filters on trait 0 in SolveInstance. Its items are rebuilt on every solve from the materials
    /// that survive the Name|Ind selection.
    /// </summary>
    private MenuDropDown _familyDrop;
    /// <summary>
    /// Filters on trait 1, applied after the family filter, so it only lists names that remain in
    /// the chosen family.
    /// </summary>
    private MenuDropDown _nameDrop;

    #region standard component code

    public override Guid ComponentGuid
    {
      get { return new Guid("{0D5C0B69-AD54-435B-A6CF-ED43D63A4699}"); }
    }
    public override GH_Exposure Exposure
    {
      get { return GH_Exposure.primary; }
    }
    protected override Bitmap Icon
    {
      get { return Resources.MaterialSelection; }
    }

    #endregion

    public Component_MaterialSelect()
      : base("Material Selection (Quadaria3D)", "MatSelect",
        "Lets you select a materials by name or regular expression from a list of materials.",
        CategoryName.name(),
        SubCategoryName.material())
    {
      Hidden = true;
    }

    ////////////////////// UI

    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
      pManager.AddParameter(new Param_FemMaterial(),
      "Materials", "Mat", "Input list of materials to select from", GH_ParamAccess.list);
      // When this input is empty, SolveInstance falls back to the default CSV table.
      Params.Input[0].Optional = true;

      // Integer data is taken as a list index; text is a name, or a regular expression when it
      // starts with '&'.
      pManager.AddGenericParameter("Name or list index of material",
        "Name|Ind",
        "Name of material to select (e.g. 'S235 # Steel') or index of cross section in list." +
        " Material names are converted to lower case." +
        " Everything that comes after '#' is a comment",
        GH_ParamAccess.item);
      Params.Input[1].Optional = true;

      pManager.AddGenericParameter("Element|Identifier", "Elem|Id", "Identifier of element or element with identifier to attach a material to.", GH_ParamAccess.item);
      Params.Input[2].Optional = true;

      pManager.AddColourParameter("Color", "Color", "Colour of the material.", GH_ParamAccess.item);
      Params.Input[3].Optional = true;
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      pManager.RegisterParam(new Param_FemMaterial(),
      "Material", "Mat", "Material properties");
    }

    ///////////////////////// Setup UI
    protected override void Setup(GH_ExtendableComponentAttributes attr)
    {
      var panel = new MenuPanel(0, "panel_select");
      panel.Name = "Controls the range of selected materials.";
      panel.Header = "Controls the range of selected materials.";

      var menu = new GH_ExtendableMenu(0, "menu_select");
      menu.Name = "Select";
      menu.Header = "Widgets to control the range of selected materials.";
      
      var text_fam  = new MenuStaticText();
      text_fam.Text = "Family";
      text_fam.Header = "Select the family of materials.";

      _familyDrop = new MenuDropDown(2, "dropdown_family", "family");
      _familyDrop.VisibleItemCount = 5;
      _familyDrop.ValueChanged += _typeDrop__valueChanged;
      _familyDrop.Header = "Set here the family of materials.\n";
      
      var text_grade  = new MenuStaticText();
      text_grade.Text = "Name";
      text_grade.Header = "Select the name of the material.";

      _nameDrop = new MenuDropDown(4, "dropdown_grades", "grades");
      _nameDrop.VisibleItemCount = 5;
      _nameDrop.ValueChanged += _gradeDrop__valueChanged;
      _nameDrop.Header = "Set here the grade of material.\n";

      panel.AddControl(text_fam);
      panel.AddControl(_familyDrop);
      panel.AddControl(text_grade);
      panel.AddControl(_nameDrop);

      menu.AddControl(panel);
      attr.AddMenu(menu);
    }

    /// <summary>
    /// Recomputing makes preselectMaterial apply the newly chosen dropdown entry.
    /// </summary>
    void _typeDrop__valueChanged(object sender, EventArgs e)
    {
      ExpireSolution(true);
    }

    void _gradeDrop__valueChanged(object sender, EventArgs e)
    {
      ExpireSolution(true);
    }

    void _familyDrop__valueChanged(object sender, EventArgs e)
    {
      ExpireSolution(true);
    }

    protected override void OnComponentLoaded()
    {
      base.OnComponentLoaded();
    }

    /// <summary>
    /// Item 0 is always "---all---", so item i stands for _mats[i - 1]. The previous selection
    /// index is restored only if the rebuilt list is long enough for it. An empty _mats leaves the
    /// dropdown with no items.
    /// </summary>
    private void updateDropDownMenu(MenuDropDown _DDList, List<string> _mats)
    {
      int _listInd = _DDList.Value;
      _DDList.Clear();
      if (_mats.Count > 0)
      {
        _DDList.AddItem("---all---", "---all---");
        for (int ii = 0; ii < _mats.Count; ii++)
        {
          _DDList.AddItem(_mats[ii], _mats[ii]);
        }
        if (_DDList.Items.Count > _listInd)
          _DDList.Value = _listInd;
      }
    }

    protected override void SolveInstance(IGH_DataAccess DA)
    {
      // read material table
      List<FemMaterial> all_mats = new List<FemMaterial>();
      {
        List<GH_FemMaterial> gh_cross_sections = new List<GH_FemMaterial>();
        if (!DA.GetDataList(0, gh_cross_sections))
        {
          // in case, there is no material provided use default database
          try
          {
            // If the default table cannot be read, the solve ends without setting any output.
            all_mats = FemMaterial.readMaterialTable(
              System.IO.Path.Combine(
                Quadaria.Utilities.Utils.PluginPath(),
                Quadaria.Utilities.Utils.quadariaDir(), "MaterialProperties.csv"));
          }
          catch (Exception)
          {
            return;
          }
        }
        else // use the provided material table
        {
          all_mats = FromGH.Values(gh_cross_sections);
        }
      }

      // read input parameter 'Element|Identifier'
      IGH_Goo trait = new GH_String("");
      DA.GetData(2, ref trait);
      List<string> elemnames;

      GHUtils.readElementIDs(trait, out elemnames, true);

      // read input parameter 'color'
      GH_Colour gh_color = new GH_Colour();
      Color? color = null;
      if (DA.GetData(3, ref gh_color))
      {
        color = gh_color.Value;
      }

      // read material name or list index
      List<FemMaterial> matout = new List<FemMaterial>();
      IGH_Goo mat_description = new GH_String("");
      DA.GetData(1, ref mat_description);

      // from index
      int mat_ind = 0;
      string mat_input = "";

      // Conversion to an integer is tried before conversion to text, so data that converts to an
      // integer always selects by position.
      if (GHUtils.convert(mat_description, ref mat_ind))
      {
        matout.Add(all_mats[mat_ind]);
      }
      // from name or regexp
      else if (GHUtils.convert(mat_description, ref mat_input))
      {
        // The text left after this call decides the mode: empty selects all, a leading '&' selects
        // regex mode, and anything else is an exact name.
        mat_input = Utils.removeComment(mat_input);
        // everything is a match
        if (mat_input == "")
        {
          foreach (FemMaterial mat in all_mats)
          {
            matout.Add((FemMaterial)mat.Clone());
          }
        }
        // name matching mode    
        else if (mat_input[0] != '&')
        {
          foreach (FemMaterial mat in all_mats)
          {
            // Both sides are lowered, so "s235" matches a material named "S235".
            if (mat.name.ToLower() == mat_input.ToLower())
            {
              matout.Add((FemMaterial)mat.Clone());
            }
          }
        }
        // regular expression mode
        else
        {
          // The leading '&' is dropped. For example, "&^S2" becomes the pattern "^S2", which
          // matches "S235" and "S275". Unlike name mode, this match is case-sensitive and not
          // anchored unless the pattern says so.
          string reg_sub = mat_input.Substring(1, mat_input.Length - 1);
          Regex regex;
          try
          {
            regex = new Regex(reg_sub);
          }
          catch (Exception exc)
          {
            throw new Exception("Error in regular expression '" + reg_sub + "':\n" + exc.Message + "\n");
          }
          // add all the matching materials
          foreach (FemMaterial mat in all_mats)
          {
            if (regex.IsMatch(mat.name))
            {
              matout.Add((FemMaterial)mat.Clone());
            }
          }
        }
        
        if (matout.Count == 0)
        {
          throw new Exception("Could not find material that matches '" + mat_input + "'");
        }
      }
      else { throw new Exception("Wrong type in input-plug 'Name|Ind'"); }

      // run UI filtering
      matout = preselectMaterial(matout, 0, _familyDrop);
      matout = preselectMaterial(matout, 1, _nameDrop);

      // match beam identifiers to materials
      if (matout.Count == 1)
      {
        // With a single material, every element identifier is attached to it and any previous
        // identifiers are cleared first.
        matout[0] = (FemMaterial)matout[0].Clone();
        matout[0].clearBeamIDs();
        foreach (string elemname in elemnames)
        { matout[0].AddBeamId(elemname); }
        if (color != null) { matout[0].color = color; }
      }
      else
      {
        // With several materials, material ii receives only elemnames[ii]. The loop therefore
        // needs at least matout.Count names after this call.
        Quadaria.Utilities.Utils.blowUp(elemnames, matout.Count);
        for (int ii = 0; ii < matout.Count; ii++)
        {
          matout[ii] = (FemMaterial)matout[ii].Clone();
          matout[ii].clearBeamIDs();
          matout[ii].AddBeamId(elemnames[ii]);
          if (color != null) { matout[ii].color = color; }
        }
      }

      DA.SetDataList(0, ToGH.Values(matout));
    }
    /// <summary>
    /// Collects the distinct values of trait trait_ind in first-seen order and rebuilds _DDList
    /// from them. If an entry other than "---all---" is selected, it keeps only the materials with
    /// that trait. Example: traits ["steel", "timber"] with Value 2 gives grade "timber". Value 0
    /// returns mats unchanged.
    /// </summary>
    List<FemMaterial> preselectMaterial(List<FemMaterial> mats, int trait_ind, MenuDropDown _DDList)
    {

      Dictionary<string, bool> trait_register = new Dictionary<string, bool>();
      List<string> traits = new List<string>();
      foreach (FemMaterial mat in mats)
      {
        string t = mat.trait(trait_ind);
        if (!trait_register.ContainsKey(t))
        {
          trait_register[t] = true;
          traits.Add(t);
        }
      }
      updateDropDownMenu(_DDList, traits);
      if (_DDList.Value != 0)
      {
        var filt_mats = new List<FemMaterial>(mats.Count);
        string grade = traits[_DDList.Value - 1];
        foreach (FemMaterial mat in mats)
        {
          if (grade == mat.trait(trait_ind)) { filt_mats.Add(mat); }
        }
        return filt_mats;
      }
      return mats;
    }
  }
}

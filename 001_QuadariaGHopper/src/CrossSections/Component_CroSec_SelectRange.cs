/*
 * Filters a list of cross sections by three dropdown menus (country, shape and family) and by
 * optional maximum height and width. When no list is wired in, it filters the default cross
 * section table instead. The survivors are then cloned and given element identifiers, colour and
 * material. SolveInstance drives the whole chain: each preselectCrosecs call rebuilds one dropdown
 * from the traits still present and then narrows the list. The calls run country, shape, family,
 * so each menu shows only values left by the one before. Changing any dropdown just expires the
 * solution, which reruns this chain.
 */
using Quadaria.CrossSections;
using Quadaria.GHopper;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.GHopper.Materials;
using Quadaria.Models;
using Quadaria.Utilities;
using System;
using System.Collections.Generic;
using System.Drawing;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Quadaria.Properties;
using System.Linq;
using Rhino.Commands;
using Rhino.Geometry;
using Grasshopper.Kernel.Data;

namespace Quadaria.GHopper.CrossSections
{
  public class Component_CroSec_SelectRange : GH_ExtendableComponent
  {
    /// <summary>
    /// A negative default means no height limit. SolveInstance only filters when the value is above
    /// zero, so zero also disables the limit.
    /// </summary>
    private static double default_max_h = -1;
    /// <summary>
    /// Same convention as default_max_h, applied to the width input.
    /// </summary>
    private static double default_max_b = -1;

    public BasicDisplay displayProperties = new BasicDisplay();

    #region GH_ExtendableComponent
    MenuDropDown _countryDrop;
    MenuDropDown _shapeDrop;
    MenuDropDown _familyDrop;

    public Component_CroSec_SelectRange() : base(
      " Cross Section Range Selector (Quadaria3D)",
      "CroSecRSelect",
      "Lets you select cross sections by country, shape, family or maximum depth or width.",
      CategoryName.name(),
      SubCategoryName.crosec())
    {
      Hidden = true;
    }

    protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
    {
      // Only the unit label uc.unitB is used here, to tag the height and width inputs. The numbers
      // entered are converted with the same cm conversion in SolveInstance.
      UnitConversion uc = UnitsConversionFactories.Conv().cm();
      pManager.AddParameter(new Param_CrossSection(), "Cross sections", "CroSec",
        "Input cross sections for the selection. " +
        "If nothing is given the default cross section table is used.", GH_ParamAccess.list);
      // Optional so that an unwired input falls back to the default table in SolveInstance.
      Params.Input[0].Optional = true;
      pManager.AddNumberParameter("Maximum height" + uc.unitB, "maxH", 
        "maximum height " + uc.unitB + " of cross sections in selected cross section range." +
        " If < 0 no limit is assumed.", GH_ParamAccess.item, default_max_h);
      Params.Input[1].Optional = true;
      pManager.AddNumberParameter("Maximum width" + uc.unitB, "maxW",
        "maximum width " + uc.unitB + " of cross sections in selected cross section range." +
        " If < 0 no limit is assumed.", GH_ParamAccess.item, default_max_b);
      Params.Input[2].Optional = true;
      pManager.AddGenericParameter("Elements|Identifiers", "Elems|Ids",
        "Identifiers of beams or beams with identifiers to attach a cross section to. " +
        "In case there are more cross sections than element identifiers the last " +
        "element identifier will be copied according to the longest list principle. " +
        "In case there are more element identifiers than cross sections, the " +
        "remaining element identifiers get attached to the the last cross section.",
        GH_ParamAccess.list);
      Params.Input[3].Optional = true;
      pManager.AddColourParameter("Color", "Color", "Colour of the cross section.", GH_ParamAccess.item);
      Params.Input[4].Optional = true; 
      pManager.AddParameter(
        new Param_FemMaterial(),
        "Material", "Material",
        "Material to be used for the cross section. If nothing is given the material will not be affected.",
        GH_ParamAccess.item);
      Params.Input[5].Optional = true;
    }

    protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
    {
      pManager.RegisterParam(new Param_CrossSection(), "Cross section", "CroSec", "Cross section");
    }

    protected override void Setup(GH_ExtendableComponentAttributes attr)
    {
      // One panel holds three label/dropdown pairs and goes into a single menu; the AddControl
      // order below sets the on-screen order.
      MenuPanel panel_select = new MenuPanel(0, "panel_select");
      {
        panel_select.Name = "Controls the range of selected cross sections.";
        panel_select.Header = "Controls the range of selected cross sections.";

        var menu = new GH_ExtendableMenu(0, "menu_select");
        menu.Name = "Select";
        menu.Header = "Widgets to control the range of selected cross sections.";

        MenuStaticText txt1 = new MenuStaticText();
        txt1.Text = "Country";
        txt1.Header = "Select the country of origin of the envisaged beams.";

        // Kept as a field because SolveInstance refills it through updateDropDownMenu on every
        // solution; it has no items until the first solve.
        _countryDrop = new MenuDropDown(
          2,
          "dropdown_country",
          "countries");
        _countryDrop.VisibleItemCount = 5;
        _countryDrop.ValueChanged += 
          new Quadaria.GHopper.Utilities.UIWidgets.ValueChangeEventHandler(_countryDrop__valueChanged);
        _countryDrop.Header = "Set here the country of origin.\n";

        MenuStaticText txt2 = new MenuStaticText();
        txt2.Text = "Shape";
        txt2.Header = "Select the shape of the cross section.";

        _shapeDrop = new MenuDropDown(
          4,
          "dropdown_shape",
          "shapes");
        _shapeDrop.VisibleItemCount = 5;
        _shapeDrop.ValueChanged +=
          new Quadaria.GHopper.Utilities.UIWidgets.ValueChangeEventHandler(_shapeDrop__valueChanged);
        _shapeDrop.Header = "Set here the shape of the cross section.\n";

        MenuStaticText txt3 = new MenuStaticText();
        txt3.Text = "Family";
        txt3.Header = "Select the family of the cross section.";

        _familyDrop = new MenuDropDown(
          6,
          "dropdown_family",
          "families");
        _familyDrop.VisibleItemCount = 5;
        _familyDrop.ValueChanged +=
          new Quadaria.GHopper.Utilities.UIWidgets.ValueChangeEventHandler(_familyDrop__valueChanged);
        _familyDrop.Header = "Set here the family of the cross section.\n";

        panel_select.AddControl(txt1);
        panel_select.AddControl(_countryDrop);
        panel_select.AddControl(txt2);
        panel_select.AddControl(_shapeDrop);
        panel_select.AddControl(txt3);
        panel_select.AddControl(_familyDrop);

        menu.AddControl(panel_select);
        attr.AddMenu(menu);
      }
      
    }

    /// <summary>
    /// All three handlers only expire the solution; filtering by the new selection happens when
    /// SolveInstance reruns.
    /// </summary>
    void _countryDrop__valueChanged(object sender, EventArgs e)
    {
      ExpireSolution(true);
    }

    void _shapeDrop__valueChanged(object sender, EventArgs e)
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
    /// Refills a dropdown with '---all---' at index 0 followed by the names in _lcs, keeping the
    /// current selection by name rather than by position. Example: the old selection 'HEA' sits at
    /// Value 3 and the new list is [IPE, HEA], so n becomes 1 + 1 = 2 and Value is set to 2, which
    /// is still 'HEA'.
    /// </summary>
    void updateDropDownMenu(MenuDropDown _DDList, List<string> _lcs)
    {
        int n = _DDList.Value;
        string name = n > 0 ? _DDList.SelectedItem?.Name : null;
        // A name missing from the new list gives IndexOf -1, so n becomes 0 and the selection
        // falls back to '---all---'.
        if (name != null)
            n = _lcs.IndexOf(name) + 1;

        _DDList.Clear();
        // With no names the dropdown is left empty and Value is not set.
        if (_lcs.Count > 0)
        {
            _DDList.AddItem("---all---", "---all---");
            for (int i = 0; i < _lcs.Count; ++i)
            {
                _DDList.AddItem(_lcs[i], _lcs[i]);
            }

            // Falls back to '---all---' if n points past the rebuilt item list.
            _DDList.Value = _DDList.Items.Count > n ? n : 0;
        }
    }

    protected override void SolveInstance(IGH_DataAccess DA)
    {
      Quadaria.Utilities.UnitConversion uc = UnitsConversionFactories.Conv().cm();
      List<GH_CrossSection> ghCrosecs = new List<GH_CrossSection>();
      // GetDataList returns false when nothing is wired in. If the default table then fails to
      // read, the solve ends with no output.
      if (!DA.GetDataList(0, ghCrosecs))
      {
        try
        {
          ghCrosecs = GHUtils.readDefaultCrosecTable();
        }
        catch (Exception)
        {
          return;
        }
      }
      List<CroSec> crosecs = FromGH.Values(ghCrosecs);
      // Each pass narrows the list before the next dropdown is rebuilt, so the shape menu lists
      // only shapes of the chosen country, and the family menu only families of the remaining
      // shapes.
      crosecs = preselectCrosecs(crosecs, 0, _countryDrop);
      crosecs = preselectCrosecs(crosecs, 1, _shapeDrop);
      crosecs = preselectCrosecs(crosecs, 2, _familyDrop);

      double max_h = default_max_h;
		  DA.GetData(1, ref max_h);
		  // Only a positive limit filters. The input is in cm and is converted to base units
		  // before comparing with getHeight, and the bound is inclusive.
		  if (max_h > 0)
		  {
		    max_h = uc.toBase(max_h);
		    List<CroSec> crosecs2 = new List<CroSec>(crosecs.Count);
		    foreach (CroSec crosec in crosecs)
		    {
		      if (crosec.getHeight() <= max_h) crosecs2.Add(crosec);
		    }
		    crosecs = crosecs2;
      }

		  double max_b = default_max_b;
		  DA.GetData(2, ref max_b);
		  if (max_b > 0)
		  {
		    max_b = uc.toBase(max_b);
		    List<CroSec> crosecs2 = new List<CroSec>(crosecs.Count);
		    foreach (CroSec crosec in crosecs)
		    {
		      // Only CroSec_Beam instances can pass this filter, so any other cross section type
		      // is dropped whenever a positive width limit is set.
		      if ((crosec as CroSec_Beam) != null && ((CroSec_Beam)crosec).maxWidth() <= max_b)
		        crosecs2.Add(crosec);
		    }
		    crosecs = crosecs2;
      }

		  // avoid that cross sections affect each other
		  for (int i = 0; i < crosecs.Count; ++i) crosecs[i] = crosecs[i].Clone();

		  List<IGH_Goo> ghElemIDs = new List<IGH_Goo>();
      DA.GetDataList(3, ghElemIDs);
      List<string> elemIDs;
      // Runs even when input 3 is empty, because the result of GetDataList above is not checked.
      GHUtils.readElementIDs(ghElemIDs, out elemIDs, true);
      Utils.setElemIDsAtCroSecs(crosecs, elemIDs);

      Color? color = null;
      GH_Colour ghColor = new GH_Colour();
      // Colour and material are set only when given, so otherwise the clones keep the values they
      // came in with.
      if (DA.GetData(4, ref ghColor))
      {
        color = ghColor.Value;
        foreach (CroSec croSec in crosecs)
          croSec.color = color;
      }

      GH_FemMaterial ghFemMaterial = new GH_FemMaterial();
      if (DA.GetData(5, ref ghFemMaterial))
      {
        foreach (CroSec croSec in crosecs)
          croSec.setMaterial(ghFemMaterial.Value);
      }

      List<GH_CrossSection> ghCrosec = new List<GH_CrossSection>();
      foreach (CroSec crosec in crosecs) ghCrosec.Add(new GH_CrossSection(crosec));
      DA.SetDataList(0, ghCrosec);
    }

    /// <summary>
    /// Collects the distinct values of trait trait_ind in first-seen order, refreshes the dropdown
    /// with them, and returns only cross sections whose trait equals the selected one. Value 0
    /// ('---all---') returns the input list unchanged. Example: traits [DE, US, DE] give name_list
    /// [DE, US], and Value 2 keeps only the US entry.
    /// </summary>
    List<CroSec> preselectCrosecs(List<CroSec> crosecs, int trait_ind, MenuDropDown _DDList)
    {
      // create a dictionary with unique trait names.
      Dictionary<string, bool> id_dict = new Dictionary<string, bool>();
      bool tmp;
      List<string> name_list = new List<string>();
      foreach (CroSec crosec in crosecs)
      {
        string _name = crosec.trait(trait_ind);
        if (!id_dict.TryGetValue(_name, out tmp))
        {
          id_dict[_name] = true;
          name_list.Add(_name);
        }
      }

      updateDropDownMenu(_DDList, name_list);

      // preselect cross sections according to menu
      if (_DDList.Value != 0 && _DDList.Value <= name_list.Count)
      {
        List<CroSec> crosecs2 = new List<CroSec>(crosecs.Count);
        // Value is offset by one because dropdown index 0 is '---all---'.
        string _name = name_list[_DDList.Value - 1];
        foreach (CroSec crosec in crosecs)
        {
          if (_name == crosec.trait(trait_ind))
          {
            crosecs2.Add(crosec);
          }
        }
        return crosecs2;
      }
      else
      {
        return crosecs;
      }
    }
    #endregion

    public override Guid ComponentGuid
    {
      get { return new Guid("{5EAADC3C-6869-4DB7-AC5B-63B69DE9833B}"); }
    }

    public override GH_Exposure Exposure
    {
      get { return GH_Exposure.tertiary; }
    }

    protected override Bitmap Icon
    {
      get { return Resources.CrossSectionRange; }
    }
  }
}

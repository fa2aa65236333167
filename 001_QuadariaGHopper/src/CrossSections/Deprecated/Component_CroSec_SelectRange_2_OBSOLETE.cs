using System;
using System.Collections.Generic;
using System.Drawing;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;

using Quadaria.CrossSections;
using Quadaria.Utilities;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.GHopper.CrossSections;
using Quadaria.GHopper.Materials;
using Quadaria.Models;


namespace Quadaria.GHopper.CrossSections.Deprecated {

  /// <summary>
  /// Selects a range of cross sections.
  /// </summary>
  public class Component_CroSec_SelectRange_2_OBSOLETE : GH_ExtendableComponent {

    /// <summary>
    /// A negative default means no height limit; SolveInstance only filters when the value is above
    /// zero, so zero also means no limit.
    /// </summary>
    static double default_max_h = -1.0;
    static double default_max_b = -1.0;
    MenuDropDown _countryDrop;
    MenuDropDown _shapeDrop;
    MenuDropDown _familyDrop;
    public BasicDisplay displayProperties = new BasicDisplay();

    /// <summary>
    /// Initializes a new instance of the Component_CroSec_SelectRange class.
    /// </summary>
    public Component_CroSec_SelectRange_2_OBSOLETE()
      : base("Cross Section Range Selector (Quadaria3D)", "CroSecRSelect", "Lets you select cross sections by country, shape, family or maximum depth or width.", CategoryName.name(), SubCategoryName.crosec()) {
      this.Hidden = true;
    }

    /// <summary>
    /// Registers all the input parameters for this component.
    /// </summary>
    protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager) {
      Quadaria.Utilities.UnitConversion convert = Quadaria.Utilities.UnitsConversionFactories.Conv().cm();
      pManager.AddParameter(new Param_CrossSection(), "Cross sections", "CroSec",
        "Input cross sections for the selection. If nothing is given"
        + " the default cross section table is used.",
        GH_ParamAccess.list);
      Params.Input[0].Optional = true;
      pManager.AddNumberParameter("Maximum height" + convert.unitB,
        "maxH",
        "maximum height " + convert.unitB + " of cross sections in selected cross section range."
        + " If < 0 no limit is assumed.", GH_ParamAccess.item, default_max_h);
      Params.Input[1].Optional = true;
      pManager.AddNumberParameter("Maximum width" + convert.unitB,
        "maxW",
        "maximum width " + convert.unitB + " of cross sections in selected cross section range."
        + " If < 0 no limit is assumed.", GH_ParamAccess.item, default_max_b);
      Params.Input[2].Optional = true;
      pManager.AddGenericParameter("Elements|Identifiers", "Elems|Ids",
        "Identifiers of beams or beams with identifiers to attach a cross section to."
        + " In case there are more cross sections than element identifiers the last"
        + " element identifier will be copied according to the longest list principle."
        + " In case there are more element identifiers than cross sections, the remaining"
        + " element identifiers get attached to the the last cross section.",
        GH_ParamAccess.list);
      Params.Input[3].Optional = true;
      pManager.AddParameter(new Param_FemMaterial(), "Material", "Material",
        "Material to be used for the cross section. "
        + " If nothing is given the material will not be affected.",
        GH_ParamAccess.item);
      Params.Input[4].Optional = true;
    }

    /// <summary>
    /// Registers all the output parameters for this component.
    /// </summary>
    protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager) {
      pManager.RegisterParam(new Param_CrossSection(), "Cross section", "CroSec", "Cross section");
    }

    /// <summary>
    /// This method is clalled during component construction to create the user interface.
    /// </summary>
    /// <param name="attr">The attributes of this component.</param>
    protected override void Setup(GH_ExtendableComponentAttributes attr) {
      var panel = new MenuPanel(0, "panel_select");
      panel.Name = "Controls the range of selected cross sections.";
      panel.Header = "Controls the range of selected cross sections.";

      var menu = new GH_ExtendableMenu(0, "menu_select");
      menu.Name = "Select";
      menu.Header = "Widgets to control the range of selected cross sections.";
      var countryLabel = new MenuStaticText();
      countryLabel.Text = "Country";
      countryLabel.Header = "Select the country of origin of the envisaged beams.";
      // The numeric ids 2, 4 and 6 are passed to MenuDropDown; changing them may break restoring
      // saved selections.
      _countryDrop = new MenuDropDown(2, "dropdown_country", "countries");
      _countryDrop.VisibleItemCount = 5;
      _countryDrop.ValueChanged += new ValueChangeEventHandler(_countryDrop__valueChanged);
      _countryDrop.Header = "Set here the country of origin.\n";
      var shapeLabel = new MenuStaticText();
      shapeLabel.Text = "Shape";
      shapeLabel.Header = "Select the shape of the cross section.";
      _shapeDrop = new MenuDropDown(4, "dropdown_shape", "shapes");
      _shapeDrop.VisibleItemCount = 5;
      _shapeDrop.ValueChanged += new ValueChangeEventHandler(_shapeDrop__valueChanged);
      _shapeDrop.Header = "Set here the shape of the cross section.\n";
      var familyLabel = new MenuStaticText();
      familyLabel.Text = "Family";
      familyLabel.Header = "Select the family of the cross section.";
      _familyDrop = new MenuDropDown(6, "dropdown_family", "families");
      _familyDrop.VisibleItemCount = 5;
      _familyDrop.ValueChanged += new ValueChangeEventHandler(_familyDrop__valueChanged);
      _familyDrop.Header = "Set here the family of the cross section.\n";
      panel.AddControl(countryLabel);
      panel.AddControl(_countryDrop);
      panel.AddControl(shapeLabel);
      panel.AddControl(_shapeDrop);
      panel.AddControl(familyLabel);
      panel.AddControl(_familyDrop);
      menu.AddControl(panel);

      attr.AddMenu(menu);
    }

    /// <summary>
    /// Any change of a drop-down value re-solves the component so the filter is applied at once.
    /// </summary>
    private void _countryDrop__valueChanged(object sender, EventArgs e) {
      this.ExpireSolution(true);
    }

    private void _shapeDrop__valueChanged(object sender, EventArgs e) {
      this.ExpireSolution(true);
    }

    private void _familyDrop__valueChanged(object sender, EventArgs e) {
      this.ExpireSolution(true);
    }

    protected override void OnComponentLoaded() {
      base.OnComponentLoaded();
    }

    /// <summary>
    /// Tries to recover previously saved values for a specific drop down list.
    /// </summary>
    /// <param name="_DDList"></param>
    /// <param name="_lcs"></param>
    private void updateDropDownMenu(MenuDropDown _DDList, List<string> _lcs) {
      // The selected index is kept across a refill and restored only if it is still in range;
      // otherwise the list falls back to its default value.
      int value = _DDList.Value;
      _DDList.Clear();
      // With no traits the list stays empty, and no "---all---" entry is added.
      if (_lcs.Count > 0) {
        // Index 0 is always "---all---", so trait i sits at index i + 1; preselectCrosecs relies
        // on this offset.
        _DDList.AddItem("---all---", "---all---");
        for (int i = 0; i < _lcs.Count; i++) {
          _DDList.AddItem(_lcs[i], _lcs[i]);
        }
        if (_DDList.Items.Count > value) {
          _DDList.Value = value;
        }
      }
    }

    /// <summary>
    /// This function is called internally by Grasshopper to solve the contents of the component.
    /// </summary>
    protected override void SolveInstance(IGH_DataAccess DA) {

      Quadaria.Utilities.UnitConversion convert = Quadaria.Utilities.UnitsConversionFactories.Conv().cm();

      // inputs
      List<GH_CrossSection> in_cs = new List<GH_CrossSection>();
      // Without input cross sections the default table is used; if it cannot be read nothing is
      // output, rather than attaching sections to every beam.
      if (!DA.GetDataList(0, in_cs)) { // the cross sectons to be selected from
        try {
          in_cs = GHUtils.readDefaultCrosecTable();
        }
        catch (Exception) {
          // don't proceed as this would overwrite cross sections across all beams
          return;
        }
      }

      List<CroSec> crosecs = FromGH.Values(in_cs);

      // The three filters run in order, country, shape, family, and each drop-down is refilled
      // from what the previous filter left, so narrowing the country also narrows the shape and
      // family choices.
      crosecs = preselectCrosecs(crosecs, 0, _countryDrop);
      crosecs = preselectCrosecs(crosecs, 1, _shapeDrop);
      crosecs = preselectCrosecs(crosecs, 2, _familyDrop);

      double max_h = default_max_h;
      DA.GetData(1, ref max_h);
      // Only positive limits filter; for example with cm units, maxH 30 becomes 0.3 in base units
      // and keeps sections up to 0.3 high.
      if (max_h > 0) {
        // account for a potential unit conversion if other than meters are used
        max_h = convert.toBase(max_h);
        List<CroSec> filtered = new List<CroSec>(crosecs.Count);
        foreach (CroSec cs in crosecs) {
          if (cs.getHeight() <= max_h) filtered.Add(cs);
        }
        crosecs = filtered;
      }

      double max_b = default_max_b;
      DA.GetData(2, ref max_b);
      if (max_b > 0) {
        max_b = convert.toBase(max_b);
        List<CroSec> filtered = new List<CroSec>(crosecs.Count);
        foreach (CroSec cs in crosecs) {
          // Sections that are not CroSec_Beam have no width here and are dropped whenever a width
          // limit is set.
          CroSec_Beam csBeam = cs as CroSec_Beam;
          if (csBeam != null) {
            if (csBeam.maxWidth() <= max_b) filtered.Add(cs);
          }
        }
        crosecs = filtered;
      }

      // clone cross sections, so individual structures can have beams assigned
      for (int i = 0; i < crosecs.Count; i++) { crosecs[i] = crosecs[i].Clone(); }

      // describes which elements are assigned to the selected cross sections
      List<IGH_Goo> elem_ids = new List<IGH_Goo>();
      DA.GetDataList(3, elem_ids);
      List<string> in_ele_ids;
      // The ids are matched to sections by the longest-list rule described on input 3.
      GHUtils.readElementIDs(elem_ids, out in_ele_ids, true);
      Utils.addElemIDsToCroSecs(crosecs, in_ele_ids);

      GH_FemMaterial in_material = new GH_FemMaterial();
      // The material is set only when one is given; otherwise each section keeps its own.
      if (DA.GetData(4, ref in_material)) {
        foreach (CroSec cs in crosecs)
          cs.setMaterial(in_material.Value);
      }

      List<GH_CrossSection> selCroSecs = new List<GH_CrossSection>();
      foreach (CroSec cs in crosecs)
        selCroSecs.Add(new GH_CrossSection(cs));

      DA.SetDataList(0, selCroSecs);
      return;
    }


    /// <summary>
    /// Filters the input cross sections by the given xtrait and returns the results.
    /// </summary>
    /// <param name="crosecs">Input cross sections to be filtered.</param>
    /// <param name="trait_ind">Trait index.</param>
    /// <param name="_DDList">MenuDropDown object that contains the filtering criteria.</param>
    /// <returns>Filtered cross sections.</returns>
    List<CroSec> preselectCrosecs(List<CroSec> crosecs, int trait_ind, MenuDropDown _DDList) {
      //get list of filter criteria contained in the dropdown list
      Dictionary<string, bool> unique_Traits = new Dictionary<string, bool>();
      // Only the key matters in this dictionary; it keeps lcs free of duplicates while preserving
      // first-seen order.
      bool covered;
      List<string> lcs = new List<string>();
      foreach (CroSec cs in crosecs) {
        string s = cs.trait(trait_ind);
        if (!unique_Traits.TryGetValue(s, out covered)) {
          unique_Traits[s] = true;
          lcs.Add(s);
        }
      }
      //update the dropdown list
      updateDropDownMenu(_DDList, lcs);
      //apply criterion when value is not the 1st "---all---"
      if (_DDList.Value != 0) {
        var filtered = new List<CroSec>(crosecs.Count);
        // The offset of one skips the "---all---" entry at index 0.
        string keyword = lcs[_DDList.Value - 1];
        foreach (CroSec cs in crosecs)
          if (keyword == cs.trait(trait_ind)) filtered.Add(cs);
        return filtered;
      }
      else {
        return crosecs;
      }
    }

    /// <summary>
    /// Provides an Icon for every component that will be visible in the User Interface.
    /// Icons need to be 24x24 pixels.
    /// </summary>
    protected override System.Drawing.Bitmap Icon {
      get {
        return Quadaria.Properties.Resources.CrossSectionRange;
      }
    }
    /// <summary>
    /// Gets the unique ID for this component. Do not change this ID after release.
    /// </summary>
    public override Guid ComponentGuid {
      get { return new Guid("{825D4898-E221-4BC6-8E3B-256E60D3938D}"); }
    }

    /// <summary>
    /// Overwrites the exposure properity. Hides the component.
    /// </summary>
    public override GH_Exposure Exposure {
      get { return GH_Exposure.hidden; }
    }
  }
}

/*
 * Builds a UniformlyDistLoad on beams or trusses from a single load vector.
 * registerEvaluationUnits declares the inputs and calls Setup. Setup creates an orientation menu
 * with three mutually exclusive options and caches its pattern in _load_ori. The menu handler and
 * OnComponentLoaded refresh that cache, and SolveInstance maps it to a LoadOrientation. A menu
 * change also expires the owning component held in component_, so it recomputes.
 */
using System;
using System.Collections.Generic;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Quadaria.CrossSections;
using Quadaria.Elements;
using Quadaria.GHopper.Geometry;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Loads;
using Quadaria.Models;
using Quadaria.Utilities;
using Rhino.Geometry;
using Point3 = Quadaria.Geometry.Point3;
using Vector3 = Quadaria.Geometry.Vector3;
using Line3 = Quadaria.Geometry.Line3;

namespace Quadaria.GHopper.Loads
{
  public class SubComponent_UniformLineLoad : SubComponent
  {
    public SubComponent_UniformLineLoad(GH_SwitcherComponent component)
    {
      // Kept so that the menu handler can expire the owning component's solution.
      component_ = component;
    }

    public override string name()
    {
      return "Uniform Line";
    }

    public override string display_name()
    {
      return "Uniform Line";
    }

    public override void registerEvaluationUnits(EvaluationUnitManager mngr)
    {
      EvaluationUnit unit = new EvaluationUnit(
        this.name(),
        this.display_name(),
        "Creates a uniformly distributed load on a beam or truss.",
        null);
      unit.Icon = Quadaria.Properties.Resources.LineLoad;
      mngr.RegisterUnit(unit);

      // Input plugs

      UnitConversion uc = UnitsConversionFactories.Conv().kN_m();

      // The load vector is the only required input; inputs 1 and 2 are marked optional below.
      unit.RegisterInputParam(new Param_Vector(),
        "Vector", "Vec",
        "Vector of uniformly distributed line load " + uc.unitB,
        GH_ParamAccess.item);

      unit.RegisterInputParam(
        new Param_String(),
        "Beam Identifiers", "BeamIds",
        @"Identifiers of elements to which the line load applies. By default it applies to all beams and trusses.", 
        GH_ParamAccess.list, new GH_String(default_beam_id));
      unit.Inputs[1].Parameter.Optional = true;

      unit.RegisterInputParam(
        new Param_Integer(), "LCase", "LCase",
        "Index of loadcase",
        GH_ParamAccess.item,
        new GH_Integer(default_loadcase));
      unit.Inputs[2].Parameter.Optional = true;

      // Setup creates _load_type_group and _load_ori, which OnComponentLoaded and SolveInstance
      // both dereference.
      Setup(unit);
    }

    public override void SolveInstance(IGH_DataAccess DA, out string msg, out GH_RuntimeMessageLevel level)
    {
      msg = "";
      level = GH_RuntimeMessageLevel.Remark;

      // Starts as null. A failed read returns before load_vec is dereferenced.
      GH_Vector load_vec = null;
      if (!DA.GetData(0, ref load_vec)) return;
      // Converts the line load from kN/m to base units.
      Vector3 q = UnitsConversionFactories.Conv().kN_m().toBase(load_vec.Value.Convert());

      List<string> beam_ids = new List<string>();
      DA.GetDataList(1, beam_ids);

      GH_Integer lcase = new GH_Integer(default_loadcase);
      DA.GetData(2, ref lcase);

      LoadOrientation load_orient;
      // Pattern index 1 means global, index 2 means projected, and anything else means local. For
      // example, the default [true,false,false] yields local.
      if (_load_ori[1])
        load_orient = LoadOrientation.global;
      else if (_load_ori[2])
        load_orient = LoadOrientation.proj;
      else
        load_orient = LoadOrientation.local;

      DA.SetData(0, new GH_Load(new UniformlyDistLoad(beam_ids, q, load_orient, lcase.Value)));
    }

    #region switchability

    public override void OnComponentLoaded()
    {
      // Overwrites Setup's default pattern with the group's actual button state.
      _load_ori = _load_type_group.GetPattern();
    }

    protected void Setup(EvaluationUnit unit)
    {
      // Default pattern with local switched on, matching butOri1 being Active.
      _load_ori = new List<bool>(3);
      for (int i = 0; i < 3; ++i)
        _load_ori.Add(false);
      _load_ori[0] = true;

      MenuPanel panel_ori = new MenuPanel(0, "panel_orient");
      panel_ori.Name = @"Orientation";
      panel_ori.Header = @"Set orientation of load with respect to element or global coordinate system.";

      GH_ExtendableMenu menu_ori = new GH_ExtendableMenu(0, "menu_orient");
      menu_ori.Name = @"Orientation";
      menu_ori.Expand();

      _load_type_group = new MenuRadioButtonGroup(4, "radiogrp_orient");
      _load_type_group.Direction = MenuRadioButtonGroup.LayoutDirection.Vertical;
      _load_type_group.ValueChanged += _group__valueChanged;
      // With MaxActive and MinActive both 1, exactly one orientation is selected at any time.
      _load_type_group.MaxActive = 1;
      _load_type_group.MinActive = 1;

      MenuRadioButton butOri1 = new MenuRadioButton(
        0, "radio_orient_local", "local to element", MenuRadioButton.Alignment.Horizontal);
      butOri1.Name = "Load acts in local coordinate system directions";
      butOri1.Active = true;

      MenuRadioButton butOri2 = new MenuRadioButton(
        1, "radio_orient_global", "global", MenuRadioButton.Alignment.Horizontal);
      butOri2.Name = "Load acts in global coordinate system directions";

      MenuRadioButton butOri3 = new MenuRadioButton(
        2, "radio_orient_globalproj", "global proj.", MenuRadioButton.Alignment.Horizontal);
      butOri3.Name = "globalProjectedLoad";
      butOri3.Desciption = "Load acts in global coordinate system directions on element projected to global coordinate system planes.";

      _load_type_group.AddButton(butOri1);
      _load_type_group.AddButton(butOri2);
      _load_type_group.AddButton(butOri3);

      panel_ori.AddControl(_load_type_group);

      menu_ori.AddControl(panel_ori);

      unit.AddMenu(menu_ori);
    }

    private void _group__valueChanged(object sender, EventArgs e)
    {
      MenuRadioButtonGroup mrg = (MenuRadioButtonGroup)sender;
      // Refreshes the cache before expiring with recompute, so the next solve uses the new
      // orientation.
      _load_ori = mrg.GetPattern();
      component_.ExpireSolution(true);
    }

    #region private fields

    private static int default_loadcase = 0;

    private static string default_beam_id = "";

    protected GH_SwitcherComponent component_;

    /// <summary>
    /// Orientation cache with one flag per button, in the order local, global, projected.
    /// </summary>
    private List<bool> _load_ori;

    private MenuRadioButtonGroup _load_type_group;

    #endregion

    #endregion
  }
}

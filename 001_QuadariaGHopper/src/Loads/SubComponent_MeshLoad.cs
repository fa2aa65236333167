/*
 * Turns a surface load on a Rhino mesh into a MeshLoad that distributes approximately equivalent
 * loads onto model points or elements. One class serves two switcher units. is_constant_ decides
 * whether input 0 is a single vector or one vector per face, and both cases are gathered into one
 * list. Setup builds two menus whose radio-button patterns are cached in loadOrientation_ and
 * loadGeneration_. The value-changed handlers and OnComponentLoaded refresh those caches, and
 * SolveInstance reads them to pick the orientation and the kinds of loads InitUnitLoads generates.
 * A change in either menu expires the owning component so it recomputes.
 */
using System;
using System.Linq;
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
using Point3    = Quadaria.Geometry.Point3;
using Vector3   = Quadaria.Geometry.Vector3;
using Line3     = Quadaria.Geometry.Line3;

namespace Quadaria.GHopper.Loads
{
  public class SubComponent_MeshLoad : SubComponent
  {
    /// <summary>
    /// Set at construction and never changed. It selects the unit names, whether input 0 takes an
    /// item or a list, and how SolveInstance reads that input.
    /// </summary>
    protected bool is_constant_; // constant or variable

    /// <summary>
    /// Owning switcher component, kept so the menu handlers can expire its solution.
    /// </summary>
    protected GH_SwitcherComponent component_;

    public SubComponent_MeshLoad(GH_SwitcherComponent component, bool is_constant)
    {
      is_constant_ = is_constant;
      component_ = component;
    }

    public override string name()
    {
      if (is_constant_)
        return "MeshLoad -Const.";
      else
        return "MeshLoad -Variable";
    }

    public override string display_name()
    {
      if (!is_constant_)
        return "MeshLoad Var";
      else
        return "MeshLoad Const";
    }

    public override void registerEvaluationUnits(EvaluationUnitManager mngr)
    {
      EvaluationUnit unit = new EvaluationUnit(
        this.name(),
        this.display_name(),
        "Creates approximately equivalent loads on points or elements from a surface load on a mesh.",
        null);
      unit.Icon = Quadaria.Properties.Resources.MeshLoad;
      mngr.RegisterUnit(unit);

      UnitConversion uc = UnitsConversionFactories.Conv().kN_m2();

      // Input plugs

      if (is_constant_)
      {
        // Constant mode registers one vector with item access. Variable mode registers a list, and
        // SolveInstance reads input 0 to match.
        unit.RegisterInputParam(new Param_Vector(),
          "Vector", "Vec",
          @"Input surface-load vector " + uc.unitB + @" for a uniformly distributed load.",
          GH_ParamAccess.item);
      }
      else
      {
        unit.RegisterInputParam( new Param_Vector(), 
          "Vectors", "Vecs",
          @"Input surface-load vectors " + uc.unitB + @". One for each mesh-face. " +
           "In case the number of faces is greater than the number of stress vectors the longest list principle applies: " +
           "The last stress vector gets copied as often as necessary to have an equal number of mesh-faces and stresses.",
          GH_ParamAccess.list);
      }

      unit.RegisterInputParam(
        new Param_Mesh(),
        "Mesh", "Mesh",
        @"Input mesh where surface load acts", GH_ParamAccess.item);

      unit.RegisterInputParam(
        new Param_String(),
        "Element Identifiers", "ElemIds",
        @"Identifiers of beams or shells on which to generate loads. By default all elements are included.", 
        GH_ParamAccess.list, new GH_String(default_beamId));
      // Inputs 2 to 4 are optional. The vector at 0 and the mesh at 1 are required.
      unit.Inputs[2].Parameter.Optional = true;

      unit.RegisterInputParam(
        new Param_Point(),
        "AddPos", "AddPos",
        @"List of coordinates of points where to apply approximately equivalent loads " + 
        @"in addition to those defined via element identifiers. By default all nodes of the model are included.", 
        GH_ParamAccess.list);
      unit.Inputs[3].Parameter.Optional = true;

      unit.RegisterInputParam(
        new Param_Integer(), 
        "LCase", "LCase", 
        "Number of loadcase", 
        GH_ParamAccess.item, new GH_Integer(default_loadcase));
      unit.Inputs[4].Parameter.Optional = true;

      // Setup must run during registration, because OnComponentLoaded and SolveInstance
      // dereference the menu groups and pattern lists it creates.
      Setup(unit);
    }

    public override void SolveInstance(IGH_DataAccess DA, out string msg, out GH_RuntimeMessageLevel level)
    {
      msg = "";
      level = GH_RuntimeMessageLevel.Remark;
      UnitConversion uc = UnitsConversionFactories.Conv().kN_m2();

      List<Vector3d> vecs = new List<Vector3d>();
      // Both modes end with a list: constant mode wraps its single vector, so MeshLoadNew receives
      // a list in either case.
      if (is_constant_)
      {
        Vector3d vec = new Vector3d();
        if (!DA.GetData(0, ref vec)) return;
        vecs.Add(vec);
      }
      else if (!DA.GetDataList(0, vecs)) return;

      Mesh mesh = null;
      // A missing mesh ends the solve with no output and no message.
      if (!DA.GetData(1, ref mesh)) return;

      List<string> elem_ids = new List<string>();
      DA.GetDataList(2, elem_ids);
      List<Point3d> points = new List<Point3d>();
      DA.GetDataList(3, points);
      GH_Integer lcase = new GH_Integer(default_loadcase);
      DA.GetData(4, ref lcase);

      // Pattern index 1 means global, index 2 means projected, and anything else means local. For
      // example, [false,false,true] yields proj, and the default [true,false,false] yields local.
      LoadOrientation ori = loadOrientation_[1] ? LoadOrientation.global
        : (loadOrientation_[2] ? LoadOrientation.proj : LoadOrientation.local);
      // Each vector is converted from kN/m² to base units before the load is built.
      MeshLoad load = new MeshLoadNew(vecs.Select(v => uc.toBase(v.Convert())).ToList(), lcase.Value);
      // A new buffer is created for each solve and passed to InitUnitLoads, so entries from an
      // earlier solution are not reused.
      mesh_unit_loads_buffer = new Dictionary<MeshUnitLoad, MeshUnitLoad>();
      // loadGeneration_ is passed as the raw two-entry pattern, in the button order of Setup:
      // point loads first, line loads second.
      load.InitUnitLoads(mesh_unit_loads_buffer, mesh.Convert(), ori, loadGeneration_,
        points.Select(p => p.Convert()).ToList(), elem_ids);
      DA.SetData(0, new GH_Load(load));
    }

    public override void OnComponentLoaded()
    {
      // Copies the groups' current button state into the caches, replacing the defaults written by
      // Setup.
      loadOrientation_ = load_orient_group_.GetPattern();
      loadGeneration_ = load_generate_group_.GetPattern();
    }

    protected void Setup(EvaluationUnit unit)
    {
      // Default orientation pattern with local switched on, matching butOrientLocal being Active.
      loadOrientation_ = new List<bool>(3);
      for (int i = 0; i < 3; ++i)
        loadOrientation_.Add(false);
      loadOrientation_[0] = true;

      // Both generation entries start true, matching both generation buttons being Active.
      loadGeneration_ = new List<bool>(2);
      for (int i = 0; i < 2; ++i)
        loadGeneration_.Add(true);

      MenuPanel panel_ori = new MenuPanel(0, "panel_orientation")
      {
        Name = @"Orientation",
        Header = @"Set orientation of load with respect to mesh or global coordinate system."
      };

      GH_ExtendableMenu menu_ori = new GH_ExtendableMenu(0, "menu_orientation")
      { 
        Name = @"Orientation"
      };
      menu_ori.Expand();

      MenuPanel panel_generate = new MenuPanel(0, "panel_generation")
      { 
        Name = @"Generation",
        Header = @"Set whether to generate point- or line-loads or both."
      };

      GH_ExtendableMenu menu_generate = new GH_ExtendableMenu(1, "menu_generation")
      { 
        Name = @"Generation"
      };
      menu_generate.Expand();

      load_orient_group_ = new MenuRadioButtonGroup(
        4,
        "radiogrp_orientation");
      load_orient_group_.ValueChanged += _load_orient_group__valueChanged;
      load_orient_group_.Direction = MenuRadioButtonGroup.LayoutDirection.Vertical;
      // With MaxActive and MinActive both 1, exactly one orientation is selected at any time.
      load_orient_group_.MaxActive = 1;
      load_orient_group_.MinActive = 1;

      MenuRadioButton butOrientLocal = new MenuRadioButton(
        0,
        "radio_orientlocal", 
        "Local to mesh",
        MenuRadioButton.Alignment.Horizontal)
      {
        Name = @"Load acts in local coordinate system directions",
        Header = @"Load acts in local coordinate system directions.",
        Active = true
      };

      MenuRadioButton butOrientGlobal = new MenuRadioButton(
        1,
        "radio_orientglobal",
        "Global",
        MenuRadioButton.Alignment.Horizontal)
      {
        Name = @"Load acts in global coordinate system directions",
        Header = @"Load acts in global coordinate system directions"
      };

      MenuRadioButton butOrientGlobalProj = new MenuRadioButton(
        2,
        "radio_orientglobalproj",
        "Global proj.",
        MenuRadioButton.Alignment.Horizontal)
      {
        Name = "globalProjectedLoad",
        Desciption = "Load acts in global coordinate system directions on mesh projected to global coordinate system planes.",
        Header = "Load acts in global coordinate system directions on mesh projected to global coordinate system planes."
      };

      load_orient_group_.AddButton(butOrientLocal);
      load_orient_group_.AddButton(butOrientGlobal);
      load_orient_group_.AddButton(butOrientGlobalProj);

      panel_ori.AddControl(load_orient_group_);

      menu_ori.AddControl(panel_ori);
      

      load_generate_group_ = new MenuRadioButtonGroup(3, "radiogrp_generation");
      load_generate_group_.ValueChanged += _load_generate_group__valueChanged;
      // Point and line generation may both be on, but at least one must remain selected.
      load_generate_group_.MaxActive = 2;
      load_generate_group_.MinActive = 1;

      MenuRadioButton butGeneratePointLoads = new MenuRadioButton(0, "radio_generationptloads", "Point loads", MenuRadioButton.Alignment.Horizontal);
      butGeneratePointLoads.Name = "Point loads are generated.";
      butGeneratePointLoads.Header = "Point loads are generated.";
      butGeneratePointLoads.Active = true;

      MenuRadioButton butGenerateLineLoads = new MenuRadioButton(1, "radio_generationlineloads", "Line loads", MenuRadioButton.Alignment.Horizontal);
      butGenerateLineLoads.Name = @"Line loads are generated";
      butGenerateLineLoads.Header = @"Line loads are generated";
      butGenerateLineLoads.Active = true;

      load_generate_group_.AddButton(butGeneratePointLoads);
      load_generate_group_.AddButton(butGenerateLineLoads);

      panel_generate.AddControl(load_generate_group_);

      menu_generate.AddControl(panel_generate);

      unit.AddMenu(menu_ori);
      unit.AddMenu(menu_generate);
    }

    private void _load_orient_group__valueChanged(object sender, EventArgs e)
    {
      MenuRadioButtonGroup mrg = (MenuRadioButtonGroup)sender;
      // Refreshes the cache before expiring with recompute, so the new solve sees the new setting.
      loadOrientation_ = mrg.GetPattern();
      component_.ExpireSolution(true);
    }

    private void _load_generate_group__valueChanged(object sender, EventArgs e)
    {
      MenuRadioButtonGroup mrg = (MenuRadioButtonGroup)sender;
      // Same pattern as the orientation handler, applied to the generation choice.
      loadGeneration_ = mrg.GetPattern();
      component_.ExpireSolution(true);
    }

    /// <summary>
    /// Orientation cache with one flag per button, in the order local, global, projected.
    /// </summary>
    private List<bool> loadOrientation_;

    MenuRadioButtonGroup load_orient_group_;

    /// <summary>
    /// Generation cache with one flag per button, in the order point loads, line loads.
    /// </summary>
    private List<bool> loadGeneration_;

    MenuRadioButtonGroup load_generate_group_;


    /// <summary>
    /// Replaced in every SolveInstance and only held as a field between solves.
    /// </summary>
    Dictionary<MeshUnitLoad, MeshUnitLoad> mesh_unit_loads_buffer;

    static int default_loadcase = 0;
    static string default_beamId = "";
  }
}

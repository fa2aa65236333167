/*
 * Builds a Grasshopper sub-component that turns one surface-load vector acting on a mesh into a
 * MeshLoad, which is handed out wrapped in a GH_Load. registerEvaluationUnits declares five inputs
 * and then calls Setup. Setup builds two radio-button menus, one for load orientation and one for
 * which load kinds to generate, and fills the matching bool-pattern fields. SolveInstance reads
 * the inputs and maps the orientation pattern to a LoadOrientation. It passes that, the generation
 * pattern and the converted geometry to MeshLoad.InitUnitLoads. When a menu value changes, the
 * handlers copy the new pattern into the field and expire the owning component so that
 * SolveInstance runs again.
 */
using System;
using Quadaria.GHopper.Models;
using Quadaria.GHopper.Utilities.UIWidgets;
using System.Collections.Generic;
using Quadaria.Loads;
using Quadaria.Geometry;
using Quadaria.Elements;
using Quadaria.Utilities;
using Quadaria.GHopper.Geometry;

namespace Quadaria.GHopper.Loads.Deprecated
{
  public class SubComponent_MeshLoad_Deprecated_2 : SubComponent
  {
    /// <summary>
    /// Owning switcher component; both menu handlers call ExpireSolution on it so that a changed
    /// selection is recomputed.
    /// </summary>
    protected GH_SwitcherComponent component_;

    public SubComponent_MeshLoad_Deprecated_2 (GH_SwitcherComponent component) => component_ = component;

    /// <summary>
    /// Serves both as the registered default of the LCase input and as the starting value of lcase
    /// in SolveInstance, so the two always agree.
    /// </summary>
    private static int default_loadcase = 0;
    private static string default_beamId = "";

    public override string name () => "Mesh Load";
    public override string display_name () => "Mesh Load";

    public override void registerEvaluationUnits (EvaluationUnitManager mngr)
    {
      // register the eval unit
      EvaluationUnit unit = new EvaluationUnit(
        name(),
        display_name(),
        "Creates approximately equivalent loads on points or elements from a surface load on a mesh." );
      unit.Icon = Properties.Resources.MeshLoad;
      mngr.RegisterUnit(unit);

      // Used here only to append the unit label to the Vector input description; the numeric
      // conversion happens in SolveInstance.
      UnitConversion force_area = UnitsConversionFactories.Conv().kN_m2();

      unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Vector(), "Vector", "Vec",
                              "Input surface-load vector " + force_area.unitB);

      unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Mesh(), "Mesh", "Mesh",
                              "Input mesh where surface load acts");

      unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Point(), "Pos", "Pos",
                              "List of coordinates of points where to apply approximately equivalent loads. By default all nodes of the model are included.",
                              Grasshopper.Kernel.GH_ParamAccess.list);
      // Inputs are addressed by registration order (0 Vector, 1 Mesh, 2 Pos, 3 BeamIds, 4 LCase).
      // Inserting a parameter earlier would shift these indices and the GetData indices in
      // SolveInstance.
      unit.Inputs[2].Parameter.Optional = true;

      unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_String(), "Beam Identifiers", "BeamIds",
        "Identifiers of beams on which to generate approximately equivalent uniformly distributed loads. By default all beams are included.",
        Grasshopper.Kernel.GH_ParamAccess.list, new Grasshopper.Kernel.Types.GH_String(default_beamId));
      unit.Inputs[3].Parameter.Optional = true;

      unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Integer(), "LCase", "LCase",
                              "Number of loadcase", Grasshopper.Kernel.GH_ParamAccess.item, new Grasshopper.Kernel.Types.GH_Integer(default_loadcase));
      unit.Inputs[4].Parameter.Optional = true;

      // Setup has to run here because it creates the radio groups that OnComponentLoaded reads and
      // the pattern lists that SolveInstance indexes.
      Setup( unit );
    }

    public override void SolveInstance (Grasshopper.Kernel.IGH_DataAccess DA, out string msg, out Grasshopper.Kernel.GH_RuntimeMessageLevel level)
    {
      msg = "";
      // No branch below changes msg or level, so a solve always reports an empty Remark.
      level = Grasshopper.Kernel.GH_RuntimeMessageLevel.Remark;
      UnitConversion force_area = UnitsConversionFactories.Conv().kN_m2();

      Rhino.Geometry.Vector3d vec = new Rhino.Geometry.Vector3d();
      // Without a vector the method returns before SetData, so output 0 gets no value for this
      // solution.
      if (!DA.GetData(0, ref vec)) return;

      Rhino.Geometry.Mesh mesh = null;
      if (!DA.GetData(1, ref mesh)) return;
      List<Rhino.Geometry.Point3d> points = new List<Rhino.Geometry.Point3d>();
      // Pos and BeamIds are optional; when nothing is connected, the lists stay empty and are
      // passed to InitUnitLoads unchanged.
      DA.GetDataList(2, points);
      List<string> beam_ids = new List<string>();
      DA.GetDataList(3, beam_ids);
      int lcase = default_loadcase;
      // GetData leaves lcase untouched when it fails, so an unconnected LCase input keeps
      // default_loadcase.
      DA.GetData(4, ref lcase);

      // Index 1 is tested first, then index 2, and anything else falls back to local. Example:
      // pattern [false, true, false] gives global, [false, false, true] gives proj, and [true,
      // false, false] gives local.
      LoadOrientation ori = loadOrientation_[1] ? LoadOrientation.global
        : (loadOrientation_[2] ? LoadOrientation.proj : LoadOrientation.local);
      // The input is taken in kN/m² and converted with toBase before it is stored. It is wrapped
      // as the only element of the list that MeshLoad takes.
      MeshLoad load = new MeshLoad(new List<Vector3> { force_area.toBase(vec.Convert()) }, lcase);
      // A new dictionary is created on each solve, so no unit loads from an earlier solution reach
      // InitUnitLoads.
      mesh_unit_loads_buffer = new Dictionary<MeshUnitLoad, MeshUnitLoad>();
      // loadGeneration_ is passed as the raw pattern, whose index 0 is the point-load button and
      // index 1 the line-load button.
      load.InitUnitLoads(mesh_unit_loads_buffer, mesh.Convert(), ori, loadGeneration_,
                         points.ConvertAll(p => p.Convert()), beam_ids);
      DA.SetData(0, new GH_Load(load));
    }

    /// <summary>
    /// Copies the current radio states into the pattern fields. This relies on Setup having already
    /// created both groups, otherwise the group fields are still null.
    /// </summary>
    public override void OnComponentLoaded ()
    {
      // get state from menus
      loadOrientation_ = load_orient_group_.GetPattern();
      loadGeneration_ = load_generate_group_.GetPattern();
    }

    /// <summary>
    /// Builds the Orientation and Generation menus and seeds the pattern fields so that
    /// SolveInstance can run before any menu event fires.
    /// </summary>
    protected void Setup (EvaluationUnit unit)
    {
      // add menu panel for load orientation
      loadOrientation_ = new List<bool>(3);
      for (int i = 0; i < 3; i++)
        loadOrientation_.Add(false);
      // The starting pattern [true, false, false] mirrors r1 being Active, which SolveInstance
      // maps to LoadOrientation.local.
      loadOrientation_[0] = true;
      MenuPanel orient_panel = new MenuPanel(0,
                                             "panel_orientation");
      orient_panel.Name = "Orientation";
      orient_panel.Header = "Set orientation of load with respect to mesh or global coordinate system.";

      GH_ExtendableMenu orient_menu = new GH_ExtendableMenu(0,
                                                            "menu_orientation");
      orient_menu.Name = "Orientation";
      orient_menu.Expand();

      MenuPanel generate_panel = new MenuPanel(0,
                                               "panel_generation");
      generate_panel.Name = "Generation";
      generate_panel.Header = "Set whether to generate point- or line-loads or both.";

      GH_ExtendableMenu generate_menu = new GH_ExtendableMenu(1,
                                                              "menu_generation");
      generate_menu.Name = "Generation";
      generate_menu.Expand();

      load_orient_group_ = new MenuRadioButtonGroup(4,
                                                    "radiogrp_orientation");
      load_orient_group_.ValueChanged += _load_orient_group__valueChanged;
      load_orient_group_.Direction =
        MenuRadioButtonGroup.LayoutDirection.Vertical;
      // Setting MaxActive and MinActive to 1 makes exactly one orientation active, which the
      // if-chain in SolveInstance expects.
      load_orient_group_.MaxActive = 1;
      load_orient_group_.MinActive = 1;

      // The button indices 0, 1 and 2 are the pattern positions SolveInstance tests: local, global
      // and projected.
      MenuRadioButton r1 = new MenuRadioButton(
                                               0,
                                               "radio_orientlocal",
                                               "Local to mesh",
                                               MenuRadioButton.Alignment.Horizontal);
      r1.Name = "Load acts in local coordinate system directions";
      r1.Header = "Load acts in local coordinate system directions.";
      r1.Active = true;
      MenuRadioButton r2 = new MenuRadioButton(
                                               1,
                                               "radio_orientglobal",
                                               "Global",
                                               MenuRadioButton.Alignment.Horizontal);
      r2.Name = "Load acts in global coordinate system directions";
      r2.Header = "Load acts in global coordinate system directions";

      MenuRadioButton r3 = new MenuRadioButton(
                                               2,
                                               "radio_orientglobalproj",
                                               "Global proj.",
                                               MenuRadioButton.Alignment.Horizontal);
      r3.Name = "globalProjectedLoad";
      r3.Desciption = "Load acts in global coordinate system directions on mesh projected to global coordinate system planes.";
      r3.Header = "Load acts in global coordinate system directions on mesh projected to global coordinate system planes.";

      load_orient_group_.AddButton(r1);
      load_orient_group_.AddButton(r2);
      load_orient_group_.AddButton(r3);

      orient_panel.AddControl(load_orient_group_);
      orient_menu.AddControl(orient_panel);

      loadGeneration_ = new List<bool>(2);
      for (int i = 0; i < 2; i++)
        loadGeneration_.Add(true);

      load_generate_group_ = new MenuRadioButtonGroup(3,
                                                      "radiogrp_generation");
      load_generate_group_.ValueChanged += _load_generate_group__valueChanged;
      // Between one and two buttons may be active, so at least one load kind is always selected.
      load_generate_group_.MaxActive = 2;
      load_generate_group_.MinActive = 1;

      MenuRadioButton r4 = new MenuRadioButton(
                                               0,
                                               "radio_generationptloads",
                                               "Point loads",
                                               MenuRadioButton.Alignment.Horizontal);
      r4.Name = "Point loads are generated.";
      r4.Header = "Point loads are generated.";
      r4.Active = true;

      MenuRadioButton r5 = new MenuRadioButton(
                                               1,
                                               "radio_generationlineloads",
                                               "Line loads",
                                               MenuRadioButton.Alignment.Horizontal);
      r5.Name = "Line loads are generated";
      r5.Header = "Line loads are generated";
      r5.Active = true;
      load_generate_group_.AddButton(r4);
      load_generate_group_.AddButton(r5);

      generate_panel.AddControl(load_generate_group_);
      generate_menu.AddControl(generate_panel);

      unit.AddMenu(orient_menu);
      unit.AddMenu(generate_menu);
    }

    /// <summary>
    /// The sender is the orientation group. Its new pattern replaces the field before the expiry,
    /// so the recompute sees the new choice.
    /// </summary>
    private void _load_orient_group__valueChanged (object sender, EventArgs e)
    {
      MenuRadioButtonGroup g = (MenuRadioButtonGroup)sender;
      loadOrientation_ = g.GetPattern();
      component_.ExpireSolution(true);
    }

    /// <summary>
    /// Same flow as the orientation handler, for the point/line generation pattern.
    /// </summary>
    private void _load_generate_group__valueChanged (object sender, EventArgs e)
    {
      MenuRadioButtonGroup g = (MenuRadioButtonGroup)sender;
      loadGeneration_ = g.GetPattern();
      component_.ExpireSolution(true);
    }

    // state
    private List<bool> loadOrientation_;
    private MenuRadioButtonGroup load_orient_group_;
    private List<bool> loadGeneration_;
    private MenuRadioButtonGroup load_generate_group_;
    /// <summary>
    /// Reassigned at the start of each SolveInstance and filled by InitUnitLoads.
    /// </summary>
    private Dictionary<MeshUnitLoad,
                       MeshUnitLoad> mesh_unit_loads_buffer;
  }
}

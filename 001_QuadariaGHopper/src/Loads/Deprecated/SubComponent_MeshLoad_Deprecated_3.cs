/*
 * Builds a Grasshopper sub-component that turns surface-load vectors on a mesh into a MeshLoad,
 * which is handed out wrapped in a GH_Load. The is_constant_ flag, fixed at construction, decides
 * whether input 0 takes a single vector or a list of vectors. The same flag decides how
 * SolveInstance reads that input. Setup builds an orientation menu and a point/line generation
 * menu and seeds the matching bool-pattern fields. Menu handlers keep those fields in sync and
 * expire the owning component, so that SolveInstance maps the current patterns to arguments for
 * MeshLoad.InitUnitLoads.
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
  public class SubComponent_MeshLoad_Deprecated_3 : SubComponent
  {
    /// <summary>
    /// Set once in the constructor; registerEvaluationUnits and SolveInstance must branch on it the
    /// same way, or input 0 would be read with the wrong access type.
    /// </summary>
    protected bool is_constant_;
    /// <summary>
    /// Owning switcher component, used by the menu handlers to trigger a recompute.
    /// </summary>
    protected GH_SwitcherComponent component_;

    public SubComponent_MeshLoad_Deprecated_3 (GH_SwitcherComponent component, bool is_constant)
    {
      is_constant_ = is_constant;
      component_ = component;
    }

    /// <summary>
    /// Serves both as the registered default of the LCase input and as the starting value of lcase
    /// in SolveInstance.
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

      UnitConversion force_area = UnitsConversionFactories.Conv().kN_m2();

      // In constant mode input 0 is registered with the default item access. In variable mode it
      // uses list access, and SolveInstance reads it with GetData or GetDataList to match.
      if (is_constant_)
      {
        unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Vector(), "Vector", "Vec",
                                "Input surface-load vector " + force_area.unitB +
                                " for a uniformly distributed load.");
      }
      else
      {
        unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Vector(), "Vectors", "Vecs",
                                "Input surface-load vectors " + force_area.unitB +
                                ". One for each mesh-face. In case the number of faces is greater than the number of stress vectors the longest list principle applies: The last stress vector gets copied as often as necessary to have an equal number of mesh-faces and stresses.",
                                Grasshopper.Kernel.GH_ParamAccess.list);
      }

      unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Mesh(), "Mesh", "Mesh",
       "Input mesh where surface load acts");

      unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Point(), "Pos", "Pos",
                              "List of coordinates of points where to apply approximately equivalent loads. By default all nodes of the model are included.",
                              Grasshopper.Kernel.GH_ParamAccess.list);
      // Inputs are addressed by registration order (0 vectors, 1 Mesh, 2 Pos, 3 BeamIds, 4 LCase).
      // Both branches above register exactly one parameter, so these indices hold in either mode.
      unit.Inputs[2].Parameter.Optional = true;

      unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_String(), "Beam Identifiers", "BeamIds",
        "Identifiers of beams on which to generate approximately equivalent uniformly distributed loads. By default all beams are included.",
        Grasshopper.Kernel.GH_ParamAccess.list, new Grasshopper.Kernel.Types.GH_String(default_beamId));
      unit.Inputs[3].Parameter.Optional = true;

      unit.RegisterInputParam(new Grasshopper.Kernel.Parameters.Param_Integer(), "LCase", "LCase",
                              "Number of loadcase", Grasshopper.Kernel.GH_ParamAccess.item, new Grasshopper.Kernel.Types.GH_Integer(default_loadcase));
      unit.Inputs[4].Parameter.Optional = true;

      // Setup must run here because it creates the radio groups read by OnComponentLoaded and the
      // pattern lists indexed in SolveInstance.
      Setup( unit );
    }

    public override void SolveInstance (Grasshopper.Kernel.IGH_DataAccess DA, out string msg, out Grasshopper.Kernel.GH_RuntimeMessageLevel level)
    {
      msg = "";
      // No later branch changes msg or level, so each solve reports an empty Remark.
      level = Grasshopper.Kernel.GH_RuntimeMessageLevel.Remark;
      UnitConversion force_area = UnitsConversionFactories.Conv().kN_m2();

      List<Rhino.Geometry.Vector3d> vecs = new List<Rhino.Geometry.Vector3d>();
      // Both modes end with a list. Constant mode wraps its one vector as the only element, so the
      // MeshLoad construction below does not branch.
      if (is_constant_)
      {
        Rhino.Geometry.Vector3d vec = new Rhino.Geometry.Vector3d();
        // A missing vector or an empty vector list returns before SetData, leaving output 0
        // without a value.
        if (!DA.GetData(0, ref vec)) return;
        vecs.Add(vec);
      }
      else if (!DA.GetDataList(0, vecs)) return;

      Rhino.Geometry.Mesh mesh = null;
      if (!DA.GetData(1, ref mesh)) return;
      List<Rhino.Geometry.Point3d> points = new List<Rhino.Geometry.Point3d>();
      // Optional Pos and BeamIds lists stay empty when nothing is connected and are passed on as
      // they are.
      DA.GetDataList(2, points);
      List<string> beam_ids = new List<string>();
      DA.GetDataList(3, beam_ids);
      int lcase = default_loadcase;
      // A failed GetData leaves lcase unchanged, so an unconnected input keeps default_loadcase.
      DA.GetData(4, ref lcase);

      // Index 1 wins first, then index 2, and otherwise the result is local. Example: [false,
      // true, false] gives global, [false, false, true] gives proj, and [true, false, false] gives
      // local.
      LoadOrientation ori = loadOrientation_[1] ? LoadOrientation.global
        : (loadOrientation_[2] ? LoadOrientation.proj : LoadOrientation.local);
      // Each vector is converted from kN/m² to base units with toBase, keeping list order.
      // Example: three input vectors give three converted vectors in the same order.
      MeshLoad load = new MeshLoad(vecs.ConvertAll(v => force_area.toBase(v.Convert())), lcase);
      // A fresh dictionary on every solve keeps unit loads from a previous solution out of
      // InitUnitLoads.
      mesh_unit_loads_buffer = new Dictionary<MeshUnitLoad, MeshUnitLoad>();
      // loadGeneration_ goes in as the raw pattern: index 0 is point loads and index 1 is line
      // loads.
      load.InitUnitLoads(mesh_unit_loads_buffer, mesh.Convert(), ori, loadGeneration_,
                         points.ConvertAll(p => p.Convert()), beam_ids);
      DA.SetData(0, new GH_Load(load));
    }

    /// <summary>
    /// Copies the radio states into the pattern fields; this needs the groups created by Setup,
    /// otherwise they are null.
    /// </summary>
    public override void OnComponentLoaded ()
    {
      // get state from menus
      loadOrientation_ = load_orient_group_.GetPattern();
      loadGeneration_ = load_generate_group_.GetPattern();
    }

    /// <summary>
    /// Builds both menus and seeds the pattern fields so that SolveInstance works before any menu
    /// event.
    /// </summary>
    protected void Setup (EvaluationUnit unit)
    {
      // add menu panel for load orientation
      loadOrientation_ = new List<bool>(3);
      for (int i = 0; i < 3; i++)
        loadOrientation_.Add(false);
      // The starting pattern [true, false, false] matches r1 being Active, which means local
      // orientation.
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
      // MaxActive and MinActive of 1 keep exactly one orientation selected for the if-chain in
      // SolveInstance.
      load_orient_group_.MaxActive = 1;
      load_orient_group_.MinActive = 1;

      // The button indices 0, 1 and 2 must stay aligned with the pattern positions SolveInstance
      // tests: local, global and projected.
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
      // One or two buttons may be active, so at least one of point or line loads is always
      // requested.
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
    /// The sender is the orientation group. Its pattern replaces the field before the expiry, so
    /// the recompute uses it.
    /// </summary>
    private void _load_orient_group__valueChanged (object sender, EventArgs e)
    {
      MenuRadioButtonGroup g = (MenuRadioButtonGroup)sender;
      loadOrientation_ = g.GetPattern();
      component_.ExpireSolution(true);
    }

    /// <summary>
    /// Same flow for the generation group: store the new pattern, then expire the component.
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

/*
 * Retired mesh-load component that keeps its five inputs, the Load output and two option menus so
 * older definitions still open. SolveInstance only posts an error and sets no output. Setup builds
 * an orientation menu with three mutually exclusive choices, and a generation menu where point
 * loads, line loads or both may be active. Each menu's radio group reports changes to its own
 * handler, which stores the group's flag pattern in the matching field and expires the solution.
 * After loading, only the orientation pattern is read back from its group.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Grasshopper.Kernel;
using Quadaria.GHopper.Loads;
using Quadaria.Loads;
using Quadaria.GHopper.Utilities;
using Quadaria.Utilities;
using Quadaria.Elements;
using Quadaria.GHopper.Utilities.UIWidgets;
using Rhino.Geometry;
using GH_IO.Serialization;
using Quadaria.Algorithms;

namespace Quadaria.GHopper.Loads.Deprecated
{
  public class Component_MeshLoad_1_OBSOLETE: GH_ExtendableComponent
  {
    /// <summary>
    /// Flags for local, global and global projected orientation, in button order. Setup sets only
    /// the first.
    /// </summary>
    private List<Boolean> loadOrientation;
    /// <summary>
    /// Flags for point loads and line loads, in button order. Setup sets both, matching the two
    /// buttons that start active.
    /// </summary>
    private List<Boolean> loadGeneration;

    MenuRadioButtonGroup _load_orient_group;
    MenuRadioButtonGroup _load_generate_group;

    public Component_MeshLoad_1_OBSOLETE()
      : base("Mesh-Load (Quadaria3D)", "MLoad",
          "Creates approximately equivalent loads on points or elements from a " +
          "surface load on a mesh. In case the user provides a value for the maximum section length (SecL) [m] constant line loads on beams will be generated. " +
          "Load collocation points along the beam axes have a mutual distance of less than SecL.",
          CategoryName.name(), SubCategoryName.load())
    {}

    protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
    {
      pManager.AddVectorParameter("Vector", "Vec", "Input point-load vector [kN/m2]",
        GH_ParamAccess.item);
      pManager.AddMeshParameter("Mesh", "Mesh", "Input mesh where surface load acts",
        GH_ParamAccess.item);
      pManager.AddPointParameter("Pos", "Pos", "Input coordinates of points " +
        "where to apply approximately equivalent loads.", GH_ParamAccess.list);
      // Each Optional call follows its own parameter's registration, so the index is the number of
      // inputs added so far minus one: index 2 is Pos.
      Params.Input[2].Optional = true;

      pManager.AddTextParameter("Beam Identifier", "BeamId",
        "Identifier of beams on which to generate approximately equivalent "+
        "uniformly distributed loads.", GH_ParamAccess.item);
      // Index 3 is BeamId. No default value is given, so marking it optional lets the input stay
      // unconnected.
      Params.Input[3].Optional = true;

      pManager.AddIntegerParameter("LCase", "LCase",
        "Input number of loadcase",
        GH_ParamAccess.item, default_loadcase);
      // Index 4 is LCase. Its default of 0 from the static default_loadcase applies when nothing
      // is connected.
      Params.Input[4].Optional = true;
    }

    protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
    {
      pManager.RegisterParam(new Param_Load(), "MeshLoad", "MLoad", "Output mesh-loads");
    }

    protected override void Setup(GH_ExtendableComponentAttributes unit )
    {
      loadOrientation = new List<Boolean> (3);
      for (int i = 0; i < 3; ++i )
        loadOrientation.Add(false);
      loadOrientation[0] = true;

      loadGeneration = new List<Boolean>(2);
      for (int i = 0; i < 2; ++i )
        loadGeneration.Add(true);

      MenuPanel panel_orientation = new MenuPanel(0, "panel_orientation");
      panel_orientation.Name = "Orientation";
      panel_orientation.Header = 
        "Set orientation of load with respect to mesh or global coordinate system.";

      GH_ExtendableMenu menu_orientation = new GH_ExtendableMenu(0, "menu_orientation");
      menu_orientation.Name = "Orientation";
      menu_orientation.Expand();

      MenuPanel panel_generation = new MenuPanel(0, "panel_generation");
      panel_generation.Name = "Generation";
      panel_generation.Header = "Set whether to generate point- or line-loads or both.";

      // Menu ids 0 and 1 separate the orientation and generation menus, while both panels reuse id
      // 0 inside their own menu.
      GH_ExtendableMenu menu_generation = new GH_ExtendableMenu(1, "menu_generation");
      menu_generation.Name = "Generation";
      menu_generation.Expand();



      _load_orient_group = new MenuRadioButtonGroup(1, "radiogrp_orient_load");
      _load_orient_group.ValueChanged += new ValueChangeEventHandler(_load_orient_group__valueChanged);
      _load_orient_group.Direction = MenuRadioButtonGroup.LayoutDirection.Vertical;
      // With MaxActive and MinActive both 1, orientation is limited to exactly one active button.
      _load_orient_group.MaxActive = 1;
      _load_orient_group.MinActive = 1;

      MenuRadioButton radio_orient_local = new MenuRadioButton(0, "radio_orient_local", "Local to mesh", 
        MenuRadioButton.Alignment.Horizontal);
      radio_orient_local.Name = "Load acts in local coordinate system directions";
      radio_orient_local.Header = "Load acts in local coordinate system directions.";
      radio_orient_local.Active = true;

      MenuRadioButton radio_orient_global = new MenuRadioButton(1, "radio_orient_global", "Global",
        MenuRadioButton.Alignment.Horizontal);
      radio_orient_global.Name = "Load acts in global coordinate system directions";
      radio_orient_global.Header = "Load acts in global coordinate system directions";

      MenuRadioButton radio_orient_globalproj = new MenuRadioButton(2, "radio_orient_globalproj", "Global proj.",
        MenuRadioButton.Alignment.Horizontal);
      radio_orient_globalproj.Name = "globalProjectedLoad";
      radio_orient_globalproj.Desciption =
        "Load acts in global coordinate system directions on mesh projected to global coordinate system planes.";
      radio_orient_globalproj.Header =
        "Load acts in global coordinate system directions on mesh projected to global coordinate system planes.";

      _load_orient_group.AddButton(radio_orient_local);
      _load_orient_group.AddButton(radio_orient_global);
      _load_orient_group.AddButton(radio_orient_globalproj);

      panel_orientation.AddControl(_load_orient_group);
      menu_orientation.AddControl(panel_orientation);



      _load_generate_group = new MenuRadioButtonGroup(1, "radiogrp_generation");
      _load_generate_group.ValueChanged += new ValueChangeEventHandler(_load_generate_group__valueChanged);
      // At most two and at least one button may be active, so either kind of load alone or both,
      // but not neither.
      _load_generate_group.MaxActive = 2;
      _load_generate_group.MinActive = 1;

      MenuRadioButton radio_gen_point = new MenuRadioButton(0, "radio_gen_point",
        "Point loads", MenuRadioButton.Alignment.Horizontal);
      radio_gen_point.Name = "Point loads are generated.";
      radio_gen_point.Header = "Point loads are generated.";
      // Both generation buttons start active, matching the two true flags in loadGeneration.
      radio_gen_point.Active = true;

      MenuRadioButton radio_gen_line = new MenuRadioButton(1, "radio_gen_line",
        "Line loads", MenuRadioButton.Alignment.Horizontal);
      radio_gen_line.Name = "Line loads are generated";
      radio_gen_line.Header = "Line loads are generated";
      radio_gen_line.Active = true;

      _load_generate_group.AddButton(radio_gen_point);
      _load_generate_group.AddButton(radio_gen_line);

      panel_generation.AddControl(_load_generate_group);
      menu_generation.AddControl(panel_generation);



      // Orientation is added before generation, in line with their menu ids 0 and 1.
      unit.AddMenu(menu_orientation);
      unit.AddMenu(menu_generation);
    }

    /// <summary>
    /// Replaces the orientation flags with the group's current pattern and expires the solution so
    /// Grasshopper computes again.
    /// </summary>
    private void _load_orient_group__valueChanged(object sender, EventArgs e)
    {
      MenuRadioButtonGroup group = (MenuRadioButtonGroup)sender;
      loadOrientation = group.GetPattern();
      ExpireSolution(true);
    }

    /// <summary>
    /// Works like the orientation handler but for the generation flags, whose pattern can hold one
    /// or two true entries.
    /// </summary>
    private void _load_generate_group__valueChanged(object sender, EventArgs e)
    {
      MenuRadioButtonGroup group = (MenuRadioButtonGroup)sender;
      loadGeneration = group.GetPattern();
      ExpireSolution(true);
    }

    protected override void OnComponentLoaded()
    {
      base.OnComponentLoaded();
      // Only the orientation flags are read again here. loadGeneration keeps whatever Setup or the
      // generation handler last stored.
      loadOrientation = _load_orient_group.GetPattern();
    }


    protected override void SolveInstance(IGH_DataAccess DA)
    {
      // Nothing is written to the output, so any connected component gets no loads.
      AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "For this component a newer version is available. Please use that. " +
        "What you see is a dummy-component that does not produce any output.");
    }

    public override Guid ComponentGuid
    {
      // Fixed id that saved documents use to find this component type.
      get { return new Guid("{5EB0CD33-6284-4020-95BB-DDD74F33DADA}"); }
    }

    public override GH_Exposure Exposure
    {
      get { return GH_Exposure.hidden; }
    }

    protected override System.Drawing.Bitmap Internal_Icon_24x24
    {
      get { return Properties.Resources.MeshLoad; }
    }
    private static int default_loadcase = 0;
  }
}

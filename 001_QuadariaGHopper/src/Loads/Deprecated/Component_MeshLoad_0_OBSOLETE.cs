/*
 * Retired mesh-load component that is kept so older definitions still open. It registers the same
 * inputs, the Load output and an orientation menu, but SolveInstance only posts an error and sets
 * no output. The orientation choice is held as a three-flag pattern. Setup builds it, the radio
 * group's handler replaces it whenever the user changes it, and it is read again after the
 * component is loaded.
 */
using System;
using System.Collections.Generic;

using Grasshopper.Kernel;
using Quadaria.Loads;
using Quadaria.GHopper.Utilities;
using Quadaria.Utilities;
using Quadaria.Elements;
using Quadaria.GHopper.Utilities.UIWidgets;

namespace Quadaria.GHopper.Loads.Deprecated
{
  public class Component_MeshLoad_0_OBSOLETE: GH_ExtendableComponent
  {
    /// <summary>
    /// One flag per orientation button, in button order: local, global, global projected. Setup
    /// starts it with only the first flag set.
    /// </summary>
    private List<Boolean> loadType;

    MenuRadioButtonGroup _load_type_group;

    public Component_MeshLoad_0_OBSOLETE()
      : base("Mesh-Load deprecated! (Quadaria3D)", "MLoad",
          "Creates approximately equivalent point loads from a surface load on a mesh.",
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
      // The default comes from the static default_loadcase, which is initialised before any
      // instance exists, so an unconnected LCase input reads 0.
      pManager.AddIntegerParameter("LCase", "LCase",
        "Input number of loadcase",
        GH_ParamAccess.item, default_loadcase);

      // Index 3 is LCase, the fourth parameter added above. Marking it optional lets the component
      // run on its default alone.
      Params.Input[3].Optional = true;
    }

    protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
    {
      pManager.RegisterParam(new Param_Load(), "MeshLoad", "MLoad", "Output mesh-loads");
    }

    protected override void Setup(GH_ExtendableComponentAttributes unit )
    {
      loadType = new List<Boolean> (3);
      for (int i = 0; i < 3; ++i )
        loadType.Add(false);
      loadType[0] = true;

      MenuPanel panel_orientation = new MenuPanel(0, "panel_orientation");
      panel_orientation.Name = "Orientation";
      panel_orientation.Header = 
        "Set orientation of load with respect to mesh or global coordinate system.";

      GH_ExtendableMenu menu_orientation = new GH_ExtendableMenu(0, "menu_orientation");
      menu_orientation.Name = "Orientation";
      menu_orientation.Expand();

      // With MaxActive and MinActive both 1, the group is limited to exactly one active button.
      _load_type_group = new MenuRadioButtonGroup(1, "radiogrp_orientation");
      _load_type_group.ValueChanged += new ValueChangeEventHandler(_group__valueChanged);
      _load_type_group.Direction = MenuRadioButtonGroup.LayoutDirection.Vertical;
      _load_type_group.MaxActive = 1;
      _load_type_group.MinActive = 1;

      MenuRadioButton radio_orientlocal = new MenuRadioButton(0, "radio_orientlocal", "Local to mesh", 
        MenuRadioButton.Alignment.Horizontal);
      radio_orientlocal.Name = "Load acts in local coordinate system directions";
      radio_orientlocal.Header = "Load acts in local coordinate system directions.";
      // Starting with the local button active matches the initial flag pattern set above.
      radio_orientlocal.Active = true;

      MenuRadioButton radio_orientglobal = new MenuRadioButton(1, "radio_orientglobal", "Global",
        MenuRadioButton.Alignment.Horizontal);
      radio_orientglobal.Name = "Load acts in global coordinate system directions";
      radio_orientglobal.Header = "Load acts in global coordinate system directions";

      MenuRadioButton radio_orientglobalproj = new MenuRadioButton(2, "radio_orientglobalproj", "Global proj.",
        MenuRadioButton.Alignment.Horizontal);
      radio_orientglobalproj.Name = "globalProjectedLoad";
      radio_orientglobalproj.Desciption =
        "Load acts in global coordinate system directions on mesh projected to global coordinate system planes.";
      radio_orientglobalproj.Header =
        "Load acts in global coordinate system directions on mesh projected to global coordinate system planes.";

      // Buttons are added by index 0, 1 and 2, the same order that the flags in loadType use.
      _load_type_group.AddButton(radio_orientlocal);
      _load_type_group.AddButton(radio_orientglobal);
      _load_type_group.AddButton(radio_orientglobalproj);

      panel_orientation.AddControl(_load_type_group);
      menu_orientation.AddControl(panel_orientation);
      unit.AddMenu(menu_orientation);
    }

    /// <summary>
    /// Runs on every change of the orientation group. It stores the group's new pattern and expires
    /// the solution so Grasshopper solves the component again.
    /// </summary>
    private void _group__valueChanged(object sender, EventArgs e)
    {
      MenuRadioButtonGroup group = (MenuRadioButtonGroup)sender;
      loadType = group.GetPattern();
      ExpireSolution(true);
    }

    protected override void OnComponentLoaded()
    {
      base.OnComponentLoaded();
      // Reading the pattern again after the base load makes loadType match the group's buttons
      // instead of the defaults written in Setup.
      loadType = _load_type_group.GetPattern();
    }


    protected override void SolveInstance(IGH_DataAccess DA)
    {
      // No data is set on the output, so downstream components receive nothing from this
      // component.
      AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "For this component a newer version is available. Please use that. " +
        "What you see is a dummy-component that does not produce any output.");
    }

    public override Guid ComponentGuid
    {
      // A fixed id lets saved documents find this component type when they are opened.
      get { return new Guid("{78F03C2C-BAAE-4676-95FC-52A04BF75253}"); }
    }

    /// <summary>
    /// Human readable place in the Quadaria ribbon interface
    /// </summary>
    public override GH_Exposure Exposure
    {
      get { return GH_Exposure.hidden; }
    }

        /// <summary>
    /// Makes an instance of the icon used for the menu
    /// </summary>
    protected override System.Drawing.Bitmap Internal_Icon_24x24
    {
      get { return Properties.Resources.MeshLoad; }
    }

    private static int default_loadcase = 0;
  }
}

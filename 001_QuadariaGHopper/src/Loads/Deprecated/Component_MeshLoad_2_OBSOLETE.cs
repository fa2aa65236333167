/*
 * Retired mesh-load component that is kept so older definitions still open. It registers five
 * inputs, the Load output and an orientation menu, but SolveInstance only posts an error and sets
 * no output. The orientation choice is kept as three flags. Setup builds them, the radio group's
 * pattern replaces them on each change, and they are read back from the group after loading. Input
 * descriptions and defaults come from a unit-conversion object and two static fields.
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
using GH_IO.Serialization;
using Quadaria.Algorithms;
using Quadaria.Supports;

namespace Quadaria.GHopper.Loads.Deprecated
{
  public class Component_MeshLoad_2_OBSOLETE : GH_ExtendableComponent
  {
    /// <summary>
    /// Local, global and global projected orientation flags, in button order. Setup sets only the
    /// first.
    /// </summary>
    private List<Boolean> loadOrientation_;
    private MenuRadioButtonGroup load_orient_group_;

    public Component_MeshLoad_2_OBSOLETE()
      : base("Mesh-Load (Quadaria3D)", "MLoad",
          "Creates approximately equivalent loads on points or elements from a "+
          "surface load on a mesh.",
          CategoryName.name(), SubCategoryName.load())
    {
    }

    protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
    {
      // The unit label at the end of the vector description is read from this conversion object
      // rather than written into the text.
      UnitConversion conv = UnitsConversionFactories.Conv().kN_m2();
      pManager.AddVectorParameter("Vector", "Vec", 
        "Input point-load vector "+conv.unitB,
        GH_ParamAccess.item);
      pManager.AddMeshParameter("Mesh", "Mesh", 
        "Input mesh where surface load acts",
        GH_ParamAccess.item);
      pManager.AddPointParameter("Pos", "Pos", 
        "List of coordinates of points where to apply approximately equivalent loads.", 
        GH_ParamAccess.list);
      Params.Input[2].Optional = true;

      // BeamIds takes a list and falls back to the static default_beamId when unconnected. Static
      // fields are initialised before any instance exists, so the default is ready here.
      pManager.AddTextParameter("Beam Identifiers", "BeamIds",
        "Identifiers of beams on which to generate approximately equivalent " +
        "uniformly distributed loads. By default all beams are included.", GH_ParamAccess.list, default_beamId);
      Params.Input[3].Optional = true;

      pManager.AddIntegerParameter("LCase", "LCase",
        "Number of loadcase",
        GH_ParamAccess.item, default_loadcase);
      // Each Optional call follows its own registration, so indices 2, 3 and 4 are Pos, BeamIds
      // and LCase.
      Params.Input[4].Optional = true;
    }

    protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
    {
      pManager.RegisterParam(new Param_Load(), "MeshLoad", "MLoad", "Mesh-loads");
    }

    /// <summary>
    /// Builds the orientation menu on the given unit and keeps its radio group in
    /// load_orient_group_, which OnComponentLoaded reads from.
    /// </summary>
    protected void Setup( EvaluationUnit unit )
    {
      loadOrientation_ = new List<Boolean> (3);
      for (int i = 0; i < 3; ++i )
        loadOrientation_.Add(false);
      loadOrientation_[0] = true;

      MenuPanel panel_orientation = new MenuPanel(0, "panel_orientation");
      panel_orientation.Name = "Orientation";
      panel_orientation.Header = 
        "Set orientation of load with respect to mesh or global coordinate system.";

      GH_ExtendableMenu menu_orientation = new GH_ExtendableMenu(0, "menu_orientation");
      menu_orientation.Name = "Orientation";
      menu_orientation.Expand();

      load_orient_group_ = new MenuRadioButtonGroup(1, "radiogrp_orientation");
      load_orient_group_.ValueChanged += new ValueChangeEventHandler(_load_orient_group__valueChanged);
      load_orient_group_.Direction = MenuRadioButtonGroup.LayoutDirection.Vertical;
      // With MaxActive and MinActive both 1, the group is limited to exactly one active button.
      load_orient_group_.MaxActive = 1;
      load_orient_group_.MinActive = 1;

      MenuRadioButton radio_orientlocal = new MenuRadioButton(0, "radio_orientlocal", "Local to mesh", 
        MenuRadioButton.Alignment.Horizontal);
      radio_orientlocal.Name = "Load acts in local coordinate system directions";
      radio_orientlocal.Header = "Load acts in local coordinate system directions.";
      // Local starts active, matching the first flag set above.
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

      load_orient_group_.AddButton(radio_orientlocal);
      load_orient_group_.AddButton(radio_orientglobal);
      load_orient_group_.AddButton(radio_orientglobalproj);

      panel_orientation.AddControl(load_orient_group_);
      menu_orientation.AddControl(panel_orientation);
      unit.AddMenu(menu_orientation);
    }

    /// <summary>
    /// Stores the group's new pattern and expires the solution so Grasshopper computes again.
    /// </summary>
    private void _load_orient_group__valueChanged(object sender, EventArgs e)
    {
      MenuRadioButtonGroup group = (MenuRadioButtonGroup)sender;
      loadOrientation_ = group.GetPattern();
      ExpireSolution(true);
    }

    protected override void OnComponentLoaded()
    {
      base.OnComponentLoaded();
      // Brings the flags in line with the group's buttons rather than the defaults written in
      // Setup.
      loadOrientation_ = load_orient_group_.GetPattern();
    }


    protected override void SolveInstance(IGH_DataAccess DA)
    {
      // Only a message is added, and the output receives no data.
      AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "For this component a newer version is available. Please use that. " +
        "Note that the new MeshLoad-component uses all nodes of the model by default! " +
        "What you see is a dummy-component that does not produce any output.");
    }

    public override Guid ComponentGuid
    {
      // Fixed id that saved documents use to find this component type.
      get { return new Guid("{A3951AA4-A347-4E62-9A07-ED6A4C05591A}"); }
    }

    public override GH_Exposure Exposure
    {
      get { return GH_Exposure.hidden; }
    }

    protected override System.Drawing.Bitmap Icon
    {
       get { return Properties.Resources.MeshLoad; }
    }

   
    private static int default_loadcase = 0;
    /// <summary>
    /// Default for the BeamIds input, read when that input is registered.
    /// </summary>
    private static string default_beamId = "";
  }
}

/*
 * Takes a model, works on a clone of it, and attaches beam display settings chosen in two
 * expandable menus: section forces and render settings. It then outputs the model, the rendered
 * beam meshes, the section-force curves, and legend colors and tags. Each widget's ValueChanged
 * handler writes into displayProperties and then calls setModelProps to expire the solution.
 * SolveInstance first calls OnComponentLoaded, which copies every widget state into
 * displayProperties again, so the settings used always match the widgets, even right after
 * loading. The bounding box of the last solved model is kept so ClippingBox can cover the drawn
 * beams.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Quadaria.Models;
using Quadaria.GHopper.Geometry;

using Quadaria.Geometry;
using Quadaria.GHopper.Utilities;
using Quadaria.Utilities;
using UIWidgets = Quadaria.GHopper.Utilities.UIWidgets;

namespace Quadaria.GHopper.Models
{
  /// <summary>
  /// Represents a visualization component for beams.
  /// </summary>
  public class Component_BeamView : UIWidgets.GH_ExtendableComponent
  {
    /// <summary>
    /// UI elements.
    /// </summary>
    UIWidgets.MenuCheckBox _displayNumbersCheck;
    UIWidgets.MenuCheckBox _fillCSFCheck;
    UIWidgets.MenuSlider _CroSecItemsScaleSlider;
    /// <summary>
    /// The force checkboxes map onto displayCroSecForces by index: Nx 0, Vy 1, Vz 2, Mx 3, My 4, Mz
    /// 5, as the handlers and OnComponentLoaded use them.
    /// </summary>
    UIWidgets.MenuCheckBox _MxCheck;
    UIWidgets.MenuCheckBox _MyCheck;
    UIWidgets.MenuCheckBox _MzCheck;
    UIWidgets.MenuCheckBox _NxCheck;
    UIWidgets.MenuCheckBox _VyCheck;
    UIWidgets.MenuCheckBox _VzCheck;

    /// <summary>
    /// Radio buttons of one render group; the group's pattern decides which of them is active.
    /// </summary>
    UIWidgets.MenuRadioButton _crossecCheck;
    UIWidgets.MenuRadioButton _stressCheck;
    UIWidgets.MenuRadioButton _utilCheck;
    UIWidgets.MenuRadioButton _resDispCheck;
    UIWidgets.MenuSlider _nFacSlider;

    /// <summary>
    /// Settings object that SolveInstance assigns to the clone's dp.beam, so every widget change
    /// reaches the output through it.
    /// </summary>
    public BeamDisplay displayProperties = new BeamDisplay();
    /// <summary>
    /// Box of the model this component solved last; null before any solve has run.
    /// </summary>
    private Quadaria.Geometry.BoundingBox3 bounding_box_;

    public Component_BeamView()
      : base( @" Beam View (Quadaria3D)", "BeamView", @"Lets you set the display properties of beams and trusses. Plug it into the definition after a ModelView-component so that you can fine-tune the model display with it.", CategoryName.name(), SubCategoryName.results())
    { }

    /// <summary>
    /// A single model item is the only input; SolveInstance returns without output when it is
    /// missing.
    /// </summary>
    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
      pManager.AddParameter(new Param_Model(), @"Model", @"Model", @"Model to be viewed", GH_ParamAccess.item);
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      // Output order here fixes the indices 0 to 4 used by SetData in SolveInstance: model,
      // meshes, curves, legend colors, legend tags.
      pManager.RegisterParam(new Param_Model(), @"Model", @"Model", @"Model");

      pManager.Register_MeshParam
        (@"Meshes of rendered beams", @"Mesh",
         @"Mesh of rendered structure: one mesh per shell or beam to keep the list order. The placeholder meshes for shells are 'Null Meshes'.");

      pManager.Register_CurveParam
        (@"Deformed beam axes", @"Curves",
         @"Lines of sectional forces distribution (if enabled)");

      pManager.Register_ColourParam
        (@"Legend colors", @"Legend C", 
        @"Colors of legend");
      pManager.Register_StringParam
        (@"Legend tags", @"Legend T",
        @"Tags of legend");
    }

    /// <summary>
    /// Builds the "Section Forces" and "Render Settings" menus and hooks every widget to its
    /// handler. Initial widget states come from the defaults in displayProperties.
    /// </summary>
    protected override void Setup(UIWidgets.GH_ExtendableComponentAttributes attr)
    {
      // common tooltip message
      string tt = "\nDouble-click on the knob to set the value range.";

      // Create force-panel, menu
      var force_panel = new UIWidgets.MenuPanel(0, @"force_panel");
      var force_menu = new UIWidgets.GH_ExtendableMenu(0, @"force_menu");
      force_menu.Name = @"Section Forces";
      force_menu.Header = @"Widgets to control the display of cross section forces distributions along beams.";

      {// Force display widgets ---------------------------
        _fillCSFCheck = new UIWidgets.MenuCheckBox(2, @"checkbox_fill", @"Filled");
        _fillCSFCheck.ValueChanged += _fillCSFCheck__valueChanged;
        _fillCSFCheck.Name = @"fill cross section forces";
        _fillCSFCheck.Header = @"Toggle deformation display";
        // Starts from the default fill flag, so the checkbox and the settings agree before the
        // first change.
        _fillCSFCheck.Active = displayProperties.fillCSF;
        _fillCSFCheck.Header = @"Enables/disables"
          + " the output of cross section forces distributions as meshes."
          + " Use the 'Length/Segment'-slider of the 'Display Scales'-section of the ModelView-component to refine the display.";

        _displayNumbersCheck = new UIWidgets.MenuCheckBox(4, @"checkbox_display_numbers", @"Numbers");
        _displayNumbersCheck.ValueChanged += _displayNumbersCheck__valueChanged;
        _displayNumbersCheck.Name = @"fill cross section forces";
        _displayNumbersCheck.Active = displayProperties.displayCroSecForcesNumbers;
        _displayNumbersCheck.Header = @"Enables/disables"
          + " the numeric display of cross section forces along beams."
          + " Use the 'Length/Segment'-slider of the 'Display Scales'-section of the ModelView-component to refine the display.";

        // Static label placed above the slider. The name _ is scoped to this block and can be
        // declared again in the render block.
        UIWidgets.MenuStaticText _ = new UIWidgets.MenuStaticText(); _.Text = @"Scale"; 
        _.Header = @"Controls" + " the distance between beam axis and the line describing the cross section forces distribution.";
        // Created from the default croSecForcesScale. OnComponentLoaded later copies the slider's
        // Value back into croSecForcesScale before each solve, so the slider, not the default,
        // sets the scale that is drawn.
        _CroSecItemsScaleSlider = new UIWidgets.MenuSlider
          (6, @"slider_itemscale", 0.0,
            displayProperties.croSecForcesScale, displayProperties.croSecForcesScale * 0.5, 2);
        _CroSecItemsScaleSlider.NumberFormat = @"{0:0.0}";
        _CroSecItemsScaleSlider.ValueChanged += _CroSecItemsScale__valueChanged;
        
        _CroSecItemsScaleSlider.Header = @"Sets" + " the distance between beam axis and the line describing the cross section forces distribution." + tt;

        var convs = Quadaria.Utilities.UnitsConversionFactories.Conv();
        UnitConversion convf = convs.kNm();

        _MxCheck = new UIWidgets.MenuCheckBox(8, @"checkbox_mx", @"Mx");
        _MxCheck.ValueChanged += _MxCheck__valueChanged;
        _MxCheck.Name = @"Show bending moment about local X-axis (= torsional moment)";
        // Index 3 of displayCroSecForces holds the torsional moment flag.
        _MxCheck.Active = displayProperties.displayCroSecForces[3];
        _MxCheck.Header = @"Enables/disables" 
          + " the display of torsional moments " + convf.unitB + ".";

        _MyCheck = new UIWidgets.MenuCheckBox(10, @"checkbox_my", @"My");
        _MyCheck.ValueChanged += _MyCheck__valueChanged;
        _MyCheck.Name = @"Show bending moment about local Y-axis";
        _MyCheck.Active = displayProperties.displayCroSecForces[4];
        _MyCheck.Header = @"Enables/disables" 
          + " the display of moments about the local Y-axis " + convf.unitB + "."
          + " Turn on the 'Local axes' in the 'Display Scales'-section of the ModelView-component to check its direction."
          + " The Y-axis is symbolized by the green arrow.";

        _MzCheck = new UIWidgets.MenuCheckBox(12, @"checkbox_mz", @"Mz");
        _MzCheck.ValueChanged += _MzCheck__valueChanged;
        _MzCheck.Name = @"Show bending moment about local Z-axis";
        _MzCheck.Active = displayProperties.displayCroSecForces[5];
        _MzCheck.Header = @"Enables/disables" 
          + " the display of moments about the local Z-axis " + convf.unitB + "."
          + " Turn on the 'Local axes' in the 'Display Scales'-section of the ModelView-component to check its direction."
          + " The Z-axis is symbolized by the blue arrow.";

        UnitConversion conv = convs.kN();

        _NxCheck = new UIWidgets.MenuCheckBox(14, @"checkbox_nx", @"Nx");
        _NxCheck.ValueChanged += _NxCheck__valueChanged;
        _NxCheck.Name = @"Normal force";
        // Index 0 holds the normal force flag; Vy and Vz use 1 and 2.
        _NxCheck.Active = displayProperties.displayCroSecForces[0];
        _NxCheck.Header = @"Enables/disables" 
          + " the display of the normal fore " + conv.unitB + ".";

        _VyCheck = new UIWidgets.MenuCheckBox(16, @"checkbox_vy", @"Vy");
        _VyCheck.ValueChanged += _VyCheck__valueChanged;
        _VyCheck.Name = @"Shear force in local y-direction";
        _VyCheck.Active = displayProperties.displayCroSecForces[1];
        _VyCheck.Header = @"Enables/disables" 
          + " the display of shear forces in local Y-direction " + conv.unitB + "."
          + " Turn on the 'Local axes' in the 'Display Scales'-section of the ModelView-component to check its direction."
          + " The " + "Y-axis is symbolized by the green arrow.";

        _VzCheck = new UIWidgets.MenuCheckBox(18, @"checkbox_vz", @"Vz");
        _VzCheck.ValueChanged += _VzCheck__valueChanged;
        _VzCheck.Name = @"Shear force in local z-direction";
        _VzCheck.Active = displayProperties.displayCroSecForces[2];
        _VzCheck.Header = @"Enables/disables" 
          + " the display of shear forces in local Z-direction " + conv.unitB +"."
          + " Turn on the 'Local axes' in the 'Display Scales'-section of the ModelView-component to check its direction."
          + " The " + "Z-axis is symbolized by the blue arrow.";

        // The controls are added to the panel in this order, so the order of these calls is the
        // order the panel receives them.
        force_panel.AddControl(_fillCSFCheck);
        force_panel.AddControl(_displayNumbersCheck);
        force_panel.AddControl(_);
        force_panel.AddControl(_CroSecItemsScaleSlider);
        force_panel.AddControl(_MxCheck);
        force_panel.AddControl(_MyCheck);
        force_panel.AddControl(_MzCheck);
        force_panel.AddControl(_NxCheck);
        force_panel.AddControl(_VyCheck);
        force_panel.AddControl(_VzCheck);
      };

      force_menu.AddControl(force_panel);

      // Create render menu
      var render_panel = new UIWidgets.MenuPanel(0, @"render_panel");
      // Tooltips are turned off for the render panel as a whole.
      render_panel.ShowToolTip = false;
      var render_menu = new UIWidgets.GH_ExtendableMenu(1, @"render_menu");
      render_menu.Name = @"Render Settings";
      render_menu.Header =
        @"Set properties to be rendered on the beams.";

      {// Render-Widgets -----------------------------------

        var radiogrp_render = new UIWidgets.MenuRadioButtonGroup(5, @"radiogrp_render");
        radiogrp_render.ValueChanged += _renderGrp__valueChanged;
        radiogrp_render.Direction = UIWidgets.MenuRadioButtonGroup.LayoutDirection.Vertical;
        // With MaxActive 1 and MinActive 0, at most one render mode is on at a time, and all of
        // them may be off.
        radiogrp_render.MaxActive = 1;
        radiogrp_render.MinActive = 0;

        _crossecCheck = new UIWidgets.MenuRadioButton
          (0, @"radio_crosssection", @"Cross section",
           Quadaria.GHopper.Utilities.UIWidgets.MenuRadioButton.Alignment.Horizontal);
        // Cross section rendering is the mode that is on at start; OnComponentLoaded copies this
        // state into displayCrosssection.
        _crossecCheck.Active = true;
        _crossecCheck.Header =
          @"Enables/disables" +
          " the display of rendered beam cross sections." +
          " Use the 'Faces/Cross section'-slider below" + 
          " and the 'Length/Segment' slider of" +
          " the 'Display Scales'-section of"
          + " the ModelView-component to refine the display.";

        _resDispCheck = new UIWidgets.MenuRadioButton
          (1, @"radio_display", @"Displacement",
           Quadaria.GHopper.Utilities.UIWidgets.MenuRadioButton.Alignment.Horizontal);
        _resDispCheck.Header =
          @"Enables/disables"
          + " the rendering of resultant displacements on beam cross sections.";


        _utilCheck = new UIWidgets.MenuRadioButton
          (2, @"radio_util", @"Utilization",
           Quadaria.GHopper.Utilities.UIWidgets.MenuRadioButton.Alignment.Horizontal);
        _utilCheck.Header =
          @"Enables/disables"
          + " the rendering of the approximate utilization of the beam material."
          + " It is calculated as the ratio between axial stress in the beam and yield"
          + " stress of the material. Shear stresses and buckling are not taken into"
          + " account. Use the " + "'Utilization of Elements'-component " + "to get values based on"
          + " Eurocode 3 for steel structures.";

        _stressCheck = new UIWidgets.MenuRadioButton
          (3, @"checkbox_stress", @"Axial Stress",
           Quadaria.GHopper.Utilities.UIWidgets.MenuRadioButton.Alignment.Horizontal);
        _stressCheck.Header =
         @"Enables/disables"
         + " the rendering of axial stress [kN/cm2] in the beam material.";

        UIWidgets.MenuStaticText _ = new UIWidgets.MenuStaticText(); _.Text = "Faces/Cross section";
        _.Header = @"Controls" + " the number of mesh faces over a beams cross section that are used for rendering.";

        _nFacSlider = new UIWidgets.MenuSlider
          (7, @"slider_nfac", 1.0,
            displayProperties.nCroSecFaces * 15, displayProperties.nCroSecFaces, 0);
        _nFacSlider.ValueChanged += _nFacSlider__valueChanged;
        _nFacSlider.Header = @"Sets" + " the number of mesh faces over a beams cross section that are used for rendering." + tt;

        // _renderGrp__valueChanged reads pattern[0..3] as cross section, stress, utilization,
        // displacement. That is the order the buttons are added here, not the order of their
        // constructor ids (displacement has id 1). Keep these calls and that handler in step.
        radiogrp_render.AddButton(_crossecCheck);
        radiogrp_render.AddButton(_stressCheck);
        radiogrp_render.AddButton(_utilCheck);
        radiogrp_render.AddButton(_resDispCheck);
        render_panel.AddControl(radiogrp_render);

        render_panel.AddControl(_);
        render_panel.AddControl(_nFacSlider);
      };

      render_menu.AddControl(render_panel);

      // Both menus are attached to the component's attributes, force menu first.
      attr.AddMenu(force_menu);
      attr.AddMenu(render_menu);
    }

    /// <summary>
    /// Widens the base clipping box so the viewport does not clip the rendered beams.
    /// </summary>
    public override Rhino.Geometry.BoundingBox ClippingBox
    {
      get
      {
        var bb = base.ClippingBox;
        // Stays null until the first solve; until then only the base box is used.
        if (bounding_box_ != null)
          bb.Union(bounding_box_.Convert());
        // show beams of size zero
        bb.Transform(Rhino.Geometry.Transform.Scale(bb.Center, 100));
        // A zero-size box stays zero-size after scaling, for example a model whose nodes all
        // coincide. Inflate(100) then grows it by 100 in each direction.
        if (bb.Diagonal.Length < 1e-5) bb.Inflate(100);
        return bb;
      }
    }

    private void _nFacSlider__valueChanged(object sender, EventArgs e)
    {
      // The cast truncates the slider value; the slider is built with zero decimals, so normally
      // nothing is lost.
      displayProperties.nCroSecFaces = (int)((UIWidgets.MenuSlider)sender).Value;
      setModelProps();
    }

    private void _renderGrp__valueChanged(object sender, EventArgs e)
    {
      // Maps the group's on/off pattern onto the four render flags, which the group's MaxActive
      // setting keeps to at most one true.
      List<Boolean> pattern = ((UIWidgets.MenuRadioButtonGroup)sender).GetPattern();
      displayProperties.displayCrosssection = pattern[0];
      displayProperties.displayStress = pattern[1];
      displayProperties.displayUtilization = pattern[2];
      displayProperties.displayResDisp = pattern[3];
      setModelProps();
    }

    private void _CroSecItemsScale__valueChanged(object sender, EventArgs e)
    {
      // The value is stored as-is; the slider's own range limits it.
      displayProperties.croSecForcesScale = ((UIWidgets.MenuSlider)sender).Value; 
      setModelProps();
    }

    private void _displayNumbersCheck__valueChanged(object sender, EventArgs e)
    {
      // Every handler below follows the same steps: read the sender's state into
      // displayProperties, then expire the solution so the outputs are rebuilt.
      displayProperties.displayCroSecForcesNumbers = ((UIWidgets.MenuCheckBox)sender).Active;
      setModelProps();
    }

    private void _MxCheck__valueChanged(object sender, EventArgs e)
    {
      // Index 3 is Mx (torsion); see the index map at the checkbox fields.
      displayProperties.displayCroSecForces[3] = ((UIWidgets.MenuCheckBox)sender).Active;
      setModelProps();
    }

    private void _MyCheck__valueChanged(object sender, EventArgs e)
    {
      displayProperties.displayCroSecForces[4] = ((UIWidgets.MenuCheckBox)sender).Active;
      setModelProps();
    }

    private void _MzCheck__valueChanged(object sender, EventArgs e)
    {
      displayProperties.displayCroSecForces[5] = ((UIWidgets.MenuCheckBox)sender).Active;
      setModelProps();
    }

    private void _NxCheck__valueChanged(object sender, EventArgs e)
    {
      displayProperties.displayCroSecForces[0] = ((UIWidgets.MenuCheckBox)sender).Active;
      setModelProps();
    }

    private void _VyCheck__valueChanged(object sender, EventArgs e)
    {
      displayProperties.displayCroSecForces[1] = ((UIWidgets.MenuCheckBox)sender).Active;
      setModelProps();
    }

    private void _VzCheck__valueChanged(object sender, EventArgs e)
    {
      displayProperties.displayCroSecForces[2] = ((UIWidgets.MenuCheckBox)sender).Active;
      setModelProps();
    }

    private void _fillCSFCheck__valueChanged(object sender, EventArgs e)
    {
      displayProperties.fillCSF = ((UIWidgets.MenuCheckBox)sender).Active;
      setModelProps();
    }
    
    /// <summary>
    /// Copies every widget state into displayProperties. It runs after loading and also at the
    /// start of each SolveInstance, so settings restored with a saved document reach the output
    /// even when no handler fired.
    /// </summary>
    protected override void OnComponentLoaded()
    {
      base.OnComponentLoaded();

      displayProperties.displayCroSecForces[3] = _MxCheck.Active;
      displayProperties.displayCroSecForces[4] = _MyCheck.Active;
      displayProperties.displayCroSecForces[5] = _MzCheck.Active;
      displayProperties.displayCroSecForces[0] = _NxCheck.Active;
      displayProperties.displayCroSecForces[1] = _VyCheck.Active;
      displayProperties.displayCroSecForces[2] = _VzCheck.Active;
      displayProperties.displayCroSecForcesNumbers = _displayNumbersCheck.Active;

      displayProperties.fillCSF = _fillCSFCheck.Active;

      displayProperties.croSecForcesScale = _CroSecItemsScaleSlider.Value;

      displayProperties.displayCrosssection = _crossecCheck.Active;
      displayProperties.displayStress = _stressCheck.Active;
      displayProperties.displayUtilization = _utilCheck.Active;
      displayProperties.displayResDisp = _resDispCheck.Active;

      // Same truncation as in _nFacSlider__valueChanged.
      displayProperties.nCroSecFaces = (int)_nFacSlider.Value;
    }

    /// <summary>
    /// ExpireSolution(true) marks the component expired and asks for a new solution, so
    /// SolveInstance runs with the changed settings.
    /// </summary>
    protected void setModelProps()
    {
      ExpireSolution(true);
    }

    /// <summary>
    /// Attaches the current display settings to a clone of the input model, renders it, and sets
    /// all five outputs.
    /// </summary>
    protected override void SolveInstance(IGH_DataAccess DA)
    {
      OnComponentLoaded();

      // dissect data tree
      GH_Model ghMod = null;
      DA.GetData(0, ref ghMod);
      // No model means no outputs are set on this pass.
      if (ghMod == null) return;

      // get model
      Model model = ghMod.Value;

      // The clone, not the input's model, receives fe2model and the display settings that follow.
      model = model.Clone();
      model.fe2model();

      // Kept for ClippingBox; it is taken from the clone after fe2model.
      bounding_box_ = model.BoundingBox;

      // dp is cloned before beam is replaced, so the clone does not share a display-settings
      // object with the input.
      model.dp = (ModelDisp)model.dp.Clone();
      model.dp.beam = displayProperties;
      model.dp.beamView = true;

      // The FE model is built only when the clone has none; both collect calls below receive this
      // model.
      if (model.febmodel == null)
        model.buildFEModel();

      // Lines to be put into the data tree.
      var lns = new List<PolyLine3>();

      // Meshes to be put into the data tree.
      var msh = new List<IMesh>();

      // Names to be put into the data tree.
      var names = new List<String>();
      
      var colors = new List<System.Drawing.Color>();

      // display the beams in 3D.
      model.dp.collectRenderedBeamMesh(model, msh, ref names, ref colors);

      // collect section forces of beams register as lines and or numbers.
      model.dp.collectCroSecForceOutput(model, msh, lns);

      var cols = new List<GH_Colour>(names.Count);
      var txt_lst = new List<GH_String>(names.Count);

      // Iterates over names and indexes colors with the same i, so it relies on the collect call
      // giving colors at least as many entries as names.
      for (int i = 0; i < names.Count; i++)
      {
        cols.Add(new GH_Colour(colors[i]));
        txt_lst.Add(new GH_String(names[i]));
      }

      // Converts the library's geometry lists to Grasshopper goo lists for output.
      List<GH_Mesh> gh_meshes = msh.Values();
      List<GH_Curve> gh_lines = lns.Values();

      DA.SetData(0, new GH_Model(model));
      DA.SetDataList(1, gh_meshes);
      DA.SetDataList(2, gh_lines);
      DA.SetDataList(3, cols);
      DA.SetDataList(4, txt_lst);
    }
    
    public override Guid ComponentGuid
    {
      // Identifies this component in saved definitions; changing it stops existing files from
      // finding the component.
      get { return new Guid("{C607D74D-9857-468A-B61D-B4A12C49FC33}"); }
    }

    public override GH_Exposure Exposure
    {
      // Puts the component in the secondary group of its subcategory panel.
      get { return GH_Exposure.secondary; }
    }

    protected override System.Drawing.Bitmap Icon
    {
      get { return Quadaria.Properties.Resources.BeamView; }
    }
  }
}

/*
 * Grasshopper component that renders the shells of one layer of a model and outputs the model, the
 * rendered meshes and a color legend. The menu widgets built in Setup feed the shared ShellDisplay
 * object displayProperties. Each change handler calls setModelProps, which expires the solution so
 * SolveInstance runs again. SolveInstance first calls OnComponentLoaded to copy every widget state
 * into displayProperties. It then clones the input model, attaches those settings to a cloned
 * display object, and has that object collect the meshes and legend entries. Setup must have
 * created the widgets before OnComponentLoaded reads them.
 */
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using Quadaria.GHopper.Geometry;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Models;
using Quadaria.Properties;
using Rhino.Geometry;
using System;
using System.Collections.Generic;
using System.Drawing;
using QuadariaGeo = Quadaria.Geometry;

namespace Quadaria.GHopper.Models
{
  public class Component_ShellView : GH_ExtendableComponent
  {
    // sticky parameters
    private static int default_layer_ind = 0;

    // UI elements
    private MenuCheckBox _displayLocalAxesCheck = null;
    /// <summary>
    /// The widget fields are created in Setup and read back in OnComponentLoaded. Their handlers
    /// each update one part of displayProperties.
    /// </summary>
    private MenuSlider _axesSlider = null;
    private MenuSlider _fiberSlider = null;
    private MenuSlider _sigPrincDirScaleSlider = null;
    private MenuRadioButton _sig1ColorCheck = null;
    private MenuRadioButton _sig2ColorCheck = null;
    private MenuRadioButton _sigVColorCheck = null;
    private MenuCheckBox _sigPrincCheck = null;

    /// <summary>
    /// Buttons of the render radio group. Together with the three stress buttons above, at most one
    /// of them is active at a time.
    /// </summary>
    private MenuRadioButton _crossecCheck = null;
    private MenuRadioButton _utilCheck = null;
    private MenuRadioButton _resDispCheck = null;

    // models Display properties
    public ShellDisplay displayProperties = new ShellDisplay();

    /// <summary>
    /// Bounding box of the model from the last solve, merged into ClippingBox. It stays null until
    /// SolveInstance has run with a model.
    /// </summary>
    private QuadariaGeo.BoundingBox3 bounding_box_ = null;

    public Component_ShellView()
      : base(" Shell View (Quadaria3D)",
          "ShellView",
          "Lets you inspect the current state of the shells in a model. Plug it into the definition " +
          "after a ModelView-component so that you can fine-tune the model display with it.",
          CategoryName.name(),
          SubCategoryName.results())
    { }

    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
      pManager.AddParameter(
        new Param_Model(), "Model", "Model",
        "Model to be displayed", GH_ParamAccess.item);

      // The layer input has default_layer_ind as its default value, so it can be left unconnected.
      pManager.AddIntegerParameter(
        "Index of Layer", "LayerInd",
        "Index of the layer to be displayed. '0' is the default.",
        GH_ParamAccess.item, default_layer_ind);
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      pManager.RegisterParam(new Param_Model(), "Model",
        "Model", "Structural model");
      // SolveInstance fills the outputs by index: 0 model, 1 meshes, 2 legend colors, 3 legend
      // tags. This registration order must stay in step with it.
      pManager.Register_MeshParam("Meshes of rendered shells", "Mesh",
        "Mesh of rendered structure: one mesh per shell or beam to keep the list order. " +
        "The placeholder meshes for beams are 'Null Meshes'. The exception is the display of " +
        "shell cross sections: here beams are not included and there are two meshes per shell " +
        "(top- and bottom-fiber).");
      pManager.Register_ColourParam("Legend colors", "Legend C", "Colors of legend");
      pManager.Register_StringParam("Legend tags", "Legend T", "Tags of legend");

    }

    /// <summary>
    /// Builds two menus: Display Scales holds the local axis check box and its scale slider. Render
    /// Settings holds the render mode radio group, the fiber position slider, and the principal
    /// stress check box with its scale slider. Several widgets take their initial state from the
    /// current displayProperties.
    /// </summary>
    protected override void Setup(GH_ExtendableComponentAttributes attr)
    {
      attr.MinWidth = 130.0f;
      const string giveValueRange = "\nDouble-click on the knob to set the value range.";

      // ----------------------------- scaling menu -----------------------------
      MenuPanel menuPanel = new MenuPanel(0, "panel_display");
      menuPanel.Name = "Scales the display of structure symbols or results.";
      menuPanel.Header = "Scale here the display of structure symbols or results.";

      GH_ExtendableMenu menu_display = new GH_ExtendableMenu(1, "menu_display");
      menu_display.Name = "Display Scales";
      menu_display.Header = "Widgets to control the display of model properties.";
      menu_display.AddControl(menuPanel);
      attr.AddMenu(menu_display);

      string header = "Red/Green/Blue corresponds to local X-, Y-, and Z-axis.";
      _displayLocalAxesCheck = new MenuCheckBox(2, "check_locallayer", "Local layer axes");
      _displayLocalAxesCheck.ValueChanged +=
       new ValueChangeEventHandler(_displayLocalAxesCheck__valueChanged);
      _displayLocalAxesCheck.Active = displayProperties.displayLocalAxes;
      _displayLocalAxesCheck.Header =
        "Activates/deactivates the display of local element coordinate systems.\n" +
        header;

      // The slider runs from 0 to five times the current local axis scale and starts at that
      // scale. For example, a scale of 0.5 gives a range of 0 to 2.5 with the knob at 0.5.
      _axesSlider = new MenuSlider(4, "slider_axes", 0, displayProperties.localAxisScale * 5, displayProperties.localAxisScale, 2);
      _axesSlider.ValueChanged +=
       new ValueChangeEventHandler(_axesSlider__valueChanged);
      _axesSlider.Header =
        "Scales the local layer element coordinate system symbols.\n" +
        header +
        giveValueRange;

      menuPanel.AddControl(_displayLocalAxesCheck);
      menuPanel.AddControl(_axesSlider);

      // ----------------------------- rendering menu -----------------------------
      MenuPanel panelRender = new MenuPanel(0, "panel_render");
      panelRender.ShowToolTip = true;
      panelRender.Header = "Select result properties for display";

      GH_ExtendableMenu menu_render = new GH_ExtendableMenu(0, "menu_render");
      menu_render.Name = "Render Settings";
      menu_render.Header = "Set properties to be rendered on the shells.";

      MenuRadioButtonGroup radiogrp_render = new MenuRadioButtonGroup(7, "radiogrp_render");
      radiogrp_render.Direction = MenuRadioButtonGroup.LayoutDirection.Vertical;
      radiogrp_render.ValueChanged +=
        new ValueChangeEventHandler(_renderGrp__valueChanged);
      // MaxActive 1 with MinActive 0 lets the user pick one render mode or switch all of them off.
      radiogrp_render.MaxActive = 1;
      radiogrp_render.MinActive = 0;

      header = " the display of upper and lower shell surface.";
      _crossecCheck = new MenuRadioButton(0, "radio_crosssection", "Cross section",
        MenuRadioButton.Alignment.Horizontal);
      // Cross section is the render mode selected when the component is created.
      _crossecCheck.Active = true;
      _crossecCheck.Header = "Enables/disables" + header;

      header = " the rendering of resultant displacements on shells.";
      _resDispCheck = new MenuRadioButton(1, "radio_resdisp", "Displacement",
        MenuRadioButton.Alignment.Horizontal);
      _resDispCheck.Header = "Enables/disables" + header;

      header =
        " the rendering of the material utilization on shells. The utilization is calculated as the ratio " +
        "between yield stress of the material and maximum Van Mises Stress along the shells cross section " +
        "hight. The Van Mises Yield criterion is not applicable to brittle materials like concrete.";
      _utilCheck = new MenuRadioButton(2, "radio_util", "Utilization",
        MenuRadioButton.Alignment.Horizontal);
      _utilCheck.Header = "Enables/disables" + header;

      header =
        " the rendering of the first principal stress on shells. Set the fiber of interest with the " +
        "'Fiber of results'-slider.";
      _sig1ColorCheck = new MenuRadioButton(3, "radio_stress1", "Princ. Stress 1",
        MenuRadioButton.Alignment.Horizontal);
      _sig1ColorCheck.Header = "Enables/disables" + header;

      header =
        " the rendering of the second principal stress on shells. Set the fiber of interest with the " +
        "'Fiber of results'-slider.";
      _sig2ColorCheck = new MenuRadioButton(4, "radio_stress2", "Princ. Stress 2",
        MenuRadioButton.Alignment.Horizontal);
      _sig2ColorCheck.Header = "Enables/disables" + header;

      header =
        " the rendering of the Van Mises Stress. For materials that start to yield at a certain stress level (like " +
        "steel) this is a useful criteria to judge when it will start to flow under biaxial stress. Van Mises Stresses " +
        "can be compared with the uni-axial yield stress fy. This criteria is not applicable to brittle materials (like " +
        "e.g. concrete).";
      _sigVColorCheck = new MenuRadioButton(5, "radio_vanmises", "Van Mises Stress",
        MenuRadioButton.Alignment.Horizontal);
      _sigVColorCheck.Header = "Enables/disables" + header;

      header = " the position within the current layer on which results are calculated. A " +
        "value of +1 corresponds to the upper, -1 to the lower surface of the current layer.";
      MenuStaticText _stTxt_fiber = new MenuStaticText();
      _stTxt_fiber.Text = "Position of results";
      _stTxt_fiber.Header = "Controls" + header;
      // The fiber position ranges from -1 to +1 and starts at 0, the middle of the layer.
      _fiberSlider = new MenuSlider(9, "slider_position", -1, 1, 0.0, 2);
      _fiberSlider.ValueChanged +=
        new ValueChangeEventHandler(_positionSlider__valueChanged);
      _fiberSlider.Header =
        "Sets" + header +
        " Double-click on the knob to set the value range.";


      header =
        " the vector display of principal stresses in the element centers. Use the 'Result Threshold' slider in the " +
        "'Display Scales'-menu of the ModelView to thin them out if necessary.";
      _sigPrincCheck = new MenuCheckBox(10, "check_stress12", "Princ. Stress 1-2");
      _sigPrincCheck.Name = "Stress 1/2";

      _sigPrincCheck.ValueChanged += new
        ValueChangeEventHandler(_sigPrincCheck__valueChanged);
      _sigPrincCheck.Active = displayProperties.sigPrinc;
      _sigPrincCheck.Header = "Enables/disables" + header;

      // This slider uses the same range scheme as the axes slider, based on princScale. For
      // example, a scale of 2 gives 0 to 10.
      _sigPrincDirScaleSlider = new MenuSlider(12, "slider_stress", 0.0, displayProperties.princScale * 5, displayProperties.princScale, 2);
      _sigPrincDirScaleSlider.ValueChanged += new
        ValueChangeEventHandler(_sigPrincDirScaleSlider__valueChanged);
      _sigPrincDirScaleSlider.Header = "Scales" + header;

      // The order of the AddButton calls matches the pattern indices that _renderGrp__valueChanged
      // reads: 0 cross section, 1 utilization, 2 displacement. The three stress buttons follow.
      radiogrp_render.AddButton(_crossecCheck);
      radiogrp_render.AddButton(_utilCheck);
      radiogrp_render.AddButton(_resDispCheck);
      radiogrp_render.AddButton(_sig1ColorCheck);
      radiogrp_render.AddButton(_sig2ColorCheck);
      radiogrp_render.AddButton(_sigVColorCheck);

      panelRender.AddControl(radiogrp_render);
      panelRender.AddControl(_stTxt_fiber);
      panelRender.AddControl(_fiberSlider);
      panelRender.AddControl(_sigPrincCheck);
      panelRender.AddControl(_sigPrincDirScaleSlider);

      menu_render.AddControl(panelRender);
      attr.AddMenu(menu_render);
    }

    /// <summary>
    /// Joins the base box with the box of the last model, then scales the result by 100 about its
    /// center. For example, a box with a diagonal of 2 ends up with a diagonal of 200.
    /// </summary>
    public override BoundingBox ClippingBox
    {
      get
      {
        BoundingBox clippingBox = base.ClippingBox;
        if (bounding_box_ != null)
          clippingBox.Union(bounding_box_.Convert());
        clippingBox.Transform(Transform.Scale(clippingBox.Center, 100.0));

        // A degenerate box, such as one around a single point, gets a nonzero extent by inflating
        // it 100 units in every direction.
        if (clippingBox.Diagonal.Length < 1e-5)
          clippingBox.Inflate(100);

        return clippingBox;
      }
    }

    /// <summary>
    /// Copies all widget states into displayProperties. SolveInstance also calls this before every
    /// solve, which brings over the stress color buttons that the render group handler does not
    /// write.
    /// </summary>
    protected override void OnComponentLoaded()
    {
      base.OnComponentLoaded();

      displayProperties.displayLocalAxes = _displayLocalAxesCheck.Active;
      displayProperties.localAxisScale = _axesSlider.Value;
      displayProperties.fiberPosition = _fiberSlider.Value;
      displayProperties.sig1Color = _sig1ColorCheck.Active;
      displayProperties.sig2Color = _sig2ColorCheck.Active;
      displayProperties.sigVColor = _sigVColorCheck.Active;
      displayProperties.sigPrinc = _sigPrincCheck.Active;
      displayProperties.princScale = _sigPrincDirScaleSlider.Value;
      displayProperties.displayCrosssection = _crossecCheck.Active;
      displayProperties.displayResDisp = _resDispCheck.Active;
      displayProperties.displayUtilization = _utilCheck.Active;
    }

    /// <summary>
    /// Only the first three pattern entries are written here. The stress color entries reach
    /// displayProperties through OnComponentLoaded during the solve this handler triggers.
    /// </summary>
    private void _renderGrp__valueChanged(object sender, EventArgs e)
    {
      var pattern = ((MenuRadioButtonGroup)sender).GetPattern();
      displayProperties.displayCrosssection = pattern[0];
      displayProperties.displayUtilization = pattern[1];
      displayProperties.displayResDisp = pattern[2];

      setModelProps();
    }

    private void _positionSlider__valueChanged(object sender,
        EventArgs e)
    {
      displayProperties.fiberPosition = ((MenuSlider)sender).Value;
      setModelProps();
    }

    private void _sigPrincDirScaleSlider__valueChanged(object sender,
        EventArgs e)
    {
      displayProperties.princScale = ((MenuSlider)sender).Value;
      setModelProps();
    }

    private void _colorPlotGrp__valueChanged(object sender, EventArgs e)
    {
      var pattern = ((MenuRadioButtonGroup)sender).GetPattern();
      displayProperties.sig1Color = pattern[0];
      displayProperties.sig2Color = pattern[1];
      setModelProps();
    }

    private void _sigPrincCheck__valueChanged(object sender,
        EventArgs e)
    {
      displayProperties.sigPrinc = ((MenuCheckBox)sender).Active;
      setModelProps();
    }

    private void _displayLocalAxesCheck__valueChanged(object sender,
        EventArgs e)
    {
      displayProperties.displayLocalAxes = ((MenuCheckBox)sender).Active;
      setModelProps();
    }

    private void _axesSlider__valueChanged(object sender, EventArgs e)
    {
      displayProperties.localAxisScale = ((MenuSlider)sender).Value;
      setModelProps();
    }

    /// <summary>
    /// Every handler ends here. ExpireSolution(true) schedules a new solve, so the changed settings
    /// show up in the outputs.
    /// </summary>
    protected void setModelProps()
    {
      ExpireSolution(true);
    }

    //------------------------
    // Solve instance
    //------------------------
    protected override void SolveInstance(IGH_DataAccess DA)
    {
      // Refreshes displayProperties from the widgets before they are used.
      OnComponentLoaded();

      // Get model
      GH_Model GH_model = null;
      DA.GetData(0, ref GH_model);
      // Without a model, the component outputs nothing.
      if (GH_model == null) return;

      int layerInd = 0;
      // If the layer input cannot be read, layerInd keeps the value 0.
      DA.GetData(1, ref layerInd);
      displayProperties.layerInd = layerInd;

      // fe2model and the display settings below act on the copy returned by Clone, not on the
      // object held by the input goo.
      Model model = GH_model.Value.Clone();
      model.fe2model();

      // Stored for use in ClippingBox.
      bounding_box_ = model.BoundingBox;

      // model.dp is replaced by its own clone before the shell settings and the shellView flag are
      // set. The settings therefore go onto a separate object from the one model.dp referred to
      // before.
      model.dp = (ModelDisp)(model.dp.Clone());
      model.dp.shell = displayProperties;
      model.dp.shellView = true;

      // convert model to feModel with additional static elements at nodes and in between elements
      // representing forces and displacements
      if (model.febmodel == null) {
        // The FE model is built only when the clone does not have one yet.
        model.buildFEModel();
      }

      var meshes = new List<QuadariaGeo.IMesh>();
      List<string> legTag = new List<string>();
      List<System.Drawing.Color> legCol =
        new List<System.Drawing.Color>();

      // render beams and shells to a list of meshes and collect respective legend entries
      model.dp.collectRenderedShellMesh(model, layerInd, meshes, ref legTag, ref legCol);
      // collectRenderedShellMesh fills meshes, legTag and legCol. legCol is read with the same
      // index as legTag, so it must hold at least as many entries.
      List<GH_Colour> legCol_GH = new List<GH_Colour>(legTag.Count);
      List<GH_String> legTag_gh = new List<GH_String>(legTag.Count);

      // create rendered mesh list for output
      for (int ii = 0; ii < legTag.Count; ii++) {
        legCol_GH.Add(new GH_Colour(legCol[ii]));
        legTag_gh.Add(new GH_String(legTag[ii]));
      }

      List<GH_Mesh> ghMeshes = new List<GH_Mesh>(meshes.Count);
      // Meshes are converted one by one in order, which keeps the one-mesh-per-element order that
      // the mesh output describes.
      foreach (QuadariaGeo.IMesh m in meshes) {
        GH_Mesh ghm = new GH_Mesh(m.Convert());
        ghMeshes.Add(ghm);
      }

      // The output model carries this component's shell settings in its display object, so
      // downstream components receive them.
      DA.SetData(0, new GH_Model(model));
      DA.SetDataList(1, ghMeshes);
      DA.SetDataList(2, legCol_GH);
      DA.SetDataList(3, legTag_gh);
    }

    // Component properties
    public override Guid ComponentGuid
    {
      get { return new Guid("{70770D09-69ED-4AC7-9E83-A7FD89DFFD07}"); }
    }

    public override GH_Exposure Exposure
    {
      get
      {
        return GH_Exposure.tertiary;
      }
    }

    protected override Bitmap Icon => Resources.ShellViewer;
  }
}

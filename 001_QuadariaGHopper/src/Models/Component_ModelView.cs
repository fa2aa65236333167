/*
 * Builds a Grasshopper component that takes a structural model and applies the viewing options
 * chosen in its expandable menus and input plugs. It emits the model with those options attached,
 * plus deformed meshes, deformed axis curves and a deformed model copy. Setup creates the menu
 * widgets and wires each interactive one to a handler that writes its value into displayProperties
 * and then expires the solution. SolveInstance re-reads every widget through OnComponentLoaded,
 * parses the plugs and works on a clone of the incoming model. It then rebuilds the result-case
 * drop-down from the model's load-case count and collects geometry. The box of the last solved
 * model is kept so ClippingBox can enlarge the preview clipping region around it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Grasshopper.GUI;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Special;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Types.Transforms;
using Grasshopper.Special;
using Quadaria.Geometry;
using Quadaria.GHopper.Geometry;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Loads;
using Quadaria.Models;
using Quadaria.Supports;
using Quadaria.Utilities;
using Rhino.Geometry;
using MenuPanel = Quadaria.GHopper.Utilities.UIWidgets.MenuPanel;

namespace Quadaria.GHopper.Models
{
  /// <summary>
  /// Display settings live both in the menu controls and in displayProperties. Handlers copy single
  /// values on change, and each solve copies all of them again from the controls, so the controls
  /// decide what the solve uses.
  /// </summary>
  public class Component_ModelView : GH_ExtendableComponent
  {
    #region members

    /// <summary>
    /// Each check box switches a symbol group on or off and the slider declared after it scales
    /// that group; Setup adds them to the scales panel in these pairs.
    /// </summary>
    MenuCheckBox _dispCheck;
    MenuSlider _dispSlider;
    MenuCheckBox _reactCheck;
    MenuSlider _reactSlider;
    MenuCheckBox _loadCheck;
    MenuSlider _loadSlider;
    MenuCheckBox _suppCheck;
    MenuSlider _suppSlider;
    MenuCheckBox _displayLocalAxesCheck;
    MenuSlider _axesSlider;
    MenuCheckBox _displayJointsCheck;
    MenuSlider _jointsSlider;
    MenuSlider _secLSlider;
    MenuSlider _resUpperThrashSlider;
    MenuSlider _resLowerThrashSlider;
    MenuRadioButtonGroup _thrashGrp;
    MenuRadioButtonGroup _colorGrp;
    MenuRadioButton _resThrashAbsolut;
    MenuRadioButton _resThrashPercent;
    MenuCheckBox _nodeTagCheck;
    MenuCheckBox _elemTagCheck;
    MenuCheckBox _elemIDCheck;
    MenuCheckBox _CSTypeCheck;
    MenuCheckBox _MatTypeCheck;
    MenuCheckBox _EccentCheck;
    MenuCheckBox _LoadNumsCheck;
    MenuCheckBox _NIINumsCheck;
    MenuCheckBox _ElementAxesCheck;
    MenuDropDown _loadDrop;

    // default for res_factor; a factor of one corresponds to real displacements
    private static double default_res_factor_plug = 1.0;
    /// <summary>
    /// Starting value of the deformation slider; Setup uses twice this as its upper bound, so the
    /// slider starts in the middle of a 0 to 100 range.
    /// </summary>
    private static double default_res_factor_slider = 50.0;
    /// <summary>
    /// Default for the result-case plug; SolveInstance also starts from -1 and hands the value
    /// unchanged to setVisibleLoadCase.
    /// </summary>
    private static int default_visibleRC_inputPlug = -1;

    // user settings for display
    public BasicDisplay displayProperties = new BasicDisplay();

    #endregion

    #region constructors

    /// <summary>
    /// Name, nickname and description shown in the Grasshopper UI, filed under the category and
    /// subcategory returned by CategoryName and SubCategoryName.
    /// </summary>
    public Component_ModelView()
      : base(" Model View (Quadaria3D)",
            "ModelView",
            "Lets you inspect the current state of the model."
              + "\nPlug it into the data pipeline in front of 'Beam View' or 'Shell View' to control the overall model display.",
          CategoryName.name(),
          SubCategoryName.results())
    {}
    #endregion

    #region IO
    /// <summary>
    /// Input indices follow registration order: 0 model, 1 result factors, 2 result case, 3 colors,
    /// 4 ids or Breps. SolveInstance reads them by these numbers, so reordering here must be
    /// mirrored there.
    /// </summary>
    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
      pManager.AddParameter(
        new Param_Model(),
        "Model", "Model",
        "Model to be viewed",
        GH_ParamAccess.item);

      // Registered with a default of a single 1.0; SolveInstance later fits the list to the
      // model's load-case count with blowUp.
      pManager.AddNumberParameter(
        "Result-Factors", "R-Factors",
        "List of factors for scaling results of one or several result-cases." +
        "\nIn case this is a list each factor is applied to the corresponding load-case." +
        "Select ---all--- in drop down list for load-cases to superimpose them.",
        GH_ParamAccess.list, default_res_factor_plug);
      // Input[1] is the parameter registered just above; marking it optional lets the component
      // solve while the plug is left empty.
      Params.Input[1].Optional = true;

      // Integer added to the drop-down's load-case index as described in the help text; the
      // default -1 comes from default_visibleRC_inputPlug.
      pManager.AddIntegerParameter(
        "Result-Case", "ResCase",
        "This number is added to the visible result-case index " +
        "\nselected at the result-case drop-down-list of the " +
        "\nModelView-component. Setting the drop-down-list to '--all--' and RCIndex " +
        "\nto 0 results in the first result-case to be visible.",
        GH_ParamAccess.item, default_visibleRC_inputPlug);
      Params.Input[2].Optional = true;

      // No default colors are registered; when the plug yields nothing SolveInstance leaves
      // plotColors as an empty list.
      pManager.AddColourParameter(
        "Colors", "Colors", "This list of colors is used for rendering colored meshes. \n" +
        "The first color is used for values below the currently visible range. \n" +
        "The last color is used for values above the currently visible range. \n" +
        "All other colors are evenly distributed in the visible range. \n" +
        "The minimum number of colors to be supplied is four.",
        GH_ParamAccess.list);
      Params.Input[3].Optional = true;

      // Generic access because one list may mix strings and Breps; SolveInstance sorts each item
      // by trying a string conversion first, then a Brep conversion.
      pManager.AddGenericParameter(
        "Element identifiers/Breps", "Ids|Breps",
        "List of identifiers of elements which shall be displayed and/or Breps which define visibility via the element nodes inside them." +
        " By default all elements are displayed." +
        " In case identifiers and Breps are given only those elements are visible which fulfill both criteria.",
        GH_ParamAccess.list); 
      Params.Input[4].Optional = true;
    }

    /// <summary>
    /// Output indices: 0 model with view settings, 1 meshes, 2 curves, 3 deformed model;
    /// SolveInstance writes them by these numbers.
    /// </summary>
    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      pManager.RegisterParam(
        new Param_Model(), "Model", "Model",
        "Model");

      pManager.Register_MeshParam("Deformed mesh", "defMesh", "Mesh of deformed structure");
      pManager.Register_CurveParam("Deformed axes", "defAxes", "Axes of deformed structure (if enabled - see 'Elements' check-box)");
      pManager.RegisterParam(new Param_Model(),"Deformed model", "defModel", "deformed Model with nodal displacements as displayed");
    }
    #endregion

    /// <summary>
    /// Empties the result-case drop-down; updateDropDownMenu fills it again from the model's
    /// load-case count on the next solve.
    /// </summary>
    protected override void OnComponentReset(GH_ExtendableComponentAttributes attr)
    {
      #region reset load-screen
      _loadDrop.Clear();
      #endregion
    }

    #region setUpSWarmFunctionality
    /// <summary>
    /// Builds four menus (scales, render settings, tags, colors) plus a result-case menu, creates
    /// each widget, hooks its ValueChanged handler and seeds check boxes and sliders from
    /// displayProperties. OnComponentLoaded and SolveInstance dereference the widget fields
    /// directly, so they rely on this having run first.
    /// </summary>
    protected override void Setup(GH_ExtendableComponentAttributes attr)
    {
      #region ##### M1 DISPLAY SCALE ##### 

      // Appended to every slider tooltip.
      string doubleClick = "\nDouble-click on the knob to set the value range.";

      #region scales-m-panel

      MenuPanel scaleMenu = new MenuPanel(0, "panel_displayscale");
      scaleMenu.Name = "Scales the display of structure symbols or results.";
      scaleMenu.Header = "Scale here the display of structure symbols or results.";
      // Each GH_ExtendableMenu wraps exactly one MenuPanel, and attr.AddMenu attaches the menu to
      // the component's attributes.
      var scalesMenu = new GH_ExtendableMenu(0, "menu_displayscale");
      scalesMenu.Name = "Display Scales";
      scalesMenu.Header = "Widgets to control the display of model properties.";
      scalesMenu.AddControl(scaleMenu);
      attr.AddMenu(scalesMenu);
      #endregion

      #region renderingSettings-m-panel

      MenuPanel renderingMenu = new MenuPanel(0, "panel_rendersettings");
      renderingMenu.Name = "Sets properties of results renderings.";
      renderingMenu.Header = "Set here the properties for rendering results.";
      var rendering_settingsMenu = new GH_ExtendableMenu(1, "menu_rendersettings");
      rendering_settingsMenu.Name = "Render Settings";
      rendering_settingsMenu.Header = "Widgets to control the rendering of results.";
      rendering_settingsMenu.AddControl(renderingMenu);
      attr.AddMenu(rendering_settingsMenu);
      #endregion

      #region tagsShow-m-panel

      MenuPanel tagsMenu = new MenuPanel(0, "panel_structuretags");
      // add tags
      tagsMenu.Name = "Enables/Disables structure tags.";
      tagsMenu.Header = "Set here the display of structure tags.";
      var tagsShowMenu = new GH_ExtendableMenu(2, "menu_structuretags");
      tagsShowMenu.Name = "Tags";
      tagsShowMenu.Header = "Set here the display of structure tags.";
      tagsShowMenu.AddControl(tagsMenu);
      attr.AddMenu(tagsShowMenu);
      #endregion

      #region structColorShow-m-panel

      MenuPanel structColorMenu = new MenuPanel(0, "panel_structurecolor");
      // add structure color
      structColorMenu.Name = "Enables/Disables structure Colors.";
      structColorMenu.Header = "Set here the display of structure colors.";
      var structColorShowMenu = new GH_ExtendableMenu(4, "menu_structurecolor");
      structColorShowMenu.Name = "Colors";
      structColorShowMenu.Header = "Set here the display of structure colors.";
      structColorShowMenu.AddControl(structColorMenu);
      attr.AddMenu(structColorShowMenu);
      #endregion
      #endregion

      #region #### M1 I1 DEFORMATION ####
      // Check boxes take their initial state from displayProperties, which at this point still
      // holds the values BasicDisplay was created with.
      _dispCheck = new MenuCheckBox(2, "check_deform", "Deformation");
      _dispCheck.ValueChanged += _dispCheck__valueChanged;
      _dispCheck.Name = "Deformation";
      _dispCheck.Active = displayProperties.displayDisp;
      _dispCheck.Header = "Activates/deactivates the display of deformed state";
      // Range 0 to 100 with a start value of 50; since the tooltip states that 1 is the real
      // displacement, the start value shows the deformation fifty times enlarged.
      _dispSlider = new MenuSlider(3, "slider_deformscale", 0.0, default_res_factor_slider * 2, default_res_factor_slider, 2);
      _dispSlider.ValueChanged += _dispSlider__valueChanged;
      _dispSlider.Header = "Scales the deformation. '1' corresponds to the real displacements." + doubleClick;
      #endregion

      #region #### M1 I2 REACTIONS ####
      // addInfoReactions is reused as scratch tooltip text for supports, local axes and joints,
      // being reassigned before each use.
      var addInfoReactions = "Green arrows stand for forces in the direction of the arrow. Purple arrows for moments about the arrow axis.";
      _reactCheck = new MenuCheckBox(5, "check_react", "Reactions");
      _reactCheck.ValueChanged += _reactCheck__valueChanged;
      _reactCheck.Active = displayProperties.displayReact;
      _reactCheck.Header = "Activates/deactivates the display of reaction forces and moments at supports.\n" + addInfoReactions;
      // The scale sliders for reactions, loads, supports, local axes and joints start at the
      // stored scale, with bounds of 0 and five times that scale.
      _reactSlider = new MenuSlider(6, "slider_reactscale", 0.0, displayProperties.reactScale * 5, displayProperties.reactScale, 2);
      _reactSlider.ValueChanged += _reactSlider__valueChanged;
      _reactSlider.Header = "Scales the symbols for reaction forces/moments at supports.\n" + addInfoReactions + doubleClick;
      #endregion

      #region #### M1 I3 LOADS ####
      _loadCheck = new MenuCheckBox(8, "check_loads", "Loads");
      _loadCheck.ValueChanged += _loadCheck__valueChanged;
      _loadCheck.Active = displayProperties.displayLoad;
      _loadCheck.Header = "Activates/deactivates the display of loads";
      _loadSlider = new MenuSlider(9, "slider_loads", 0.0, displayProperties.loadScale * 5, displayProperties.loadScale, 2);
      _loadSlider.ValueChanged += _loadSlider__valueChanged;
      _loadSlider.Header = "Scales load symbols." + doubleClick;
      #endregion

      #region #### M1 I4 SUPPORTS ####
      addInfoReactions = "Purple circles stand for fixed rotations, green arrows for fixed translations";
      _suppCheck = new MenuCheckBox(11, "check_supports", "Supports");
      _suppCheck.ValueChanged += _suppCheck__valueChanged;
      _suppCheck.Active = displayProperties.displaySupport;
      _suppCheck.Header = "Activates/deactivates the display of support conditions." + "\n" + addInfoReactions;
      _suppSlider = new MenuSlider(12, "slider_supports", 0.0, displayProperties.supportScale * 5, displayProperties.supportScale, 2);
      _suppSlider.ValueChanged += _suppSlider__valueChanged;
      _suppSlider.Header = "Scales support condition symbols." + doubleClick;
      #endregion

      #region #### M1 I5 LOCAL AXES ####
      addInfoReactions = "Red/Green/Blue corresponds to local X-, Y-, and Z-axis.";
      _displayLocalAxesCheck = new MenuCheckBox(14, "check_localaxes", "Local axes");
      _displayLocalAxesCheck.ValueChanged += _displayLocalAxesCheck__valueChanged;
      _displayLocalAxesCheck.Active = displayProperties.displayLocalAxes;
      _displayLocalAxesCheck.Header = "Activates/deactivates the display of local element coordinate systems.\n" + addInfoReactions;
      _axesSlider = new MenuSlider(15, "slider_localaxes", 0.0, displayProperties.localAxisScale * 5, displayProperties.localAxisScale, 2);
      _axesSlider.ValueChanged += _axesSlider__valueChanged;
      _axesSlider.Header = "Scales the local element coordinate system symbols." + "\n" + addInfoReactions + doubleClick;
      #endregion

      #region #### M1 I6 JOINTS ####
      addInfoReactions = "Pink circles stand for released rotations, light yellow arrows for released translations";
      _displayJointsCheck = new MenuCheckBox(17, "check_joints", "Joints");
      _displayJointsCheck.ValueChanged += _displayJointsCheck__valueChanged;
      _displayJointsCheck.Active = displayProperties.displayJoints;
      _displayJointsCheck.Header = "Activates/deactivates the display of joint symbols.\n" + addInfoReactions;
      _jointsSlider = new MenuSlider(18, "slider_joints", 0.0, displayProperties.jointsScale * 5, displayProperties.jointsScale, 2);
      _jointsSlider.ValueChanged += _jointsSlider__valueChanged;
      _jointsSlider.Header = "Scales the joint symbols." + "\n" + addInfoReactions + doubleClick;
      #endregion

      #region ##### M2 RENDERING ####

      #region #### M2 I1 DEFORM SEGMENT LENGTH ####
      // Controls appear in the scales panel in the order added: each check box directly before its
      // slider.
      scaleMenu.AddControl(_dispCheck);
      scaleMenu.AddControl(_dispSlider);
      scaleMenu.AddControl(_reactCheck);
      scaleMenu.AddControl(_reactSlider);
      scaleMenu.AddControl(_loadCheck);
      scaleMenu.AddControl(_loadSlider);
      scaleMenu.AddControl(_suppCheck);
      scaleMenu.AddControl(_suppSlider);
      scaleMenu.AddControl(_displayLocalAxesCheck);
      scaleMenu.AddControl(_axesSlider);
      scaleMenu.AddControl(_displayJointsCheck);
      scaleMenu.AddControl(_jointsSlider);

      // The unit factories supply the unit suffix unitB used in tooltips; m also serves
      // OnComponentLoaded for converting the segment length.
      var conv = UnitsConversionFactories.Conv();
      var m = conv.m();
      var kN = conv.kN();
      var kg = conv.kg();

      string addiInfo = "Reduce this value to make the deformed shape of beams appear smoother. '0' means no segmentation.";
      var segStatTxt = new MenuStaticText();
      segStatTxt.Text = "Length/Segment " + m.unitB;
      segStatTxt.Header = "Controls the length " + m.unitB + " of segments of deformed beams.\n" + addiInfo;
      // Bounds are 5% and 500% of the stored segment length, starting at the stored value; for a
      // stored 1.0 that gives 0.05 to 5.0.
      _secLSlider = new MenuSlider(2,
        "slider_segmentscale",
        displayProperties.maxSectLength * 0.05,
        displayProperties.maxSectLength * 5, displayProperties.maxSectLength, 2);
      _secLSlider.ValueChanged += _secLSlider__valueChanged;
      _secLSlider.Header = "Scales the length " + m.unitB + " of segments of deformed beams.\n" + addiInfo + doubleClick;
      #endregion

      #region #### M2 I2 COLOR THRESHOLDS ####

      var lowerThreshStatTxt = new MenuStaticText();
      lowerThreshStatTxt.Text = "Upper Result Threshold";
      lowerThreshStatTxt.Header = "Controls the upper numerical range of displayed results.\n";
      // The upper threshold starts at 100 and the lower at 0, which in the default percentage mode
      // spans the whole result range.
      _resUpperThrashSlider = new MenuSlider(4,
        "slider_resupper",
        0, 100.0, 100.0, 2);
      _resUpperThrashSlider.ValueChanged += _resUpperThrashSlider__valueChanged;
      _resUpperThrashSlider.Header = "Scales the numerical range of displayed results.\n" + doubleClick;

      var upperThreshStatTxt = new MenuStaticText();
      upperThreshStatTxt.Text = "Lower Result Threshold";
      upperThreshStatTxt.Header = "Controls the lower numerical range of displayed results.\n";
      _resLowerThrashSlider = new MenuSlider(6,
        "slider_reslower",
        0, 100.0, 0.0, 2);
      _resLowerThrashSlider.ValueChanged += _resLowerThrashSlider__valueChanged;
      _resLowerThrashSlider.Header = "Scales the numerical range of displayed results.\n" + doubleClick;

      var pattTypeTxt = new MenuStaticText();
      pattTypeTxt.Text = "Result Thresholds as";
      pattTypeTxt.Header = "Controls whether result thresholds shall be absolute values or percentages of value range.\n" + addiInfo;
      // MinActive and MaxActive of 1 keep exactly one mode active. Button 0 (percent) is switched
      // on below, and SolveInstance maps pattern[0] to asPercentage.
      _thrashGrp = new MenuRadioButtonGroup(10, "radiogrp_thrash");
      _thrashGrp.Direction = MenuRadioButtonGroup.LayoutDirection.Vertical;
      _thrashGrp.ValueChanged += _thrashGrp__valueChanged;
      _thrashGrp.MaxActive = 1;
      _thrashGrp.MinActive = 1;
      _resThrashPercent =
        new MenuRadioButton(0, "radio_thrashperc", "% of range",
          MenuRadioButton.Alignment.Horizontal);
      _resThrashPercent.Header = "Sets interpretation of results thresholds";
      _resThrashAbsolut =
        new MenuRadioButton(1, "radio_thrashabs", "absolute value",
          MenuRadioButton.Alignment.Horizontal);
      _resThrashAbsolut.Header = "Sets interpretation of results thresholds";
      _thrashGrp.AddButton(_resThrashPercent);
      _thrashGrp.AddButton(_resThrashAbsolut);
      _thrashGrp.SetActive(0);

      #endregion

      renderingMenu.AddControl(segStatTxt);
      renderingMenu.AddControl(_secLSlider);
      renderingMenu.AddControl(lowerThreshStatTxt);
      renderingMenu.AddControl(_resUpperThrashSlider);
      renderingMenu.AddControl(upperThreshStatTxt);
      renderingMenu.AddControl(_resLowerThrashSlider);
      renderingMenu.AddControl(pattTypeTxt);
      renderingMenu.AddControl(_thrashGrp);
      #endregion

      #region ##### M3 TAGS ####

      #region #### M3 I1 NODE TAG ####
      // addiInfo is likewise reused as tooltip text for the tag check boxes, reassigned before
      // each use.
      addiInfo = "Nodes are numbered consecutively starting from '0'.";
      _nodeTagCheck = new MenuCheckBox(2, "check_nodetag", "Node tags");
      _nodeTagCheck.ValueChanged += _nodeTagCheck__valueChanged;
      _nodeTagCheck.Active = displayProperties.displayNodeTags;
      _nodeTagCheck.Header = "Enables/disables the display of node numbers.\n" + addiInfo;
      #endregion

      #region #### M3 I2 Elem TAG ####
      addiInfo =
        "Elements are numbered consecutively starting from '0'. Meshes count as one element.";
      _elemTagCheck = new MenuCheckBox(4, "check_elemtag", "Element tags");
      _elemTagCheck.ValueChanged += _elemTagCheck__valueChanged;
      _elemTagCheck.Active = displayProperties.displayElemTags;
      _elemTagCheck.Header = "Enables/disables the display of element numbers.\n" + addiInfo;
      #endregion

      #region #### M3 I3 Elem-ID TAG ####
      addiInfo =
        "Elements can be given non-unique names on creation. " +
        "These can be used for reference single elements and element sets.\n" +
        "Regular expressions as references (they start with '&' and " +
        "correspond to Perl syntax) can be used to construct sets.";
      _elemIDCheck = new MenuCheckBox(6, "check_elemid", "Element Ids");
      _elemIDCheck.ValueChanged += _elemIDCheck__valueChanged;
      _elemIDCheck.Active = displayProperties.displayElemID;
      _elemIDCheck.Header = "Enables/disables the display of element numbers.\n" + addiInfo;
      // Sits in the tags panel but drives displayElements, which per its tooltip governs whether
      // deformed element axes reach the curve output.
      _ElementAxesCheck = new MenuCheckBox(16, "check_elems", "Elements");
      _ElementAxesCheck.ValueChanged += _ElementAxesCheck__valueChanged;
      _ElementAxesCheck.Active = displayProperties.displayElements;
      _ElementAxesCheck.Header =
        "Enables/disables the output/display of deformed element axes at the 'def.Curves' output-plug.";
      #endregion

      #region #### M3 I4 CS TAG ####
      _CSTypeCheck = new MenuCheckBox(8, "check_cstype", "CroSec names");
      _CSTypeCheck.ValueChanged += _CSTypeCheck__valueChanged;
      _CSTypeCheck.Active = displayProperties.displayCSName;
      _CSTypeCheck.Header = "Enables/disables the display of cross section names.";
      #endregion

      #region #### M3 I5 MAT TAG ####
      _MatTypeCheck = new MenuCheckBox(10, "check_mattype", "Material names");
      _MatTypeCheck.ValueChanged += _MatTypeCheck__valueChanged;
      _MatTypeCheck.Active = displayProperties.displayMatName;
      _MatTypeCheck.Header = "Enables/disables the display of material names.";
      #endregion

      #region #### M3 I6 Eccen TAG ####
      addiInfo =
        "Beams and trusses can be offset with respect to the line between start- and end-node.\n" +
        "For trusses this is purely visual. For beams this means additional bending in case of normal forces.";
      _EccentCheck = new MenuCheckBox(12, "check_eccent", "Eccentricities");
      _EccentCheck.ValueChanged += _EccentCheck__valueChanged;
      _EccentCheck.Active = displayProperties.displayEccent;
      _EccentCheck.Header = "Enables/disables the display of eccentricity symbols.";
      #endregion

      #region #### M3 I7 Load TAG ####
      _LoadNumsCheck = new MenuCheckBox(14, "check_load", "Load values");
      _LoadNumsCheck.ValueChanged += _LoadNumsCheck__valueChanged;
      _LoadNumsCheck.Active = displayProperties.displayLoadNums;
      _LoadNumsCheck.Header = "Enables/disables the numerical display of load magnitudes " + kN.unitB + " and point masses " + kg.unitB + ".";
      #endregion

      #region #### M3 I8 NII TAG ####
      _NIINumsCheck = new MenuCheckBox(18, "check_nii", "NII");
      _NIINumsCheck.ValueChanged += _NIINumsCheck__valueChanged;
      _NIINumsCheck.Active = displayProperties.displayNIINums;
      _NIINumsCheck.Header =
        "Enables/disables the numerical display of NII " + kN.unitB + " which is the normal force used to calculate ThII effects.";
      #endregion

      #region #### M3... ADDING TAGS ####

      tagsMenu.AddControl(_nodeTagCheck);
      tagsMenu.AddControl(_elemTagCheck);
      tagsMenu.AddControl(_elemIDCheck);
      tagsMenu.AddControl(_CSTypeCheck);
      tagsMenu.AddControl(_MatTypeCheck);
      tagsMenu.AddControl(_EccentCheck);
      tagsMenu.AddControl(_LoadNumsCheck);
      tagsMenu.AddControl(_ElementAxesCheck);
      tagsMenu.AddControl(_NIINumsCheck);
      #endregion
      #endregion

      #region ##### M4 COLORING ####

      // MinActive 0 allows every button to be off, which OnComponentLoaded maps to color_none.
      // Button indices 0, 1, 2 match the pattern positions checked there.
      _colorGrp = new MenuRadioButtonGroup(2, "radiogrp_color");
      _colorGrp.Direction = MenuRadioButtonGroup.LayoutDirection.Vertical;
      _colorGrp.ValueChanged += _colorGrp__valueChanged;
      _colorGrp.MaxActive = 1;
      _colorGrp.MinActive = 0;
      var elemCol =
        new MenuRadioButton(0, "radio_elemcolor", "Elements",
          MenuRadioButton.Alignment.Horizontal);
      elemCol.Name = "Elements";
      var cressecCol =
        new MenuRadioButton(1, "radio_croseccolor", "Cross sections",
          MenuRadioButton.Alignment.Horizontal);
      cressecCol.Name = "Cross sections";
      var matCol = 
        new MenuRadioButton(2, "radio_materialcolor", "Materials",
          MenuRadioButton.Alignment.Horizontal);
      matCol.Name = "Materials";
      _colorGrp.AddButton(elemCol);
      _colorGrp.AddButton(cressecCol);
      _colorGrp.AddButton(matCol);
      structColorMenu.AddControl(_colorGrp);
      #endregion

      #region ##### M6 LOADCASE SELECTION ####

      // Once a model has load cases, drop-down item 0 is '---all---'. SolveInstance subtracts one
      // from the selected index, so 'all' becomes -1 and item k becomes load case k-1.
      addiInfo = "'All' means that all present result-cases are superimposed.\n" +
                 "'empty' means there are no model-cases defined.\n" +
                 "Result-factors for superimposition can be set via the 'ResFactor'-input-plug.";
      MenuPanel loadPanel = new MenuPanel(0, "panel_load");
      loadPanel.Header = "Set here the load case for display.\n" + addiInfo;
      var loadMenu = new GH_ExtendableMenu(3, "menu_load");
      loadMenu.Name = "Result-Case";
      loadMenu.Header = "Set here the result-case for display.\n" + addiInfo;
      loadMenu.AddControl(loadPanel);
      attr.AddMenu(loadMenu);

      // Created without items; entries appear only after updateDropDownMenu runs during a solve.
      _loadDrop = new MenuDropDown(1, "dropdown_loads", "loads");
      _loadDrop.VisibleItemCount = 10;
      _loadDrop.ValueChanged += _loadDrop__valueChanged;
      _loadDrop.Header = "Set here the result-case for display.\n" + addiInfo;
      loadPanel.AddControl(_loadDrop);
      #endregion

    }
    #endregion

    /// <summary>
    /// Box of the model this component solved last; null before any solve has run.
    /// </summary>
    BoundingBox3 bounding_box_;

    #region clippingBox_override
    /// <summary>
    /// Merges the base preview box with the last solved model's box, then scales the result by 100
    /// about its center so geometry drawn well beyond the model, such as magnified deformations,
    /// still lies inside. A box 2 units wide becomes 200 wide around the same center. If the
    /// diagonal is still under 1e-5, as for a single point, the box is inflated by 100 in each
    /// direction.
    /// </summary>
    public override BoundingBox ClippingBox
    {
      get
      {
        BoundingBox result = base.ClippingBox;
        if (bounding_box_ != null)
          result.Union(bounding_box_.Convert());
        result.Transform(Transform.Scale(result.Center, 100.0));
        if (result.Diagonal.Length < 0.00001)
          result.Inflate(100);
        return result;
      }
    }
    #endregion

    #region GUI_CHANGES
    #region onComponentLoaded
    /// <summary>
    /// Copies the state of every widget into displayProperties. It runs when Grasshopper loads the
    /// component and again at the start of each SolveInstance, so each solve reads the current
    /// widget state rather than only the values the handlers last wrote.
    /// </summary>
    protected override void OnComponentLoaded()
    {
      var conv = UnitsConversionFactories.Conv();
      var m = conv.m();
      base.OnComponentLoaded();
      displayProperties.displayNodeTags = _nodeTagCheck.Active;
      displayProperties.displayElemTags = _elemTagCheck.Active;
      displayProperties.displayElemID = _elemIDCheck.Active;
      displayProperties.displayCSName = _CSTypeCheck.Active;
      displayProperties.displayMatName = _MatTypeCheck.Active;
      displayProperties.displayEccent = _EccentCheck.Active;
      displayProperties.displayLoadNums = _LoadNumsCheck.Active;
      displayProperties.displayNIINums = _NIINumsCheck.Active;
      displayProperties.displayElements = _ElementAxesCheck.Active;

      displayProperties.dispScale_sliderSetting = _dispSlider.Value;
      displayProperties.displayDisp = _dispCheck.Active;
      displayProperties.displayReact = _reactCheck.Active;
      displayProperties.displayLocalAxes = _displayLocalAxesCheck.Active;
      displayProperties.displayJoints = _displayJointsCheck.Active;
      // Unlike the other values copied here, the segment length is passed through m.toBase from
      // the unit factory before being stored.
      displayProperties.maxSectLength = m.toBase(_secLSlider.Value);
      displayProperties.loadScale = _loadSlider.Value;
      displayProperties.reactScale = _reactSlider.Value;
      displayProperties.displayLoad = _loadCheck.Active;                 
      displayProperties.supportScale = _suppSlider.Value;
      displayProperties.displaySupport = _suppCheck.Active;
      displayProperties.resRenderRange.upperLimit = _resUpperThrashSlider.Value;
      displayProperties.resRenderRange.lowerLimit = _resLowerThrashSlider.Value;
      displayProperties.resRenderRange.lowerLimit = _resLowerThrashSlider.Value;
      // True when the percent button (index 0) is active, false in absolute-value mode.
      displayProperties.resRenderRange.asPercentage = _thrashGrp.GetPattern()[0];
      displayProperties.localAxisScale = _axesSlider.Value;
      displayProperties.jointsScale = _jointsSlider.Value;
      // Tests the buttons in the order elements, cross sections, materials; with MaxActive 1 at
      // most one is set, and none set yields color_none.
      if (_colorGrp.GetPattern()[0])
        displayProperties.structureColor = BasicDisplay.StructureColorType.color_elements;
      else if (_colorGrp.GetPattern()[1])
        displayProperties.structureColor = BasicDisplay.StructureColorType.color_crosecs;
      else if (_colorGrp.GetPattern()[2])
        displayProperties.structureColor = BasicDisplay.StructureColorType.color_materials;
      else
        displayProperties.structureColor = BasicDisplay.StructureColorType.color_none;
    }
    #endregion

    /// <summary>
    /// The colour choice is not stored here; OnComponentLoaded reads the group's pattern at the
    /// start of the solve that setModelProps triggers.
    /// </summary>
    private void _colorGrp__valueChanged(object sender, EventArgs e)
    {
      _colorGrp.GetPattern();
      setModelProps();
    }

    #region GUI_settings_m2

    #region 
    /// <summary>
    /// Stores the raw slider value; the next solve overwrites it with the toBase-converted value in
    /// OnComponentLoaded.
    /// </summary>
    private void _secLSlider__valueChanged(object sender, EventArgs e)
    {
      MenuSlider slider = (MenuSlider)sender;
      displayProperties.maxSectLength = slider.Value;
      setModelProps();
    }

    /// <summary>
    /// Only requests a new solve; SolveInstance reads _loadDrop.Value directly to choose the
    /// visible load case.
    /// </summary>
    private void _loadDrop__valueChanged(object sender, EventArgs e)
    {
      MenuDropDown dd = (MenuDropDown)sender;
      setModelProps();
    }

    #endregion

    #region structure tags

    /// <summary>
    /// Each tag handler copies the check state into its displayProperties flag and then requests a
    /// new solve through setModelProps.
    /// </summary>
    private void _nodeTagCheck__valueChanged(object sender, EventArgs e)
    {
      MenuCheckBox check = (MenuCheckBox)sender;
      displayProperties.displayNodeTags = check.Active;
      setModelProps();
    }

    private void _elemTagCheck__valueChanged(object sender, EventArgs e)
    {
      MenuCheckBox check = (MenuCheckBox)sender;
      displayProperties.displayElemTags = check.Active;
      setModelProps();
    }


    private void _elemIDCheck__valueChanged(object sender, EventArgs e)
    {
      MenuCheckBox check = (MenuCheckBox)sender;
      displayProperties.displayElemID = check.Active;
      setModelProps();
    }

    private void _CSTypeCheck__valueChanged(object sender, EventArgs e)
    {
      MenuCheckBox check = (MenuCheckBox)sender;
      displayProperties.displayCSName = check.Active;
      setModelProps();
    }

    private void _MatTypeCheck__valueChanged(object sender, EventArgs e)
    {
      MenuCheckBox check = (MenuCheckBox)sender;
      displayProperties.displayMatName = check.Active;
      setModelProps();
    }

    private void _EccentCheck__valueChanged(object sender, EventArgs e)
    {
      MenuCheckBox check = (MenuCheckBox)sender;
      displayProperties.displayEccent = check.Active;
      setModelProps();
    }

    private void _LoadNumsCheck__valueChanged(object sender, EventArgs e)
    {
      MenuCheckBox check = (MenuCheckBox)sender;
      displayProperties.displayLoadNums = check.Active;
      setModelProps();
    }

    private void _NIINumsCheck__valueChanged(object sender, EventArgs e)
    {
      MenuCheckBox check = (MenuCheckBox)sender;
      displayProperties.displayNIINums = check.Active;
      setModelProps();
    }

    private void _ElementAxesCheck__valueChanged(object sender, EventArgs e)
    {
      MenuCheckBox check = (MenuCheckBox)sender;
      displayProperties.displayElements = check.Active;
      setModelProps();
    }
    #endregion
    #endregion

    #region GUI_settings_m1

    /// <summary>
    /// The scale and visibility handlers follow the same pattern. The stored values reach the model
    /// when SolveInstance assigns a clone of displayProperties to m.dp.basic.
    /// </summary>
    private void _dispSlider__valueChanged(object sender, EventArgs e)
    {
      MenuSlider slider = sender as MenuSlider;
      displayProperties.dispScale_sliderSetting = slider.Value;
      setModelProps();
    }
    private void _dispCheck__valueChanged(object sender, EventArgs e)
    {
      MenuCheckBox check = (MenuCheckBox)sender;
      displayProperties.displayDisp = check.Active;
      setModelProps();
    }

    private void _loadSlider__valueChanged(object sender, EventArgs e)
    {
      MenuSlider slider = (MenuSlider)sender;
      displayProperties.loadScale = slider.Value;
      setModelProps();
    }
    private void _loadCheck__valueChanged(object sender, EventArgs e)
    {
      MenuCheckBox check = (MenuCheckBox)sender;
      displayProperties.displayLoad = check.Active;
      setModelProps();
    }
    private void _reactSlider__valueChanged(object sender, EventArgs e)
    {
      MenuSlider slider = (MenuSlider)sender;
      displayProperties.reactScale = slider.Value;
      setModelProps();
    }
    private void _reactCheck__valueChanged(object sender, EventArgs e)
    {
      MenuCheckBox check = (MenuCheckBox)sender;
      displayProperties.displayReact = check.Active;
      setModelProps();
    }
    private void _suppSlider__valueChanged(object sender, EventArgs e)
    {
      MenuSlider slider = (MenuSlider)sender;
      displayProperties.supportScale = slider.Value;
      setModelProps();
    }
    private void _suppCheck__valueChanged(object sender, EventArgs e)
    {
      MenuCheckBox check = (MenuCheckBox)sender;
      displayProperties.displaySupport = check.Active;
      setModelProps();
    }

    private void _axesSlider__valueChanged(object sender, EventArgs e)
    {
      MenuSlider slider = (MenuSlider)sender;
      displayProperties.localAxisScale = slider.Value;
      setModelProps();
    }

    private void _displayLocalAxesCheck__valueChanged(object sender, EventArgs e)
    {
      MenuCheckBox check = (MenuCheckBox)sender;
      displayProperties.displayLocalAxes = check.Active;
      setModelProps();
    }
    
    private void _jointsSlider__valueChanged(object sender, EventArgs e)
    {
      MenuSlider slider = (MenuSlider)sender;
      displayProperties.jointsScale = slider.Value;
      setModelProps();
    }
    private void _displayJointsCheck__valueChanged(object sender, EventArgs e)
    {
      MenuCheckBox check = (MenuCheckBox)sender;
      displayProperties.displayJoints = check.Active;
      setModelProps();
    }
    #endregion

    #region GUI_settings_m2_2
    /// <summary>
    /// The value is read as a percentage or an absolute result value, depending on the mode chosen
    /// in _thrashGrp.
    /// </summary>
    private void _resUpperThrashSlider__valueChanged(object sender, EventArgs e)
    {
      MenuSlider slider = (MenuSlider)sender;
      displayProperties.resRenderRange.upperLimit = slider.Value;
      setModelProps();
    }

    private void _resLowerThrashSlider__valueChanged(object sender, EventArgs e)
    {
      MenuSlider slider = (MenuSlider)sender;
      displayProperties.resRenderRange.lowerLimit = slider.Value;
      setModelProps();
    }

    /// <summary>
    /// pattern[0] is the percent button, so true selects percentage mode.
    /// </summary>
    private void _thrashGrp__valueChanged(object sender, EventArgs e)
    {
      MenuRadioButtonGroup grp = (MenuRadioButtonGroup)sender;
      List<bool> pattern = grp.GetPattern();
      displayProperties.resRenderRange.asPercentage = pattern[0];
      setModelProps();
    }
    #endregion

    /// <summary>
    /// Rebuilds the drop-down from the given names while trying to keep the current index. With
    /// names present, '---all---' is item 0 followed by the names, and the old index is reassigned
    /// only if it still exists. With a selection of 3 and two names, items 0 to 2 exist and the
    /// index is not reassigned. An empty list leaves the drop-down empty.
    /// </summary>
    private void updateDropDownMenu(List<string> _lcs)
    {
      int current = _loadDrop.Value;
      _loadDrop.Clear();
      if (_lcs.Count > 0)
      {
        _loadDrop.AddItem("---all---", "---all---");
        for (int i = 0; i < _lcs.Count; i++)
          _loadDrop.AddItem(_lcs[i], _lcs[i]);
        if (_loadDrop.Items.Count > current)
          _loadDrop.Value = current;
      }
    }
    #endregion


    /// <summary>
    /// Every widget handler ends here; ExpireSolution(true) marks the component expired and
    /// recomputes it, which runs SolveInstance with the updated settings.
    /// </summary>
    protected void setModelProps()
    {
      ExpireSolution(true);
    }

    #region solverFunction
    /// <summary>
    /// The order of steps matters. Widget state is synced first, then the model is cloned and
    /// filtered. Display settings are attached before setVisibleLoadCase and setVisibility use
    /// them, and the FE model is built if missing. Only after that is the deformed copy derived and
    /// geometry collected. Any early return leaves every output unset for this iteration.
    /// </summary>
    protected override void SolveInstance(IGH_DataAccess DA)
    {
      #region set values currently choosen in GUI
      // Pulls every widget value into displayProperties before it is cloned into the model further
      // down.
      OnComponentLoaded();
      int visibleRCIdx = -1;
      DA.GetData(2, ref visibleRCIdx);
      // Item 0 is '---all---', so selecting it gives -1 and item 1 gives load case 0.
      int visibleLCIdx = _loadDrop.Value - 1;
      #endregion

      #region read and transfer plotting values
      // Replaced on each solve so colors from an earlier run do not remain once the plug is
      // emptied.
      displayProperties.plotColors = new List<Color>();
      var plotterColors = new List<Color>();
      if (DA.GetDataList(3, plotterColors))
      {
        for (int cIdx = 0; cIdx < plotterColors.Count; cIdx++)
          displayProperties.plotColors.Add(plotterColors[cIdx]);
      }
      #endregion

      #region collect
      GH_Model gh_m = null;
      DA.GetData(0, ref gh_m);
      // Without a model the method ends here and nothing is output.
      if (gh_m == null)
        return;
      Model m = gh_m.Value;
      // Every later step changes the object returned by Clone, not gh_m.Value.
      m = m.Clone();
      m.fe2model();

      // Filters are reset on each solve so ids or Breps from earlier input do not carry over.
      displayProperties.visible_elem_ids.Clear();
      displayProperties.inside_brep = null;

      List<IGH_Goo> idsBreps = new List<IGH_Goo>();
      if (DA.GetDataList(4, idsBreps))
      {
        List<Brep> breps = new List<Brep>();
        string elem_id = "";
        Brep brep = null;
        foreach (IGH_Goo e in idsBreps)
        {
          // Null items in the list are skipped rather than reported.
          if (object.ReferenceEquals(e, null))
            continue;

          // Strings take precedence: an item convertible to a string is never tested as a Brep.
          if (GHUtils.convert(e, ref elem_id))
          {
            elem_id = Quadaria.Utilities.Utils.removeNonVisibleCharacters(elem_id);
            // Strings that become empty after non-visible characters are removed are dropped.
            if (elem_id != "")
              displayProperties.visible_elem_ids.Add(elem_id);
          }
          else if (GHUtils.convert(e, ref brep))
          {
            breps.Add(brep);
          }
          else
          {
            // One unconvertible item aborts the whole solve with an error that names the
            // iteration.
            AddRuntimeMessage(GH_RuntimeMessageLevel.Error, 
              "ModelView " + DA.Iteration.ToString() + ": " + 
              "Input plug 'Ids|Breps': could not convert values to strings or breps.");
            return;
          }
        }

        // All collected Breps go into a single InsideBrep together with the model; when no Brep
        // was given inside_brep stays null.
        if (breps.Count != 0)
          displayProperties.inside_brep = new InsideBrep(breps, m);
      }

      // Kept for ClippingBox; an early return above leaves the box from the previous solve in
      // place.
      bounding_box_ = m.BoundingBox;
      #endregion

      #region modelRelatedDisplayProps
      // The model receives Clone results for its ModelDisp and for displayProperties instead of
      // the component's own displayProperties instance.
      m.dp = (ModelDisp)m.dp.Clone();
      m.dp.basic = (BasicDisplay)displayProperties.Clone();
      // modelView is set on the model's display settings before setVisibleLoadCase and
      // setVisibility run.
      m.dp.modelView = true;

      // visibleLCIdx comes from the drop-down (-1 for 'all') and visibleRCIdx from the result-case
      // plug (-1 unless supplied).
      m.dp.setVisibleLoadCase(visibleLCIdx, visibleRCIdx, m);
      #endregion

      #region load-case-factors

      // Covers the case where GetDataList reports no data, giving one factor of 1.0.
      List<double> res_factor = new List<double>();
      if (DA.GetDataList(1, res_factor) == false)
        res_factor.Add(default_res_factor_plug);

      // for each loadcase its factor should be given
      Quadaria.Utilities.Utils.blowUp(res_factor, m.numLC);
      // The factors are applied after blowUp has been given the list and m.numLC.
      m.setLoadCaseFactors(res_factor);
      #endregion

      #region dropDown
      // update dropDown-menu on GUI
      List<String> loadnames = new List<string>(m.numLC);
      // Names are result_type plus a zero-based index; with numLC 2 the drop-down shows
      // '---all---', then result_type followed by 0 and by 1.
      for (int i = 0; i < m.numLC; i++)
        loadnames.Add(m.result_type + " " + i.ToString());
      updateDropDownMenu(loadnames);
      #endregion

      #region build

      // applying GUI or plugged in model-display settings on mesh and curves
      try
      {
        // setVisibility may throw ModelException; its message becomes a component error and the
        // solve ends with no outputs.
        m.dp.setVisibility(m); // m is passed only to be able throw exception			
      }
      catch (ModelException e)
      {
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, e.Message);
        return;
      }

      // The FE model is built here only if the model does not already hold one.
      if (m.febmodel == null)
        m.buildFEModel();

      Model defModel = m.Clone();
      // Without displacements, defModel stays an undeformed clone of m.
      if (defModel.displacementsReady())
      {
        // defModel gets its own deepclone of the FE model. Setting swigCMemOwn to true makes that
        // SWIG wrapper own the native object, so it is released when the wrapper is disposed.
        // updateDeformation then runs on m with defModel as its argument.
        defModel.febmodel = (priletix.Model)(m.febmodel.deepclone());
        defModel.febmodel.swigCMemOwn = true;
        m.updateDeformation(defModel);
      }

      #endregion

      #region output
      // The deformed model is output before geometry collection and does not depend on it.
      DA.SetData(3, new GH_Model(defModel));
      var crvs = new List<PolyLine3>();
      var meshs = new List<IMesh>();

      // collectGeometry fills both empty lists from m, using the display settings attached to
      // m.dp.
      m.dp.collectGeometry(m,
                           crvs,
                           meshs);

      // ToGH converts the collected meshes and polylines into Grasshopper goo for the list
      // outputs.
      List<GH_Mesh> ghms = ToGH.Values(meshs);
      List<GH_Curve> ghcs = ToGH.Values(crvs);

      DA.SetDataList(1, ghms); // mesh-output
      DA.SetDataList(2, ghcs); // curve-output
      #endregion

      // The model output is set last, after every other output.
      DA.SetData(0, new GH_Model(m)); // model-output
    }
    #endregion

    /// <summary>
    /// Grasshopper identifies the component by this GUID in saved definitions, so changing it stops
    /// existing files from finding it.
    /// </summary>
    public override Guid ComponentGuid => new Guid("{F000CD1B-F011-4FFA-889A-FBC08FFB2D54}");

    protected override Bitmap Icon => Properties.Resources.ModelViewer;

    /// <summary>
    /// Primary exposure puts the component in the first group of its subcategory panel.
    /// </summary>
    public override GH_Exposure Exposure => GH_Exposure.primary;
  }

}

/*
 * Takes a Quadaria model and applies the display settings gathered from the component's extendable
 * menus and inputs. It outputs the model, the deformed mesh, the deformed axes and a second clone
 * for the deformed state. Setup builds four menus of check boxes, sliders and radio groups, plus a
 * load-case drop-down. Each widget handler writes its value into the shared displayProperties
 * object and then expires the solution. SolveInstance first calls OnComponentLoaded to copy every
 * widget state into displayProperties again. It then clones the input model, applies element
 * filters, the load-case selection and the factors, refreshes the drop-down from the model's
 * load-case count, and collects the geometry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Special;
using Grasshopper.Kernel.Types;
using Quadaria.GHopper.Geometry;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Models;
using Quadaria.Properties;
using Quadaria.Utilities;
using Rhino;
using RhinoMath=Rhino.RhinoMath;
using Rhino.Geometry;

namespace Quadaria.GHopper.Models.Deprecated
{
  /// <summary> 
  /// Inputs for this component are the parameters that control the derived
  /// 'model view' and 'beam view' components.
  /// </summary>
  public class Component_ModelView_4_OBSOLETE : GH_ExtendableComponent
  {
    /// <summary>
    /// Default for the LCFactor input, and the single factor SolveInstance uses when that input
    /// supplies no list.
    /// </summary>
    static double default_disp_factor_plug = 1.0;
    /// <summary>
    /// Initial deformation slider value; the slider range runs from 0 to twice this, so 0 to 100
    /// with 50 selected at start.
    /// </summary>
    static double default_disp_factor_slider = 50.0;
    /// <summary>
    /// Default for the LCIndex input; SolveInstance subtracts one from it, so with the default the
    /// value reaching setVisibleLoadCase is -1.
    /// </summary>
    static int default_visibleLC_inputPlug = 0;

    #region global variables

    // ModelView Panel Controls
    // controls about Displayed Structure Scaling;

    MenuCheckBox _dispCheck;
    /// <summary>
    /// Its value is stored as dispScale_sliderSetting in displayProperties, not as a direct
    /// displacement factor.
    /// </summary>
    MenuSlider _dispSlider;

    /// <summary>
    /// Each check box from here on pairs with the slider after it: the box toggles one kind of
    /// symbol and the slider scales it. Their handlers write to matching displayProperties fields.
    /// </summary>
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
    
    // stuff for beam splitting during deformation
    MenuSlider _secLSlider;
    
    // sliders to control lower and upper visualisation thrash
    MenuSlider _resUpperThrashSlider;
    /// <summary>
    /// Upper and lower thresholds are stored in displayProperties.resRenderRange; how they are read
    /// depends on _thrashGrp.
    /// </summary>
    MenuSlider _resLowerThrashSlider;
    /// <summary>
    /// Exactly one button is active here; pattern index 0 is the percentage button, so
    /// GetPattern()[0] sets resRenderRange.asPercentage.
    /// </summary>
    MenuRadioButtonGroup _thrashGrp;
    MenuRadioButtonGroup _colorGrp; // !! can theoretically be combined with thrashGrp

    /// <summary>
    /// After Setup these buttons are reached only through the group's pattern, by their position in
    /// _thrashGrp.
    /// </summary>
    MenuRadioButton _resThrashAbsolut;
    MenuRadioButton _resThrashPercent;

    /// <summary>
    /// Tag check boxes, each mapped to one display flag in displayProperties; OnComponentLoaded
    /// copies them again on every solve.
    /// </summary>
    MenuCheckBox _nodeTagCheck;
    MenuCheckBox _elemTagCheck;
    MenuCheckBox _elemIDCheck;
    MenuCheckBox _CSTypeCheck;
    MenuCheckBox _MatTypeCheck;
    MenuCheckBox _EccentCheck;
    MenuCheckBox _LoadNumsCheck;
    MenuCheckBox _NIINumsCheck;
    MenuCheckBox _ElementAxesCheck;

    /// <summary>
    /// Item 0 is '---all---' and item i+1 is load case i, which is why SolveInstance subtracts one
    /// from the drop-down value.
    /// </summary>
    MenuDropDown _loadDrop; // input for load case selection

    /// <summary>
    /// Shared display state: handlers write to it, OnComponentLoaded refreshes it from all widgets,
    /// and SolveInstance clones it into the output model so each output keeps the settings of its
    /// own solve.
    /// </summary>
    public BasicDisplay displayProperties = new BasicDisplay();
    #endregion

    /// <summary>
    /// Each implementation of GH_Component must provide a public 
    /// constructor without any arguments.
    /// Category represents the Tab in which the component will appear, 
    /// Subcategory the panel. If you use non-existing tab or panel names, 
    /// new tabs/panels will automatically be created.
    /// </summary>
    public Component_ModelView_4_OBSOLETE() : base("Model View (Quadaria3D)", "ModelView",
        "Lets you inspect the current state of the model.\n" +
        "Plug it into the data pipeline in front of 'Beam View' or 'Shell View' to control the overall model display.",
        CategoryName.name(), SubCategoryName.results())
    { }

    /// <summary>
    /// Registers all the input parameters for this component.
    /// </summary>
    protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
    {
      // Input 0 is required in practice; when it yields no model SolveInstance returns before
      // setting any output.
      pManager.AddParameter(new Param_Model(), "Model", "Model",
                            "Model to be viewed", GH_ParamAccess.item);

      // Input 1 holds one factor per load case; when nothing is supplied SolveInstance substitutes
      // a single default_disp_factor_plug.
      pManager.AddNumberParameter("Load case factors for linear superposition", "LCFactor",
        "Factors for scaling deformation of " +
        "one or several load-cases.\n" +
        "In case this is a list each factor is applied to the corresponding load-case." +
        "Select ---all--- in drop down list for load-cases to superimpose them.",
        GH_ParamAccess.list,
        default_disp_factor_plug);
      // Optional flags are set by index, so they must stay in step with the order in which the
      // inputs are added.
      Params.Input[1].Optional = true;

      // Input 2 is read as an integer and decremented by one in SolveInstance before it reaches
      // setVisibleLoadCase.
      pManager.AddIntegerParameter("Index of visible loadcase", "LCIndex",
        "This number is added to the visible load-case index \n" +
          "selected at the load-case drop-down-list of the \n" +
          "ModelView-component. Setting the drop-down-list to '--all--' and LCIndex \n" +
          "to 0 results in the first load-case to be visible.",
        GH_ParamAccess.item,
        default_visibleLC_inputPlug);
      Params.Input[2].Optional = true;

      // Colours are copied unchanged into displayProperties.plotColors on each solve; without this
      // input that list stays empty.
      pManager.AddColourParameter("List of colors for coloring plots", "Colors",
        "This list of colors is used for rendering colored meshes. \n" +
          "The first color is used for values below the currently visible range. \n" +
          "The last color is used for values above the currently visible range. \n" +
          "All other colors are evenly distributed in the visible range. \n" +
          "The minimum number of colors to be supplied is four.",
        GH_ParamAccess.list);
      Params.Input[3].Optional = true;

      // Items are read as generic goo so that strings and Breps can share one list; SolveInstance
      // sorts each item into either ids or Breps.
      pManager.AddGenericParameter("Element identifiers/Breps", "Ids|Breps",
        "List of identifiers of elements which shall be displayed and/or Breps which define visibility via the element nodes inside them. By default all elements are displayed. In case identifiers and Breps are given only those elements are visible which fulfill both criteria.",
        GH_ParamAccess.list);
      Params.Input[4].Optional = true;
    }

    /// <summary>
    /// Registers all the output parameters for this component.
    /// </summary>
    protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
    {
      // SolveInstance writes outputs by index: 0 model, 1 meshes, 2 curves, 3 deformed model, so
      // this order must not change.
      pManager.RegisterParam(new Param_Model(), "Model", "Model", "Model");
      
      pManager.Register_MeshParam("Deformed mesh", "defMesh",
        "Mesh of deformed structure");

      pManager.Register_CurveParam("Deformed axes", "defAxes",
                                     "Axes of deformed structure (if enabled - see 'Elements' check-box)");

      // Output 3 receives quadariaModel2, a second clone that gets its own deep-cloned FE model
      // when displacements are ready.
      pManager.RegisterParam(new Param_Model(), "Deformed model", "defModel",
        "deformed Model with nodal displacements as displayed");
    }

    /// <summary>
    /// Clearing the drop-down on reset removes the old load-case entries; the next SolveInstance
    /// refills it through updateDropDownMenu.
    /// </summary>
    protected override void OnComponentReset(GH_ExtendableComponentAttributes attr)
    {
      _loadDrop.Clear();
    }

    /// <summary>
    /// The Setup function creates the AppearancePanel and Widgets.
    /// </summary>
    protected override void Setup(GH_ExtendableComponentAttributes attr)
    {
      // Appended to the header of each slider so the tooltip tells how to change its range.
      var knobExplanation = "\nDouble-click on the knob to set the value range.";

      // Display Scale (DS)
      MenuPanel panelDS = new MenuPanel(0, "panel_displayscale");
      // Each section pairs a MenuPanel with a GH_ExtendableMenu that shows it; the widgets are
      // created further down and only then added to the panels.
      panelDS.Name = "Scales the display of structure symbols or results.";
      panelDS.Header = "Scale here the display of structure symbols or results.";

      GH_ExtendableMenu menuDS = new GH_ExtendableMenu(0, "menu_displayscale");
      menuDS.Name = "Display Scales";
      menuDS.Header = "Widgets to control the display of model properties.";
      menuDS.AddControl(panelDS);

      attr.AddMenu(menuDS);

      // Render Settings (RS)
      MenuPanel panelRS = new MenuPanel(0, "panel_rendersettings");
      panelRS.Name = "Sets properties of results renderings.";
      panelRS.Header = "Set here the properties for rendering results.";

      GH_ExtendableMenu menuRS = new GH_ExtendableMenu(1, "menu_rendersettings");
      menuRS.Name = "Render Settings";
      menuRS.Header = "Widgets to control the rendering of results.";
      menuRS.AddControl(panelRS);

      attr.AddMenu(menuRS);

      // Structure Tags (ST)
      MenuPanel panelST = new MenuPanel(0, "panel_structuretags");
      panelST.Name = "Enables/Disables structure tags.";
      panelST.Header = "Set here the display of structure tags.";

      GH_ExtendableMenu menuST = new GH_ExtendableMenu(2, "menu_structuretags");
      menuST.Name = "Structure Tags";
      menuST.Header = "Set here the display of structure tags.";
      menuST.AddControl(panelST);

      attr.AddMenu(menuST);

      // Structure Colors (SC)
      MenuPanel panelSC = new MenuPanel(0, "panel_structurecolor");
      panelSC.Name = "Enables/Disables Cross Section Colors.";
      panelSC.Header = "Set here the display of cross section colors.";

      GH_ExtendableMenu menuSC = new GH_ExtendableMenu(4, "menu_structurecolor");
      menuSC.Name = "Cross Section Colors";
      menuSC.Header = "Set here the display of cross section colors.";
      menuSC.AddControl(panelSC);

      attr.AddMenu(menuSC);


      // deformation
      _dispCheck = new MenuCheckBox(2, "check_deform", "Deformation");
      // Initial check box states and slider values come from displayProperties, so a fresh
      // component starts from the defaults of BasicDisplay.
      _dispCheck.ValueChanged += _dispCheck__valueChanged;
      _dispCheck.Name = "Deformation";
      _dispCheck.Active = displayProperties.displayDisp;
      _dispCheck.Header = "Activates/deactivates the display of deformed state";

      // Range 0 to 100 with a start of 50, derived from default_disp_factor_slider.
      _dispSlider = new MenuSlider(3, "slider_deformscale",
        0.0, default_disp_factor_slider * 2.0,
        default_disp_factor_slider, 2);
      _dispSlider.ValueChanged += _dispSlider__valueChanged;
      _dispSlider.Header = "Scales the deformation. '1' corresponds to the real displacements." +
        knobExplanation;

      // reaction forces (release texts from general behaviour to fit for panel width constraint) 
      var reactionsExplanation = "Green arrows stand for forces in the direction of the arrow. Purple arrows for moments about the arrow axis.";
      _reactCheck = new MenuCheckBox(5, "check_react", "Reactions");
      _reactCheck.ValueChanged += _reactCheck__valueChanged;
      _reactCheck.Active = displayProperties.displayReact;
      _reactCheck.Header = "Activates/deactivates the display of reaction forces and moments at supports.\n" +
        reactionsExplanation;

      // Each symbol slider spans 0 to five times the current scale and starts at that scale; a
      // scale of 2, for example, gives a range of 0 to 10 starting at 2.
      _reactSlider = new MenuSlider(6, "slider_reactscale",
        0.0, displayProperties.reactScale * 5.0,
        displayProperties.reactScale, 2);
      _reactSlider.ValueChanged += _reactSlider__valueChanged;
      _reactSlider.Header = "Scales the symbols for reaction forces/moments at supports.\n" +
        reactionsExplanation + knobExplanation;

      // loads
      _loadCheck = new MenuCheckBox(8, "check_loads", "Loads");
      _loadCheck.ValueChanged += _loadCheck__valueChanged;
      _loadCheck.Active = displayProperties.displayLoad;
      _loadCheck.Header = "Activates/deactivates the display of loads";

      _loadSlider = new MenuSlider(9, "slider_loads",
        0.0, displayProperties.loadScale * 5.0,
        displayProperties.loadScale, 2);
      _loadSlider.ValueChanged += _loadSlider__valueChanged;
      _loadSlider.Header = "Scales load symbols." + knobExplanation;

      // supports (release texts from general behaviour to fit for panel width constraint)
      var conditionsExplanation = "Purple circles stand for fixed rotations, green arrows for fixed translations";
      _suppCheck = new MenuCheckBox(11, "check_supports", "Supports");
      _suppCheck.ValueChanged += _suppCheck__valueChanged;
      _suppCheck.Active = displayProperties.displaySupport;
      _suppCheck.Header = "Activates/deactivates the display of support conditions.\n" +
        conditionsExplanation;

      _suppSlider = new MenuSlider(12, "slider_supports",
        0.0, displayProperties.supportScale * 5.0,
        displayProperties.supportScale, 2);
      _suppSlider.ValueChanged += _suppSlider__valueChanged;
      _suppSlider.Header = "Scales support condition symbols." + knobExplanation;

      var axesExplanation = "Red/Green/Blue corresponds to local X-, Y-, and Z-axis.";
      // local coordinate systems
      _displayLocalAxesCheck = new MenuCheckBox(14, "check_localaxes", "Local axes");
      _displayLocalAxesCheck.ValueChanged += _displayLocalAxesCheck__valueChanged;
      _displayLocalAxesCheck.Active = displayProperties.displayLocalAxes;
      _displayLocalAxesCheck.Header = "Activates/deactivates the display of local element coordinate systems.\n" +
        axesExplanation;

      _axesSlider = new MenuSlider(15, "slider_localaxes",
        0.0, displayProperties.localAxisScale * 5.0,
        displayProperties.localAxisScale, 2);
      _axesSlider.ValueChanged += _axesSlider__valueChanged;
      _axesSlider.Header = "Scales the local element coordinate system symbols.\n" +
        axesExplanation + knobExplanation;

      // joints (release texts from general behaviour to fit for panel width constraint)
      var jointsExplanation = "Pink circles stand for released rotations, light yellow arrows for released translations";
      _displayJointsCheck = new MenuCheckBox(17, "check_joints", "Joints");
      _displayJointsCheck.ValueChanged += _displayJointsCheck__valueChanged;
      _displayJointsCheck.Active = displayProperties.displayJoints;
      _displayJointsCheck.Header = "Activates/deactivates the display of joint symbols.\n" +
        jointsExplanation;

      _jointsSlider = new MenuSlider(18, "slider_joints",
        0.0, displayProperties.jointsScale * 5.0,
        displayProperties.jointsScale, 2);
      _jointsSlider.ValueChanged += _jointsSlider__valueChanged;
      _jointsSlider.Header = "Scales the joint symbols.\n" +
        jointsExplanation + knobExplanation;

      // assemble the display scale menu
      panelDS.AddControl(_dispCheck);
      // Controls are added in pairs, check box then slider, which fixes their order in the panel.
      panelDS.AddControl(_dispSlider);
      panelDS.AddControl(_reactCheck);
      panelDS.AddControl(_reactSlider);
      panelDS.AddControl(_loadCheck);
      panelDS.AddControl(_loadSlider);
      panelDS.AddControl(_suppCheck);
      panelDS.AddControl(_suppSlider);
      panelDS.AddControl(_displayLocalAxesCheck);
      panelDS.AddControl(_axesSlider);
      panelDS.AddControl(_displayJointsCheck);
      panelDS.AddControl(_jointsSlider);

      // render settings
      var unitsConversionFactory = Quadaria.Utilities.UnitsConversionFactories.Conv();
      // The unitB strings of these conversions are appended to labels and headers so the user sees
      // the units of lengths, forces and masses.
      var unitsInfo = unitsConversionFactory.m();
      var unitsInfoKn = unitsConversionFactory.kN();
      var unitsInfoKg = unitsConversionFactory.kg();

      // segments for beams
      var segmentsExplanation = "Reduce this value to make the deformed shape of beams appear smoother. '0' means no segmentation.";
      MenuStaticText menuStaticText3 = new MenuStaticText();
      menuStaticText3.Text =  "Length/Segment " + unitsInfo.unitB;
      menuStaticText3.Header = "Controls the length " + unitsInfo.unitB + " of segments of deformed beams.\n" +
        segmentsExplanation;
      // Spans 5% to 500% of the current maxSectLength and starts at it; OnComponentLoaded converts
      // its value with toBase before storing it.
      _secLSlider = new MenuSlider(2, "slider_segmentscale", 
        displayProperties.maxSectLength * 0.05, displayProperties.maxSectLength * 5,
        displayProperties.maxSectLength, 2);
      _secLSlider.ValueChanged += _secLSlider__valueChanged;
      _secLSlider.Header = 
        "Scales the length " + unitsInfo.unitB + " of segments of deformed beams.\n" + 
        segmentsExplanation + knobExplanation;

      // Upper Thrash Slider 
      MenuStaticText menuStaticText4 = new MenuStaticText();
      menuStaticText4.Text = "Upper Result Threshold";
      menuStaticText4.Header = "Controls the upper numerical range of displayed results.\n";
      // Upper threshold runs 0 to 100 starting at 100, and the lower one runs 0 to 100 starting at
      // 0, so with the default percentage mode the full value range is shown.
      _resUpperThrashSlider = new MenuSlider(4, "slider_resupper", 
        0.0, 100, 100, 2);
      _resUpperThrashSlider.ValueChanged += _resUpperThrashSlider__valueChanged;
      _resUpperThrashSlider.Header = 
        "Scales the numerical range of displayed results.\n" +knobExplanation;

      // Lower Thrash Slider
      MenuStaticText menuStaticText5 = new MenuStaticText();
      menuStaticText5.Text = "Lower Result Threshold";
      menuStaticText5.Header = "Controls the lower numerical range of displayed results.\n";
      _resLowerThrashSlider = new MenuSlider(6, "slider_reslower", 
        0.0, 100, 0, 2);
      _resLowerThrashSlider.ValueChanged += _resLowerThrashSlider__valueChanged;
      _resLowerThrashSlider.Header = 
        "Scales the numerical range of displayed results.\n" + knobExplanation;

      // Thrash radio buttons
      MenuStaticText menuStaticText6 = new MenuStaticText();
      menuStaticText6.Text = "Result Thresholds as";
      menuStaticText6.Header = "Controls whether result thresholds shall be absolute values or percentages of value range.\n" +
        segmentsExplanation;
      // MinActive and MaxActive of 1 keep exactly one threshold interpretation selected at all
      // times.
      _thrashGrp = new MenuRadioButtonGroup(10, "radiogrp_thrash");
      _thrashGrp.Direction = MenuRadioButtonGroup.LayoutDirection.Vertical;
      _thrashGrp.ValueChanged += _thrashGrp__valueChanged;
      _thrashGrp.MaxActive = 1;
      _thrashGrp.MinActive = 1;
      _resThrashPercent = new MenuRadioButton(0, "radio_thrashperc", 
        "% of range", 
        MenuRadioButton.Alignment.Horizontal);
      _resThrashPercent.Header = "Sets interpretation of results thresholds";
      _resThrashAbsolut = new MenuRadioButton(1, "radio_thrashabs", 
        "absolute value", 
        MenuRadioButton.Alignment.Horizontal);
      _resThrashAbsolut.Header = "Sets interpretation of results thresholds";
      _thrashGrp.AddButton(_resThrashPercent);
      _thrashGrp.AddButton(_resThrashAbsolut);
      // Activating button 0 makes percentages of the value range the default interpretation.
      _thrashGrp.SetActive(0);

      // build up the render settings panel
      panelRS.AddControl(menuStaticText3);
      panelRS.AddControl(_secLSlider);
      panelRS.AddControl(menuStaticText4);
      panelRS.AddControl(_resUpperThrashSlider);
      panelRS.AddControl(menuStaticText5);
      panelRS.AddControl(_resLowerThrashSlider);
      panelRS.AddControl(menuStaticText6);
      panelRS.AddControl(_thrashGrp);

      // structure tags
      var nodeNumberExplanation = "Nodes are numbered consecutively starting from '0'.";
      _nodeTagCheck = new MenuCheckBox(2, "check_nodetag", "Node tags");
      _nodeTagCheck.ValueChanged += _nodeTagCheck__valueChanged;
      _nodeTagCheck.Active = displayProperties.displayNodeTags;
      _nodeTagCheck.Header = "Enables/disables the display of node numbers.\n" + 
        nodeNumberExplanation;

      var elementNumberExplanation = "Elements are numbered consecutively starting from '0'. Meshes count as one element.";
      // Each tag check box sets a flag that SolveInstance passes to the model through the cloned
      // displayProperties.
      _elemTagCheck = new MenuCheckBox(4, "check_elemtag", "Element tags");
      _elemTagCheck.ValueChanged += _elemTagCheck__valueChanged;
      _elemTagCheck.Active = displayProperties.displayElemTags;
      _elemTagCheck.Header = "Enables/disables the display of element numbers.\n" + 
        elementNumberExplanation;

      var elementIdExplanation = "Elements can be given non-unique names on creation. These can be used for reference single elements and element sets.\n" +
        "Regular expressions as references (they start with '&' and correspond to Perl syntax) can be used to construct sets.";
      _elemIDCheck = new MenuCheckBox(6, "check_elemid", "Element Ids");
      _elemIDCheck.ValueChanged += _elemIDCheck__valueChanged;
      _elemIDCheck.Active = displayProperties.displayElemID;
      _elemIDCheck.Header = "Enables/disables the display of element numbers.\n" + 
        elementIdExplanation;

      // This box governs the curves written to output 2, although it sits in the tags panel.
      _ElementAxesCheck = new MenuCheckBox(16, "check_elems", "Elements");
      _ElementAxesCheck.ValueChanged += _ElementAxesCheck__valueChanged;
      _ElementAxesCheck.Active = displayProperties.displayElements;
      _ElementAxesCheck.Header = "Enables/disables the output/display of deformed element axes at the 'def.Curves' output-plug.";

      _CSTypeCheck = new MenuCheckBox(8, "check_cstype", "CroSec names");
      _CSTypeCheck.ValueChanged += _CSTypeCheck__valueChanged;
      _CSTypeCheck.Active = displayProperties.displayCSName;
      _CSTypeCheck.Header = "Enables/disables the display of cross section names.";

      _MatTypeCheck = new MenuCheckBox(10, "check_mattype", "Material names");
      _MatTypeCheck.ValueChanged += _MatTypeCheck__valueChanged;
      _MatTypeCheck.Active = displayProperties.displayMatName;
      _MatTypeCheck.Header = "Enables/disables the display of material names.";

      var eccentricitiesExplanation = "Beams and trusses can be offset with respect to the line between start- and end-node.\n" +
        "For trusses this is purely visual. For beams this means additional bending in case of normal forces.";
      _EccentCheck = new MenuCheckBox(12, "check_eccent", "Eccentricities");
      _EccentCheck.ValueChanged += _EccentCheck__valueChanged;
      _EccentCheck.Active = displayProperties.displayEccent;
      _EccentCheck.Header = "Enables/disables the display of eccentricity symbols.";

      _LoadNumsCheck = new MenuCheckBox(14, "check_load", "Load values");
      _LoadNumsCheck.ValueChanged += _LoadNumsCheck__valueChanged;
      _LoadNumsCheck.Active = displayProperties.displayLoadNums;
      // Unit labels for forces and masses are inserted into the header text.
      _LoadNumsCheck.Header = "Enables/disables the numerical display of load magnitudes "+unitsInfoKn.unitB+" and point masses "+unitsInfoKg.unitB+".";

      _NIINumsCheck = new MenuCheckBox(18, "check_nii", "NII");
      _NIINumsCheck.ValueChanged += _NIINumsCheck__valueChanged;
      _NIINumsCheck.Active = displayProperties.displayNIINums;
      _NIINumsCheck.Header = "Enables/disables the numerical display of NII "+unitsInfoKn.unitB+" which is the normal force used to calculate ThII effects.";

      // assemble the structure tags panel
      panelST.AddControl(_nodeTagCheck);
      panelST.AddControl(_elemTagCheck);
      panelST.AddControl(_elemIDCheck);
      panelST.AddControl(_CSTypeCheck);
      panelST.AddControl(_MatTypeCheck);
      panelST.AddControl(_EccentCheck);
      panelST.AddControl(_LoadNumsCheck);
      panelST.AddControl(_ElementAxesCheck);
      panelST.AddControl(_NIINumsCheck);

      // assemble the structure colors panel
      _colorGrp = new MenuRadioButtonGroup(2, "radiogrp_color");
      _colorGrp.Direction = MenuRadioButtonGroup.LayoutDirection.Vertical;
      _colorGrp.ValueChanged += _colorGrp__valueChanged;
      _colorGrp.MaxActive = 1;
      // MinActive 0 lets the user deselect all three buttons, which OnComponentLoaded maps to
      // color_none.
      _colorGrp.MinActive = 0;
      // Button order fixes the pattern index: 0 elements, 1 cross sections, 2 materials, matching
      // the checks in OnComponentLoaded.
      MenuRadioButton radio1 = new MenuRadioButton(0, "radio_elemcolor", 
        "Elements", 
        MenuRadioButton.Alignment.Horizontal);
      radio1.Name = "Elements";
      MenuRadioButton radio2 = new MenuRadioButton(1, "radio_croseccolor",
        "Cross sections",
        MenuRadioButton.Alignment.Horizontal);
      radio2.Name = "Cross sections";
      MenuRadioButton radio3 = new MenuRadioButton(2, "radio_materialcolor",
        "Materials", 
        MenuRadioButton.Alignment.Horizontal);
      radio3.Name = "Materials";
      _colorGrp.AddButton(radio1);
      _colorGrp.AddButton(radio2);
      _colorGrp.AddButton(radio3);
      panelSC.AddControl(_colorGrp);

      // build up the load case selection panel
      var loadsExplanation = "'All' means that all present load-cases are superimposed.\n" +
        "'empty' means there are no load-cases defined.\n" +
        "Load-factors for superimposition can be set via the 'LC-Factor'-input-plug.";

      // Loads
      MenuPanel panelLoads = new MenuPanel(0, "panel_load");
      panelLoads.Header = "Set here the load case for display.\n" +
                          loadsExplanation;

      GH_ExtendableMenu menuLoads = new GH_ExtendableMenu(3, "menu_load");
      menuLoads.Name = "Load-case Selection";
      menuLoads.Header = "Set here the load case for display.\n" +
                         loadsExplanation;
      menuLoads.AddControl(panelLoads);

      attr.AddMenu(menuLoads);

      // The drop-down starts empty; SolveInstance fills it after reading the model's load-case
      // count.
      _loadDrop = new MenuDropDown(1, "dropdown_loads",
                                    "loads");
      _loadDrop.VisibleItemCount = 10;
      _loadDrop.ValueChanged += _loadDrop__valueChanged;
      _loadDrop.Header = "Set here the load case for display.\n" + 
        loadsExplanation;
      panelLoads.AddControl(_loadDrop);
    }

    /// <summary>
    /// Copies the state of every widget into displayProperties. SolveInstance calls this at the
    /// start of each run, so the widgets decide the settings for every solve. It needs the widgets
    /// built by Setup.
    /// </summary>
    protected override void OnComponentLoaded()
    {
      // Length conversion used to turn the segment slider value into base units.
      var unitsConversion = UnitsConversionFactories.Conv().m();

      base.OnComponentLoaded();

      // general format properties
      displayProperties.displayNodeTags = _nodeTagCheck.Active;
      displayProperties.displayElemTags = _elemTagCheck.Active;
      displayProperties.displayElemID = _elemIDCheck.Active;
      displayProperties.displayCSName = _CSTypeCheck.Active;
      displayProperties.displayMatName = _MatTypeCheck.Active;
      displayProperties.displayEccent = _EccentCheck.Active;
      displayProperties.displayLoadNums = _LoadNumsCheck.Active;
      displayProperties.displayNIINums = _NIINumsCheck.Active;
      displayProperties.displayElements = _ElementAxesCheck.Active;
      // display scales
      displayProperties.dispScale_sliderSetting = _dispSlider.Value;
      displayProperties.displayDisp = _dispCheck.Active;
      displayProperties.displayReact = _reactCheck.Active;
      displayProperties.displayLocalAxes = _displayLocalAxesCheck.Active;
      displayProperties.displayJoints = _displayJointsCheck.Active;
      // render settings
      displayProperties.maxSectLength =
        unitsConversion.toBase(_secLSlider.Value);
      
      displayProperties.loadScale = _loadSlider.Value;
      displayProperties.reactScale = _reactSlider.Value;
      displayProperties.displayLoad = _loadCheck.Active;
      displayProperties.supportScale = _suppSlider.Value;
      displayProperties.displaySupport = _suppCheck.Active;

      displayProperties.resRenderRange.upperLimit = _resUpperThrashSlider.Value;
      displayProperties.resRenderRange.lowerLimit = _resLowerThrashSlider.Value;
      displayProperties.resRenderRange.lowerLimit = _resLowerThrashSlider.Value;
      // Index 0 of the threshold group is the percentage button.
      displayProperties.resRenderRange.asPercentage = _thrashGrp.GetPattern()[0];
      
      displayProperties.localAxisScale = _axesSlider.Value;
      displayProperties.jointsScale = _jointsSlider.Value;

      // basicDisplay structure color.
      if (_colorGrp.GetPattern()[0])
        displayProperties.structureColor = BasicDisplay.StructureColorType.color_elements;
      else if (_colorGrp.GetPattern()[1])
        displayProperties.structureColor = BasicDisplay.StructureColorType.color_crosecs;
      else if (_colorGrp.GetPattern()[2])
        displayProperties.structureColor = BasicDisplay.StructureColorType.color_materials;
      else
        displayProperties.structureColor = BasicDisplay.StructureColorType.color_none;

    }

    /// <summary>
    /// Writes nothing to displayProperties; OnComponentLoaded reads the group's pattern during the
    /// solve triggered here.
    /// </summary>
    private void _colorGrp__valueChanged(object sender, EventArgs e)
    {
      _colorGrp.GetPattern();
      
      ExpireSolution(true);
    }

    /// <summary>
    /// Stores the raw slider value; OnComponentLoaded replaces it with the converted value when the
    /// solve triggered here runs.
    /// </summary>
    private void _secLSlider__valueChanged(object sender, EventArgs e)
    {
      displayProperties.maxSectLength = ((MenuSlider)sender).Value;
      setModelProps();
    }

    /// <summary>
    /// Only starts a new solve; SolveInstance reads the selected index straight from _loadDrop.
    /// </summary>
    private void _loadDrop__valueChanged(object sender, EventArgs e)
    {
      MenuDropDown menu = (MenuDropDown)sender;
      setModelProps();
    }

    /// <summary>
    /// All check box and slider handlers follow one pattern: store the widget value in the matching
    /// displayProperties field, then call setModelProps to recompute.
    /// </summary>
    private void _nodeTagCheck__valueChanged(object sender, EventArgs e)
    {
      displayProperties.displayNodeTags = ((MenuCheckBox)sender).Active;
      setModelProps();
    }

    private void _elemTagCheck__valueChanged(object sender, EventArgs e)
    {
      displayProperties.displayElemTags = ((MenuCheckBox)sender).Active;
      setModelProps();
    }

    private void _elemIDCheck__valueChanged(object sender, EventArgs e)
    {
      displayProperties.displayElemID = ((MenuCheckBox)sender).Active;
      setModelProps();
    }

    private void _CSTypeCheck__valueChanged(object sender, EventArgs e)
    {
      displayProperties.displayCSName = ((MenuCheckBox)sender).Active;
      setModelProps();
    }

    private void _MatTypeCheck__valueChanged(object sender, EventArgs e)
    {
      displayProperties.displayMatName = ((MenuCheckBox)sender).Active;
      setModelProps();
    }

    private void _EccentCheck__valueChanged(object sender, EventArgs e)
    {
      displayProperties.displayEccent = ((MenuCheckBox)sender).Active;
      setModelProps();
    }
    private void _LoadNumsCheck__valueChanged(object sender, EventArgs e)
    {
      displayProperties.displayLoadNums = ((MenuCheckBox)sender).Active;
      setModelProps();
    }

    private void _NIINumsCheck__valueChanged(object sender, EventArgs e)
    {
      displayProperties.displayNIINums = ((MenuCheckBox)sender).Active;
      setModelProps();
    }

    private void _ElementAxesCheck__valueChanged(object sender, EventArgs e)
    {
      displayProperties.displayElements = ((MenuCheckBox)sender).Active;
      setModelProps();
    }

    private void _dispSlider__valueChanged(object sender, EventArgs e)
    {
      displayProperties.dispScale_sliderSetting = ((MenuSlider)sender).Value;
      setModelProps();
    }

    private void _dispCheck__valueChanged(object sender, EventArgs e)
    {
      displayProperties.displayDisp = ((MenuCheckBox)sender).Active;
      setModelProps();
    }

    private void _loadSlider__valueChanged(object sender, EventArgs e)
    {
      displayProperties.loadScale = ((MenuSlider)sender).Value;
      setModelProps();
    }

    private void _loadCheck__valueChanged(object sender, EventArgs e)
    {
      displayProperties.displayLoad = ((MenuCheckBox)sender).Active;
      setModelProps();
    }

    private void _reactSlider__valueChanged(object sender, EventArgs e)
    {
      displayProperties.reactScale = ((MenuSlider)sender).Value;
      setModelProps();
    }

    private void _reactCheck__valueChanged(object sender, EventArgs e)
    {
      displayProperties.displayReact = ((MenuCheckBox)sender).Active;
      setModelProps();
    }

    private void _suppSlider__valueChanged(object sender, EventArgs e)
    {
      displayProperties.supportScale = ((MenuSlider)sender).Value;
      setModelProps();
    }

    private void _suppCheck__valueChanged(object sender, EventArgs e)
    {
      displayProperties.displaySupport = ((MenuCheckBox)sender).Active;
      setModelProps();
    }

    private void _axesSlider__valueChanged(object sender, EventArgs e)
    {
      displayProperties.localAxisScale = ((MenuSlider)sender).Value;
      setModelProps();
    }

    private void _displayLocalAxesCheck__valueChanged(object sender, EventArgs e)
    {
      displayProperties.displayLocalAxes = ((MenuCheckBox)sender).Active;
      setModelProps();
    }

    private void _jointsSlider__valueChanged(object sender, EventArgs e)
    {
      displayProperties.jointsScale = ((MenuSlider)sender).Value;
      setModelProps();
    }

    private void _displayJointsCheck__valueChanged(object sender, EventArgs e)
    {
      displayProperties.displayJoints = ((MenuCheckBox)sender).Active;
      setModelProps();
    }

    private void _resUpperThrashSlider__valueChanged(object sender, EventArgs e)
    {
      displayProperties.resRenderRange.upperLimit = ((MenuSlider)sender).Value;
      setModelProps();
    }


    private void _resLowerThrashSlider__valueChanged(object sender, EventArgs e)
    {
      displayProperties.resRenderRange.lowerLimit = ((MenuSlider)sender).Value;
      setModelProps();
    }

    /// <summary>
    /// Pattern index 0 is the percentage button, so true means the thresholds are percentages of
    /// the value range.
    /// </summary>
    private void _thrashGrp__valueChanged(object sender, EventArgs e)
    {
      var check_availability = ((MenuRadioButtonGroup)sender).GetPattern();
      displayProperties.resRenderRange.asPercentage = check_availability[0];
      setModelProps();
    }

    /// <summary>
    /// Rebuilds the drop-down from the given labels while keeping the selected index when it still
    /// exists. With three labels the items are '---all---' plus three entries, so a previous index
    /// of 3 is restored but 5 is not. With no labels the list stays empty, without even
    /// '---all---'.
    /// </summary>
    private void updateDropDownMenu(List<string> _lcs)
    {
      // The selection is read before Clear, which would otherwise discard it.
      int visibleLoad1 = this._loadDrop.Value;
      this._loadDrop.Clear();
      if (_lcs.Count > 0)
      {
        this._loadDrop.AddItem("---all---", "---all---");
        for (int i = 0; i < _lcs.Count; i++)
        {
          this._loadDrop.AddItem(_lcs[i], _lcs[i]);
        }
        // An index is kept only if it is smaller than the new item count, so it always points at
        // an existing entry.
        if (this._loadDrop.Items.Count > visibleLoad1)
          this._loadDrop.Value = visibleLoad1;
      }
    }

    /// <summary>
    /// Common hook for widget changes; ExpireSolution(true) marks the component's output as stale
    /// and schedules a new solve.
    /// </summary>
    protected void setModelProps()
    {
      ExpireSolution(true);
    }

    /// <summary>
    /// This is the method that actually does the work.
    /// </summary>
    /// <param name="DA">The DA object is used to retrieve from inputs and store in outputs.</param>
    protected override void SolveInstance(IGH_DataAccess DA)
    {
      // Refreshes displayProperties from every widget before anything below reads it.
      OnComponentLoaded();

      // Find the visible load case (LCIndex) as sum of load-case index selected in drop down menu
      // and index added from input plug.
      int visibleLoadCase2 = 0;
      DA.GetData(2, ref visibleLoadCase2);
      visibleLoadCase2--; //now loadCaseNumber ranges from [-1 ... nloadCases-1]
      // Drop-down index 0 is '---all---', so subtracting one gives -1 for all and i for 'LoadCase
      // i'; index 3, for example, gives 2. setVisibleLoadCase receives both values and combines
      // them.
      int visibleLoadF1 = _loadDrop.Value - 1;

      // set display plot colors
      displayProperties.plotColors = new List<Color>();
      // A fresh colour list replaces the one from the previous solve; it stays empty when input 3
      // supplies nothing.
      List<Color> plotcolors1 = new List<Color>();
      if (DA.GetDataList(3, plotcolors1))
      {
        for (int i = 0; i < plotcolors1.Count; i++)
        {
          displayProperties.plotColors.Add(plotcolors1[i]);            
        }
      }

      // Without a model the method returns before setting any output.
      GH_Model inputModel = null;
      DA.GetData(0, ref inputModel);
      if (inputModel == null)
      {
        return;
      }

      // All work below runs on a clone of the input model rather than on the instance held
      // upstream, and fe2model is called on that clone.
      Model quadariaModel = inputModel.Value;
      quadariaModel = quadariaModel.Clone();
      quadariaModel.fe2model();

      // Filters are reset every solve so that ids or Breps from a previous run do not linger.
      displayProperties.visible_elem_ids.Clear();
      displayProperties.inside_brep = null;
      List<IGH_Goo> ids_or_breps = new List<IGH_Goo>();
      if (DA.GetDataList(4, ids_or_breps))
      {
        // build the list of visible element ids and visible brep and xor to displayProperties
        List<Brep> breps = new List<Brep>();
        // go over all ids_or_breps
        string ith_element_id = "";
        // Reused for each item; every successful conversion overwrites the value through the ref
        // parameter.
        Brep ith_brep = null;
        foreach (IGH_Goo goo in ids_or_breps)
        {
          // Null entries are skipped without error.
          if (goo == null)
            continue;

          // Each item is tried as a string first and as a Brep second; the first conversion that
          // succeeds decides its role.
          if (GHUtils.convert(goo, ref ith_element_id))
          {
            // Ids that are empty after removing non-visible characters are dropped.
            ith_element_id = Utils.removeNonVisibleCharacters(ith_element_id);
            if (ith_element_id != "")
              displayProperties.visible_elem_ids.Add(ith_element_id);
          }
          else if (GHUtils.convert(goo, ref ith_brep))
            breps.Add(ith_brep);
          else
          {
            // An item that is neither a string nor a Brep ends the solve with an error, so no
            // outputs are set.
            AddRuntimeMessage(GH_RuntimeMessageLevel.Error,
              "ModelView " + DA.Iteration + ": Input plug 'Ids|Breps': could not convert values to strings or breps.");
            return;
          }

        }

        // All Breps are combined into one InsideBrep built against the cloned model; with none,
        // inside_brep stays null.
        if (breps.Count != 0)
          displayProperties.inside_brep = new InsideBrep(breps, quadariaModel);
      }

      // The model's display object is cloned before it is changed. Its basic settings are then
      // replaced by a clone of displayProperties, so later widget edits do not reach this output.
      quadariaModel.dp = (ModelDisp)quadariaModel.dp.Clone();

      // copy all display settings from ModelView-component to model-display
      quadariaModel.dp.basic = (BasicDisplay)displayProperties.Clone();
      // Marks the display as driven by this component, then hands both load-case indices to
      // setVisibleLoadCase along with the model.
      quadariaModel.dp.modelView = true;
      // set visible loadcase
      quadariaModel.dp.setVisibleLoadCase(visibleLoadF1, visibleLoadCase2, quadariaModel);

      // set load case factors from ModelView comp-inputs
      List<double> LCFactors = new List<double>();
      // Without the input a single default factor is used; the list then goes to Utils.blowUp with
      // numLC and is applied through setLoadCaseFactors.
      if (!DA.GetDataList(1, LCFactors))
        LCFactors.Add(default_disp_factor_plug);
      Utils.blowUp<double>(LCFactors, quadariaModel.numLC);
      quadariaModel.setLoadCaseFactors(LCFactors);

      // set drop down menu
      List<string> loadCaseNumbers = new List<string>();
      // Labels are numbered from 0, so drop-down item i+1 reads 'LoadCase i'.
      for (int i = 0; i < quadariaModel.numLC; i++)
        loadCaseNumbers.Add("LoadCase " + i);

      // Runs after the selection was read above, so a new load-case count changes the list offered
      // for the next solve.
      updateDropDownMenu(loadCaseNumbers);

      try
      {
        // A ModelException here becomes an error message and ends the solve with no outputs set.
        quadariaModel.dp.setVisibility(quadariaModel);
      }
      catch (ModelException e)
      {
        AddRuntimeMessage(
          GH_RuntimeMessageLevel.Error, e.Message);
        return;
      }


      // The FE model is built only when the clone has none yet.
      if (quadariaModel.febmodel == null)
        quadariaModel.buildFEModel();

      // prepare deformation
      Model quadariaModel2 = quadariaModel.Clone();

      // If no displacements are available, quadariaModel2 is output unchanged as a plain clone.
      if (quadariaModel2.displacementsReady())
      {
        // febmodel is deep-cloned so that quadariaModel2 has its own native model. swigCMemOwn
        // hands ownership of that native memory to the managed wrapper.
        quadariaModel2.febmodel = (priletix.Model)quadariaModel.febmodel.deepclone();
        quadariaModel2.febmodel.swigCMemOwn = true;

        // caution, the original febmodel is modified
        quadariaModel.updateDeformation(quadariaModel2);
      }

      // The deformed model is output before geometry collection, which still reads quadariaModel.
      DA.SetData(3, new GH_Model(quadariaModel2));

      // Filled by collectGeometry below and converted to Grasshopper types for outputs 1 and 2.
      List<Quadaria.Geometry.PolyLine3> curves = new List<Quadaria.Geometry.PolyLine3>();
      List<Quadaria.Geometry.IMesh> meshes = new List<Quadaria.Geometry.IMesh>();

      // Curves and meshes are collected from quadariaModel, after updateDeformation has modified
      // its febmodel, so they reflect the deformed shape.
      quadariaModel.dp.collectGeometry(quadariaModel, curves, meshes);

      // Converts the Quadaria meshes and polylines into Grasshopper goo lists for the output
      // plugs.
      List<GH_Mesh> deformedMesh = ToGH.Values(meshes);
      List<GH_Curve> deformedCurve = ToGH.Values(curves);

      DA.SetDataList(1, deformedMesh);
      DA.SetDataList(2, deformedCurve);

      // Output 0 is the clone carrying the display settings, written last after geometry
      // collection.
      DA.SetData(0, new GH_Model(quadariaModel));
    }

    #region global constants
    /// <summary>
    /// Fixed id by which Grasshopper finds this component in saved definitions; changing it breaks
    /// existing files.
    /// </summary>
    public override Guid ComponentGuid
    {
      get { return new Guid("{171CFDBD-9437-4CF2-A0F5-74ACF5495856}"); }
    }

    /// <summary>
    /// Hidden exposure keeps the component off the toolbar while it still loads in existing
    /// definitions.
    /// </summary>
    public override GH_Exposure Exposure
    {
      get { return GH_Exposure.hidden; }
    }

    /// <summary>
    /// Icon shown on the component in the canvas.
    /// </summary>
    protected override System.Drawing.Bitmap Icon
    {
      get { return Resources.ModelViewer; }
    }
    #endregion
  }
}

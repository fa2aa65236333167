/*
 * Keeps a beam BESO component loadable while doing no computation. It uses a switcher component
 * with two input sets. Seven main inputs are registered in RegisterInputParams. The weighting
 * factors, BESO factor, minimum distance and weight limit belong to an evaluation unit, where a
 * collapsed Settings menu groups them. SolveInstance receives the unit but only posts an error
 * pointing to a newer version, so no output is assigned. The component is hidden from the toolbar.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using Quadaria.Models;
using Quadaria.GHopper.Models;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Loads;
using Quadaria.Utilities;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Special;
using Grasshopper.Kernel.Types;

namespace Quadaria.GHopper.Algorithms.Deprecated {
  /// <summary>
  /// The switcher base supplies evaluation units and the unit argument passed to SolveInstance.
  /// </summary>
  public class Component_BESOBeam_4_OBSOLETE : GH_SwitcherComponent {

    /// <summary>
    /// Registers under the shared category and the algorithms subcategory.
    /// </summary>
    public Component_BESOBeam_4_OBSOLETE() : base(
      "BESO for Beams (Quadaria3D)",
      "BESOBeam",
      "Bidirectional Evolutionary Structural Optimization for beam structures.",
      CategoryName.name(),
      SubCategoryName.algorithms()) {

      // Hidden turns off the component's preview, while toolbar visibility is set separately by
      // Exposure below.
      Hidden = true;
    }

    // parameter defaults
    private static int default_loadcase = 0;
    /// <summary>
    /// This is the default entry for the GroupIds text list; the ElemIds input has no default.
    /// </summary>
    private static string default_elemId = "";
    /// <summary>
    /// Remaining over initial mass, so 0.5 targets half of the participating mass.
    /// </summary>
    private static double default_mass_ratio = 0.5;
    /// <summary>
    /// Default count of change iterations for nChangeIter.
    /// </summary>
    private static int default_n_mass_iter = 10;
    /// <summary>
    /// Default for nConvIter, the iterations during which elements can be added and removed.
    /// </summary>
    private static int default_n_conv_iter = 20;
    /// <summary>
    /// Tension and compression weights default to 1; the shear and moment weights below default to
    /// 0.
    /// </summary>
    private static double default_tenfac = 1.0;
    private static double default_comfac = 1.0;
    private static double default_shefac = 0.0;
    private static double default_momfac = 0.0;
    /// <summary>
    /// These last three defaults are wrapped in GH_Number inside RegisterEvaluationUnits, not
    /// passed to pManager.
    /// </summary>
    private static double default_BESOfac = 0.0;
    private static double default_mindist = 0.0;
    private static double default_cutrate = 0.0;

    /// <summary>
    /// Main input indices follow the order of registration, and each Params.Input[i].Optional line
    /// depends on that order.
    /// </summary>
    protected override void RegisterInputParams(GH_InputParamManager pManager) {
      // The model is the only required main input.
      pManager.AddParameter(new Param_Model(),
        "Model", "Model",
        "Model to be optimized",
        GH_ParamAccess.item);
      // Generic list with no default, so an unconnected input supplies nothing; the description
      // says the whole structure is then included.
      pManager.AddGenericParameter(
       "Elem Identifiers", "ElemIds",
       "List of identifiers of single elements that take part in the BESO procedure. By default " +
       "the whole structure is included.",
       GH_ParamAccess.list);
      Params.Input[1].Optional = true;

      // Per its description, group identifiers may be element set names or regular expressions.
      pManager.AddTextParameter(
        "Group Identifiers", "GroupIds",
        "List of identifiers of groups of elements that take part in the BESO procedure and shall be switched " +
        "on and off collectively. " +
        "You can use the names of element sets and regular expressions for defining groups.",
        GH_ParamAccess.list,
        default_elemId);
      Params.Input[2].Optional = true;

      // The load case list defaults to case 0.
      pManager.AddIntegerParameter(
        "LCases", "LCases",
        "List of load cases that are considered for BESO", 
        GH_ParamAccess.list, default_loadcase);
      Params.Input[3].Optional = true;

      pManager.AddNumberParameter(
        "Target mass ratio", "Target",
        "Target Ratio of remaining mass to initial mass of all elements that take part in the BESO.",
        GH_ParamAccess.item, 
        default_mass_ratio);
      Params.Input[4].Optional = true;

      pManager.AddIntegerParameter(
        "Number of change iterations", "nChangeIter",
        "Number of iterations for constantly adding or removing elements in the structure. After that additional " +
        "iterations (until nConvIter is reached) may follow to reach convergence.",
        GH_ParamAccess.item,
        default_n_mass_iter);
      Params.Input[5].Optional = true;

      pManager.AddIntegerParameter(
        "Number of convergence iterations", "nConvIter",
        "Number of iterations for reaching convergence during which elements can be added and removed.",
        GH_ParamAccess.item,
        default_n_conv_iter);
      Params.Input[6].Optional = true;
    }

    /// <summary>
    /// Output order defines the output indices, which saved connections depend on.
    /// </summary>
    protected override void RegisterOutputParams(GH_OutputParamManager pManager) {
      // The unit label comes from the current conversion factory, so the description shows the
      // active length unit.
      UnitsConversionFactory conv = UnitsConversionFactories.Conv();
      pManager.Register_DoubleParam("Maximum displacement", "Max.disp",
        "maximum displacement " + conv.m().unitB + " of the model after BESO.");
      pManager.RegisterParam(new Param_Model(), "Optimized model", "Model",
        "Model after ESO.");
      // The description calls this one list of element on/off flags per iteration.
      pManager.Register_BooleanParam("History of the BESO", "Hist",
        "Tree of boolean values: For each iteration a list of booleans signals " + 
        "for each element of the model whether it was on or off.");
      pManager.Register_BooleanParam("Element is active", "Is active",
        "List of boolean values corresponding to each element in the optimized model. " +
        "True if the element is active.");
      pManager.Register_DoubleParam("Distribution of weights", "Weights",
        "BESO-weight of each active group in descending order.");
    }

    /// <summary>
    /// Registers one unit with the manager and gives it seven optional numeric inputs, then groups
    /// them in a menu. Indices 0 to 6 into unit1.Inputs follow this registration order.
    /// </summary>
    protected override void RegisterEvaluationUnits(EvaluationUnitManager mngr) {

      // evaluation unit for BESO
      EvaluationUnit unit1 = new EvaluationUnit(
        "BESO for Beams (Quadaria3D)",
        "BESOBeam",
        "Bidirectional Evolutionary Structural Optimization for beam structures.",
        Properties.Resources.BESODesigner);
      // The unit is registered with the manager before its inputs are added.
      mngr.RegisterUnit(unit1);

      // Each default is wrapped in GH_Number because the unit takes a typed Grasshopper value
      // rather than a raw double.
      unit1.RegisterInputParam(new Param_Number(), "Weighting factor for tension", "WTension",
        "Weighting factor for beams under tension.",
        GH_ParamAccess.item, 
        new GH_Number(default_tenfac));
      unit1.Inputs[0].Parameter.Optional = true;

      unit1.RegisterInputParam(new Param_Number(), "Weighting factor for compression", "WCompr.",
        "Weighting factor for beams under compression.",
        GH_ParamAccess.item, 
        new GH_Number(default_comfac));
      unit1.Inputs[1].Parameter.Optional = true;

      unit1.RegisterInputParam(new Param_Number(), "Weighting factor for shear", "WShear",
        "Weighting factor for beams under shear.",
        GH_ParamAccess.item, 
        new GH_Number(default_shefac));
      unit1.Inputs[2].Parameter.Optional = true;

      unit1.RegisterInputParam(new Param_Number(), "Weighting factor for moments", "WMoment",
        "Weighting factor for beams under moments.",
        GH_ParamAccess.item, 
        new GH_Number(default_momfac));
      unit1.Inputs[3].Parameter.Optional = true;

      // Per the BESOFac description, the default 0 changes n elements in one half-step and none in
      // the next.
      unit1.RegisterInputParam(new Param_Number(), "BESO Factor", "BESOFac",
        "Add/remove n*(1+BESOFac) of the n currently active elements in one half-step. " +
        "Remove/add n*BESOFac elements in the next half-step.",
        GH_ParamAccess.item, 
        new GH_Number(default_BESOfac));
      unit1.Inputs[4].Parameter.Optional = true;

      unit1.RegisterInputParam(new Param_Number(), "Minimum distance between changing elements", "MinDist",
        "Minimum distance between elements changed in one step.",
        GH_ParamAccess.item, 
        new GH_Number(default_mindist));
      unit1.Inputs[5].Parameter.Optional = true;

      // Elements lighter than this ratio of the mean active weight are, by the description,
      // removed after the last step.
      unit1.RegisterInputParam(new Param_Number(), "Relative weight limit", "WLimit",
        "Limit ratio between the weight of any active element to the mean weight of all active elements. " +
        "Elements below that limit get removed after the last step.",
        GH_ParamAccess.item,
        new GH_Number(default_cutrate));
      unit1.Inputs[6].Parameter.Optional = true;

      // The menu starts collapsed and is attached to the unit before the inputs are plugged into
      // it.
      GH_ExtendableMenu settings = new GH_ExtendableMenu(0, "menu_settings");
      settings.Name = "Settings";
      settings.Collapse();
      unit1.AddMenu(settings);

      // Plugging all seven inputs places them in the Settings menu; each plug refers to an index
      // set by the registration order above.
      settings.RegisterInputPlug(unit1.Inputs[0]);
      settings.RegisterInputPlug(unit1.Inputs[1]);
      settings.RegisterInputPlug(unit1.Inputs[2]);
      settings.RegisterInputPlug(unit1.Inputs[3]);
      settings.RegisterInputPlug(unit1.Inputs[4]);
      settings.RegisterInputPlug(unit1.Inputs[5]);
      settings.RegisterInputPlug(unit1.Inputs[6]);
    }

    /// <summary>
    /// This is the method that actually does the work.
    /// </summary>
    protected override void SolveInstance(IGH_DataAccess DA, EvaluationUnit unit) {
      // Error level marks the component as failed; neither DA nor unit is read, and every output
      // stays empty.
      AddRuntimeMessage(GH_RuntimeMessageLevel.Error,
        "For this component a newer version is available. Please use that. " +
        "What you see is a dummy-component that does not produce any output.");
    }

    /// <summary>
    /// Gets the unique ID for this component. Do not change this ID after release.
    /// </summary>
    public override Guid ComponentGuid {
      // Grasshopper matches saved components to this class through this value.
      get { return new Guid("{396CB6F3-D8B5-408A-9237-E602F46F5535}"); }
    }

    /// <summary>
    /// Hidden exposure keeps it off the toolbar while old definitions still load it.
    /// </summary>
    public override GH_Exposure Exposure { get { return GH_Exposure.hidden; } }

    protected override Bitmap Icon { get { return Properties.Resources.BESODesigner; } }
  }
}

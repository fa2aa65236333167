/*
 * Keeps a beam BESO component loadable while doing no computation. It registers a full set of
 * inputs and outputs so that existing definitions keep their wires. SolveInstance only posts an
 * error that points to a newer version, so no output is ever assigned. Inputs 1 to 12 are marked
 * optional right after they are added, and each takes its default from the static fields. The
 * component is hidden from the toolbar.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using Quadaria.Models;
using Quadaria.GHopper.Models;
using Quadaria.GHopper.Utilities;
using Quadaria.Loads;
using Quadaria.Utilities;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Special;
using Grasshopper.Kernel.Types;

namespace Quadaria.GHopper.Algorithms.Deprecated {
  public class Component_BESOBeam_3_OBSOLETE : GH_Component {
    /// <summary>
    /// Registers under the shared category and the algorithms subcategory.
    /// </summary>
    public Component_BESOBeam_3_OBSOLETE()
      : base("BESO for Beams (Quadaria3D)",
             "BESOBeam",
             "Bidirectional Evolutionary Structural Optimization for beam structures.",
             CategoryName.name(),
             SubCategoryName.algorithms()) {
    }

    // parameter defaults
    private static int default_loadcase = 0;
    /// <summary>
    /// This is the default entry for the ElemIds text list.
    /// </summary>
    private static string default_elemId = "";
    /// <summary>
    /// The Target description defines this as remaining mass over initial mass, so 0.5 means half
    /// of the participating mass.
    /// </summary>
    private static double default_mass_ratio = 0.5;
    /// <summary>
    /// Default count of change iterations for nChangeIter.
    /// </summary>
    private static int default_n_mass_iter = 10;
    /// <summary>
    /// Default for nConvIter. Per its description, once the 10 change iterations are done, up to 10
    /// more may follow with these defaults.
    /// </summary>
    private static int default_n_max_iter = 20;
    /// <summary>
    /// Tension and compression weights default to 1; the shear and moment weights below default to
    /// 0.
    /// </summary>
    private static double default_tenfac = 1.0;
    private static double default_comfac = 1.0;
    private static double default_shefac = 0.0;
    private static double default_momfac = 0.0;
    /// <summary>
    /// Per the BESOFac description, the default of 0 changes n*(1+0) = n elements in the first
    /// half-step and n*0 = 0 in the next.
    /// </summary>
    private static double default_BESOfac = 0.0;
    /// <summary>
    /// Default minimum distance between elements changed in one step.
    /// </summary>
    private static double default_mindist = 0.0;
    /// <summary>
    /// Default relative weight limit; the WLimit description says elements below it are removed
    /// after the last step.
    /// </summary>
    private static double default_cutrate = 0.0;

    /// <summary>
    /// Input indices follow the order of registration, and each Params.Input[i].Optional line
    /// depends on that order. Inserting or moving an input shifts every later index.
    /// </summary>
    protected override void RegisterInputParams(GH_InputParamManager pManager) {
      // The model is the only required input and is read as a single item.
      pManager.AddParameter(new Param_Model(),
        "Model", "Model",
        "Model to be optimized",
        GH_ParamAccess.item);

      // List access with a default. Per the description, passing several identifiers forms groups
      // that are switched on or off together, and groups may overlap.
      pManager.AddTextParameter(
        "Elem Identifiers", "ElemIds",
        "List of identifiers of elements that take part in finding the force flow. " +
        "By default all elements take part. In case one element identifier is provided " +
        "then those elements take part. " +
        "In case a list of element identifiers is provided then each identifier defines " +
        "a group of elements that are collectively switched on or off during the procedure. " +
        "Element groups may overlap.", 
        GH_ParamAccess.list, default_elemId);
      Params.Input[1].Optional = true;

      // The load case list defaults to the single case 0.
      pManager.AddIntegerParameter(
        "LCases", "LCases",
        "List of load cases that are considered for BESO", 
        GH_ParamAccess.list, default_loadcase);
      Params.Input[2].Optional = true;

      // The target ratio and the remaining numeric inputs are single items.
      pManager.AddNumberParameter(
        "Target mass ratio", "Target",
        "Target Ratio of remaining mass to initial mass of all elements that take part in the BESO.",
        GH_ParamAccess.item,
        default_mass_ratio);
      Params.Input[3].Optional = true;

      pManager.AddIntegerParameter(
        "Number of change iterations", "nChangeIter",
        "Number of iterations for adding or removing elements in the structure. After that additional " +
        "iterations (until nConvIter is reached) may follow to reach convergence.",
        GH_ParamAccess.item,
        default_n_mass_iter);
      Params.Input[4].Optional = true;

      pManager.AddIntegerParameter(
        "Maximum number of iterations", "nConvIter",
        "Maximum number of iterations for reaching convergence.",
        GH_ParamAccess.item, default_n_max_iter);
      Params.Input[5].Optional = true;

      pManager.AddNumberParameter(
        "Weighting factor for tension", "WTension",
        "Weighting factor for beams under tension.",
        GH_ParamAccess.item,
        default_tenfac);
      Params.Input[6].Optional = true;

      pManager.AddNumberParameter(
        "Weighting factor for compression", "WCompr.",
        "Weighting factor for beams under compression.",
        GH_ParamAccess.item,
        default_comfac);
      Params.Input[7].Optional = true;

      pManager.AddNumberParameter(
        "Weighting factor for shear", "WShear",
        "Weighting factor for beams under shear.",
        GH_ParamAccess.item,
        default_shefac);
      Params.Input[8].Optional = true;

      pManager.AddNumberParameter(
        "Weighting factor for moments", "WMoment",
        "Weighting factor for beams under moments.",
        GH_ParamAccess.item, default_momfac);
      Params.Input[9].Optional = true;

      pManager.AddNumberParameter(
        "BESOFac", "BESO Factor",
        "Add/remove n*(1+BESOFac) of the n currently active elements in one half-step. " +
        "Remove/add n*BESOFac elements in the next half-step.",
        GH_ParamAccess.item,
        default_BESOfac);
      Params.Input[10].Optional = true;

      pManager.AddNumberParameter(
        "Minimum distance between elements changed in one step","MinDist",
        "Minimum distance between elements changed in one step.",
        GH_ParamAccess.item,
        default_mindist);
      Params.Input[11].Optional = true;

      pManager.AddNumberParameter(
        "Relative weight limit", "WLimit",
        "Limit ratio between the weight of any active element to the mean weight of all active elements. " +
        "Elements below that limit get removed after the last step.",
        GH_ParamAccess.item,
        default_cutrate);
      Params.Input[12].Optional = true;
    }

    /// <summary>
    /// Output order defines the output indices, which saved connections depend on.
    /// </summary>
    protected override void RegisterOutputParams(GH_OutputParamManager pManager) {
      // The unit label comes from the current conversion factory, so the displacement description
      // shows the active length unit.
      UnitsConversionFactory conv = UnitsConversionFactories.Conv();
      pManager.Register_DoubleParam(
        "maximum displacement", "max.disp",
        "maximum displacement " + conv.m().unitB + " of the model after BESO.");
      // The optimized model output reuses the same model parameter type as the input.
      pManager.RegisterParam(new Param_Model(), "optimized model", "Model", "Model after ESO.");
      // The description calls this a tree with one list of element on/off flags per iteration.
      pManager.Register_BooleanParam(
        "History of the BESO", "hist",
        "Tree of boolean values: For each iteration a list of booleans signals " + 
        "for each element of the model whether it was on or off.");
      // The description calls this one flag per element of the optimized model.
      pManager.Register_BooleanParam(
        "element is active", "is active",
        "List of boolean values corresponding to each element in the optimized model. " + 
        "True if the element is active.");
      // The description lists the group weights in descending order.
      pManager.Register_DoubleParam(
        "distribution of weights among groups", "weights",
        "Weight of each active group in descending order.");
    }

    /// <summary>
    /// This is the method that actually does the work.
    /// </summary>
    protected override void SolveInstance(IGH_DataAccess DA) {
      // Error level marks the component as failed; no DA.SetData call follows, so every output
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
      get { return new Guid("{DCB8ED08-640E-4F20-877E-721218B0A947}"); }
    }

    /// <summary>
    /// Hidden exposure keeps it off the toolbar while old definitions still load it.
    /// </summary>
    public override GH_Exposure Exposure { get { return GH_Exposure.hidden; } }

    /// <summary>
    /// The icon is a shared resource.
    /// </summary>
    protected override Bitmap Icon { get { return Properties.Resources.BESODesigner; } }
  }
}

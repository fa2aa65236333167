/*
 * Declares a hidden Grasshopper component whose inputs are a list of models, iteration counts,
 * beam indices, beam ids, candidate cross sections, an optional material and an elastic-design
 * flag. Its outputs are a model, info text and mass. SolveInstance posts an error message and sets
 * no output, so the registered parameters only keep existing definitions connectable.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using Quadaria.CrossSections;
using Quadaria.Elements;
using Quadaria.GHopper.CrossSections;
using Quadaria.GHopper.Materials;
using Quadaria.GHopper.Models;
using Quadaria.GHopper.Utilities;
using Quadaria.Materials;
using Quadaria.Models;
using Quadaria.Properties;
using System;
using System.Drawing;

namespace Quadaria.GHopper.Algorithms.Deprecated {
  public class OptiCroSec_Depr_0_OBSOLETE : GH_Component {

    static string default_beamId = "";
    static int default_max_iter = 5;
    static bool default_elast_design = true;

    public OptiCroSec_Depr_0_OBSOLETE()
      : base(
        "Optimize Cross Section  Deprecated! (Quadaria3D)",
        "OptiCroSec Depr.!",
        "Optimize cross sections of beams in the model",
        CategoryName.name(),
        SubCategoryName.algorithms()) { }

    /// <summary>
    /// Inputs are indexed 0–6 in registration order. The Optional flags below refer to these
    /// indices, so reordering registrations changes which parameter becomes optional.
    /// </summary>
    protected override void RegisterInputParams(GH_InputParamManager pManager) {
      pManager.AddParameter(new Param_Model(),
        "Model", "Model",
        "input model for which to calculate deflections",
        GH_ParamAccess.list);

      pManager.AddIntegerParameter(
        "Iterations", "Iter",
        "number of iterations to be used for the cross section optimization.",
        GH_ParamAccess.list, default_max_iter);
      Params.Input[1].Optional = true;

      // No default is given here, so an unconnected input supplies no indices.
      pManager.AddIntegerParameter("Indexes of beams to be optimized", "Ind",
        "indexes of beams that take part in the cross section optimization. By default the whole structure is included.",
        GH_ParamAccess.list);
      Params.Input[2].Optional = true;

      pManager.AddTextParameter("Beam Id", "Beam Id",
        "identifier of beams that take part in cross section design. By default the whole structure is included.",
        GH_ParamAccess.list, default_beamId);
      Params.Input[3].Optional = true;

      pManager.AddParameter(new Param_CrossSection(),
        "Cross section", "CroSec",
        "Input list of cross sections for the optimization.\n" +
        "Make sure that the weaker profiles come first in the list.\n" +
        "Search for sufficient cross section starts at the beginning " +
        "of the list and ends as soon as a sufficient cross section is found.",
        GH_ParamAccess.list);

      // The material input is optional and has no default value.
      pManager.AddParameter(new Param_FemMaterial(),
        "Material", "Mat",
        "new Material of beam if present.",
        GH_ParamAccess.item);
      Params.Input[5].Optional = true;

      pManager.AddBooleanParameter(
        "Elastic design of cross sections", "elast?",
        "true: elastic cross section design; false: plastic cross section design. Default: true.",
        GH_ParamAccess.item, default_elast_design);
      Params.Input[6].Optional = true;
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager) {
      pManager.RegisterParam(new Param_Model(),
        "model with optimized cross sections", "Model",
        "Model with optimized cross sections");

      pManager.Register_StringParam("Info", "Info",
        "information regarding the cross section design process");

      // The label states kilograms as fixed text; no unit conversion factory is used in this
      // component.
      pManager.Register_DoubleParam("Mass", "Mass",
        "Mass of structure in [kg]");
    }

    /// <summary>
    /// Only reports an error; the three outputs stay empty.
    /// </summary>
    protected override void SolveInstance(IGH_DataAccess DA) {
      AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "For this component a newer version is available. Please use that.");
    }

    /// <summary>
    /// The Guid identifies the component in saved definitions and must not change.
    /// </summary>
    public override Guid ComponentGuid {
      get { return new Guid("{274D4CDF-F859-4C3D-BF99-7DAF533944B1}"); }
    }

    public override GH_Exposure Exposure {
      get {
        return GH_Exposure.hidden;
      }
    }

    /// <summary>
    /// Shares its icon resource with the cross-section optimization components.
    /// </summary>
    protected override System.Drawing.Bitmap Internal_Icon_24x24 {
      get {
        return Resources.OptimizeCrossSection;
      }
    }
  }
}

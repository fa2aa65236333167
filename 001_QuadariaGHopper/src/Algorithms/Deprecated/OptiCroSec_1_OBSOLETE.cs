/*
 * Declares a hidden Grasshopper component with inputs for a model, iteration count, sample points,
 * beam ids, candidate cross sections, elastic-design flag, group ids and a displacement limit. It
 * also has outputs for model, info, mass, displacement and energy. SolveInstance only posts an
 * error message and sets no output. Private helpers translate model data into priletix designer
 * structures. One checks whether any active element uses a listed cross-section family. Two add
 * single elements or groups of elements to an ElemSLDimElastic designer. One converts the
 * cross-section list into a priletix.VectCroSec while assigning numeric family ids.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Quadaria.CrossSections;
using Quadaria.Elements;
using Quadaria.GHopper.CrossSections;
using Quadaria.GHopper.Models;
using Quadaria.GHopper.Utilities;
using Quadaria.Models;
using Quadaria.Properties;
using Quadaria.Utilities;
using System;
using System.Collections.Generic;
using System.Drawing;
using Quadaria.Licenses;

namespace Quadaria.GHopper.Algorithms.Deprecated {
  public class OptiCroSec_1_OBSOLETE : GH_Component {

    public OptiCroSec_1_OBSOLETE()
      : base("Optimize Cross Section  Deprecated! (Quadaria3D)",
       "OptiCroSec Depr.!",
        "Selects optimum cross sections for beams in the model",
        CategoryName.name(),
        SubCategoryName.algorithms()) { }

    #region IO
    /// <summary>
    /// The empty string is the default entry for both the BeamIds and GroupIds text inputs.
    /// </summary>
    static string default_beamId = "";
    static int default_max_iter = 5;
    static bool default_elast_design = true;
    static int default_n_samples = 3;
    static double default_max_deform = -1;

    /// <summary>
    /// Inputs are indexed 0–7 in registration order, and the Optional flags below address them by
    /// those indices.
    /// </summary>
    protected override void RegisterInputParams(GH_InputParamManager pManager) {
      UnitsConversionFactory CF = UnitsConversionFactories.Conv();
      pManager.AddParameter(new Param_Model(),
        "Model", "Model",
        "Model for which to calculate deflections",
        GH_ParamAccess.item);

      pManager.AddIntegerParameter(
        "Iterations", "Iter",
        "Maximum number of iterations to be used for the cross section optimization. " +
        "Cross section optimization as implemented here is an iterative process. " +
        "If stopped prematurely results do not converge and may be incorrect.",
        GH_ParamAccess.item, default_max_iter);
      Params.Input[1].Optional = true;

      pManager.AddIntegerParameter("Number of sample points", "nSamples",
        "Number of sample points where cross section forces and resistance " +
        "are compared for cross section design.",
        GH_ParamAccess.item, default_n_samples);
      Params.Input[2].Optional = true;

      pManager.AddTextParameter(
        "Beam Ids", "BeamIds",
        "List of identifiers of beams that take part in cross section design. By default the whole structure is included.",
        GH_ParamAccess.list, default_beamId);
      Params.Input[3].Optional = true;

      pManager.AddParameter(new Param_CrossSection(),
        "Cross sections", "CroSecs",
        "List of cross sections for the optimization.\n" +
        "Make sure that the more preferable (lighter) profiles come first in the list.\n" +
        "Search for sufficient cross section starts at the beginning " +
        "of the list and ends as soon as a sufficient cross section is found." +
        "The beams you want to optimize must have an initial cross section whose family attribute " +
        "matches that of the cross sections in the list you want to use for optimization.",
        GH_ParamAccess.list);

      pManager.AddBooleanParameter(
        "Elastic design of cross sections", "elast?",
        "True: elastic cross section design; false: plastic cross section design. Default: true.",
        GH_ParamAccess.item, default_elast_design);
      Params.Input[5].Optional = true;

      pManager.AddTextParameter(
        "Group Ids", "GroupIds",
        "list of identifiers of beams that shall have uniform cross section.",
        GH_ParamAccess.list, default_beamId);
      Params.Input[6].Optional = true;

      pManager.AddNumberParameter("Maximum displacement" + CF.m().unitB, "MaxDisp",
        "Maximum admissible displacement " + CF.m().unitB + " for all load cases. " +
          "If negative no limit exists.",
        GH_ParamAccess.item, default_max_deform);
      Params.Input[7].Optional = true;
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager) {
      UnitsConversionFactory CF = UnitsConversionFactories.Conv();
      pManager.RegisterParam(new Param_Model(),
        "model with optimized cross sections", "Model",
        "Model with optimized cross sections");

      pManager.Register_StringParam("Info", "Info",
        "Information regarding the cross section design process");

      // The unit label is appended directly, without a separating space.
      pManager.Register_DoubleParam("Mass" + CF.kg().unitB, "Mass",
        "Mass of structure in " + CF.kg().unitB);

      pManager.Register_DoubleParam("maximum displacement" + CF.m().unitB, "Disp",
        "Maximum displacement " + CF.m().unitB +
          " of each load-case of the model at end-points and mid-points of elements");

      pManager.Register_DoubleParam("elastic energy" + CF.kNm().unitB, "Energy",
        "Internal elastic energy " + CF.kNm().unitB + " of each load-cases of the model");
    }
    #endregion

    /// <summary>
    /// Only reports an error; none of the outputs registered above receive data.
    /// </summary>
    protected override void SolveInstance(IGH_DataAccess DA) {
      AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "For this component a newer version is available. Please use that.");
    } // solveInstance

    #region HELPERS
    /// <summary>
    /// Returns true at the first active element whose cross-section family id is a key of
    /// family_ids. Returns false when there are no elements or the dictionary is empty.
    /// </summary>
    bool optiCroSecsApplyToModel(Model model, Dictionary<string, int> family_ids) {
      foreach (ModelElement el in model.elems)
        if (el.is_active && family_ids.ContainsKey(el.crosec.familyID)) return true;
      return false;
    }

    /// <summary>
    /// Collects the non-empty ids and adds the active elements they select, each with its canBuckle
    /// flag. If the list is empty or every entry is empty, specified_elems stays false and every
    /// active element is added. For example, ["", ""] adds all active elements. Ids that select
    /// nothing add no elements.
    /// </summary>
    void addElementsToBeOptimized(
        Quadaria.Models.Model model,
        List<GH_String> gh_elems_on_id,
        priletix.ElemSLDimElastic designer) {
      bool specified_elems = false;
      if (gh_elems_on_id.Count != 0) {
        List<string> elem_ids = new List<string>();
        foreach (GH_String elem_on_id in gh_elems_on_id)
          if (elem_on_id.Value != "") {
            specified_elems = true;
            elem_ids.Add(elem_on_id.Value);
          }
        // The selector returns indices into model.elems. The finite element is looked up through
        // the element's fe_id.
        List<int> indexes = model.element_selector.select(elem_ids);
        foreach (int ind in indexes) {
          ModelElement el = model.elems[ind];
          if (!el.is_active) continue;
          designer.add(model.febmodel.element(el.fe_id), el.canBuckle);
        }
      }
      if (!specified_elems) {
        foreach (ModelElement el in model.elems) {
          if (!el.is_active) continue;
          designer.add(model.febmodel.element(el.fe_id), el.canBuckle);
        }
      }
    }

    /// <summary>
    /// Each non-empty group id is resolved separately, and its active members are passed as one
    /// VectElem. Members of one group thereby share a cross section. The group's buckling flag is
    /// true if any active member can buckle. A group whose members are all inactive is still added,
    /// as an empty vector.
    /// </summary>
    void addGroupsToBeOptimized(
        Model model,
        List<GH_String> gh_elems_grp_id,
        priletix.ElemSLDimElastic designer) {
      if (gh_elems_grp_id.Count == 0) return;

      List<string> grp_ids = new List<string>();
      foreach (GH_String grp_on_id in gh_elems_grp_id)
        if (grp_on_id.Value != "") grp_ids.Add(grp_on_id.Value);
      foreach (string grp_id in grp_ids) {
        List<int> indexes = model.element_selector.select(grp_id);
        priletix.VectElem fe_grp_elems = new priletix.VectElem();
        bool buckling = false;
        foreach (int ind in indexes) {
          ModelElement el = model.elems[ind];
          if (!el.is_active) continue;
          if (el.canBuckle) buckling = true;
          fe_grp_elems.Add(model.febmodel.element(el.fe_id));
        }
        designer.add(fe_grp_elems, buckling);
      }
    }

    /// <summary>
    /// Assigns 1-based family ids in order of first appearance. For families A, B, A the ids are 1,
    /// 2, 1. Each converted section records its position in the input list through ind(ind).
    /// </summary>
    priletix.VectCroSec groupCrossSections(
        Model model,
        List<GH_CrossSection> in_gh_crosec,
        out Dictionary<string, int> family_ids) {
      priletix.VectCroSec fe_vec_crosec = new priletix.VectCroSec();
      family_ids = new Dictionary<string, int>();
      for (int ind = 0; ind < in_gh_crosec.Count; ind++) {
        int family_id;
        CroSec in_crosec = in_gh_crosec[ind].Value;
        string msg;
        // The first section without resistance adds an error and ends the loop. Only the sections
        // before it are returned, and family_ids holds only their families.
        if (in_crosec.crossSectionHasNoResistance(out msg)) {
          AddRuntimeMessage(GH_RuntimeMessageLevel.Error, msg);
          break;
        }
        string family_key = in_crosec.familyID;
        if (family_ids.ContainsKey(family_key))
          family_id = family_ids[family_key];
        else {
          family_id = family_ids.Count + 1;
          family_ids[family_key] = family_id;
        }
        // Only the first element of the FECroSecs result is used.
        priletix.ElementCroSec fe_crosec = in_crosec.FECroSecs(model, family_id)[0];
        fe_crosec.ind(ind);
        fe_vec_crosec.Add(fe_crosec);
      }
      return fe_vec_crosec;
    }

    #endregion

    #region PROPERTIES
    /// <summary>
    /// The Guid identifies the component in saved definitions and must stay unchanged.
    /// </summary>
    public override Guid ComponentGuid {
      get { return new Guid("{EFD58D9A-5AAD-48DC-A760-DED83E7EC626}"); }
    }

    public override GH_Exposure Exposure {
      get {
        return GH_Exposure.hidden;
      }
    }

    protected override System.Drawing.Bitmap Internal_Icon_24x24 {
      get {
        return Resources.OptimizeCrossSection;
      }
    }
    #endregion
  }
}

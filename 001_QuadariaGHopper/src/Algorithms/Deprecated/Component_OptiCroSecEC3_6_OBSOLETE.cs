/*
 * Runs the EC3 cross-section optimization for a model as a Grasshopper component and returns the
 * optimized model with its mass, displacements and energies. The fixed inputs (model, element ids,
 * group ids, candidate cross sections, target utilization, displacement limit) are registered
 * normally. Six solver settings come from an evaluation unit and sit in a collapsed "Settings"
 * menu. SolveInstance_ reads all twelve inputs by index, checks the license and the model,
 * converts units to base units, hands everything to OptiCroSecEC3.solve, and converts the results
 * back to display units for the five outputs. The component is hidden from the toolbar.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Quadaria.CrossSections;
using Quadaria.GHopper.CrossSections;
using Quadaria.GHopper.Models;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Licenses;
using Quadaria.Models;
using Quadaria.Properties;
using Quadaria.Utilities;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Quadaria.GHopper.Algorithms.Deprecated {
  public class Component_OptiCroSecEC3_6_OBSOLETE : GH_SwitcherComponent {

    /// <summary>
    /// When the ElemIds input yields no strings, this becomes the single entry of the element id
    /// list passed to the solver.
    /// </summary>
    static string default_elemId = "";
    static int default_max_iter = 5;
    static bool default_elast_design = true;
    static int default_n_samples = 3;
    /// <summary>
    /// A negative value; the MaxDisp input description documents negative values as meaning no
    /// limit.
    /// </summary>
    static double default_max_deform = -1;
    static double default_target_util = 1.0;
    static double default_gammaM0 = 1.0;
    static double default_gammaM1 = 1.0;

    public Component_OptiCroSecEC3_6_OBSOLETE()
      : base("Optimize Cross Section (Quadaria3D)",
       "OptiCroSec",
        "Selects optimum cross sections for beams and shells in the model according to EC3 (EN 1993-1-1) for steel structures. "+
        "For beams the procedure of annex B is applied.",
        CategoryName.name(),
        SubCategoryName.algorithms()) {
       // Hidden switches off the viewport preview. The Exposure override below keeps the component
       // off the toolbar.
       Hidden = true;
    }

    protected override void RegisterInputParams(GH_InputParamManager pManager) {
      // CF supplies the unit labels appended to input names, so the labels follow the current unit
      // setting.
      UnitsConversionFactory CF = UnitsConversionFactories.Conv();

      pManager.AddParameter(new Param_Model(), "Model", "Model", "Model for which to optimize the cross sections", GH_ParamAccess.item);

      pManager.AddGenericParameter("Elem Identifiers", "ElemIds",
        "List of identifiers of single elements that take part in cross section design. By default the whole structure is included.",
        GH_ParamAccess.list);
      // Params.Input indices must follow registration order. SolveInstance_ reads the same numeric
      // indices, so inserting a parameter shifts every later read.
      Params.Input[1].Optional = true;

      pManager.AddTextParameter("Group Identifiers", "GroupIds",
        "List of identifiers of groups of elements that take part in cross section design and shall have uniform cross section. You can use the names of element sets and regular expressions for defining groups.",
        GH_ParamAccess.list);
      Params.Input[2].Optional = true;

      pManager.AddParameter(new Param_CrossSection(), "Cross sections", "CroSecs",
        "List of cross sections for the optimization.\n" +
        "Make sure that the more preferable (lighter) profiles come first in the list.\n" +
        "Search for sufficient cross section starts at the beginning " +
        "of the list and ends as soon as a sufficient cross section is found.\n" +
        "The elements you want to optimize must have an initial cross section whose family attribute matches that of the cross sections in the list you want to use for optimization.\n" +
        "Since Quadaria 1.3.0 materials are connected directly to the cross sections and not to the elements. " +
        "Therefore make sure that the provided cross section have the correct materials attached to them.",
        GH_ParamAccess.list);

      pManager.AddNumberParameter("Maximum utilization", "MaxUtil",
        "Target value of the element utilization. '1.0' means full utilization.",
        GH_ParamAccess.item,
        default_target_util);
      Params.Input[4].Optional = true;

      // The value is entered in display units and converted to base units in SolveInstance_.
      pManager.AddNumberParameter("Maximum displacement " + CF.m().unitB, "MaxDisp",
        "Maximum admissible displacement " + CF.m().unitB + " for all load cases. " +
          "If negative no limit exists.",
        GH_ParamAccess.item, default_max_deform);
      Params.Input[5].Optional = true;
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager) {
      UnitsConversionFactory CF = UnitsConversionFactories.Conv();
      // Outputs 0–4 are filled by the SetData calls at the end of SolveInstance_ in this same
      // order.
      pManager.RegisterParam(new Param_Model(), "Model with optimized cross sections", "Model",
        "Model with optimized cross sections");
      pManager.Register_StringParam("Info", "Info",
        "Information regarding the cross section design process");
      pManager.Register_DoubleParam("Mass " + CF.kg().unitB, "Mass",
        "Mass of structure in " + CF.kg().unitB);
      pManager.Register_DoubleParam("Maximum displacement " + CF.m().unitB, "Disp",
        "Maximum displacement " + CF.m().unitB +
          " of each load-case of the model at end-points and mid-points of elements");
      pManager.Register_DoubleParam("Elastic Energy " + CF.kNm().unitB, "Energy",
        "Internal elastic energy " + CF.kNm().unitB + " of each load-cases of the model");
    }

    protected override void RegisterEvaluationUnits(EvaluationUnitManager mngr) {
      // The six settings registered on this unit follow the six fixed inputs. SolveInstance_ reads
      // them at indices 6–11 in this registration order: ULSIter, DispIter, nSamples, Elast,
      // gammaM0, gammaM1.
      EvaluationUnit evalunit = new EvaluationUnit(
        "Optimize Cross Section",
        "OptiCroSec",
        "Selects optimum cross sections for beams and shells in the model using EC3.",
        Resources.OptimizeCrossSection);
      mngr.RegisterUnit(evalunit);

      evalunit.RegisterInputParam(new Param_Integer(), "Ultimate Limit State Iterations", "ULSIter",
        "Maximum number of iterations to be used for the ultimate limit state (ULS) cross section optimization. " +
        "Cross section optimization as implemented here is an iterative process. If stopped prematurely results do not converge and may be incorrect.",
        GH_ParamAccess.item,
        new GH_Integer(default_max_iter));
      evalunit.Inputs[0].Parameter.Optional = true;

      evalunit.RegisterInputParam(new Param_Integer(), "Displacement Iterations", "DispIter",
        "Maximum number of iterations to be used for the cross section optimization " +
          "with respect to the maximum admissible displacement (SLS). " +
          "Cross section optimization as implemented here is an iterative process. " +
          "If stopped prematurely results do not converge and may be incorrect.",
        GH_ParamAccess.item,
        new GH_Integer(default_max_iter));
      evalunit.Inputs[1].Parameter.Optional = true;

      evalunit.RegisterInputParam(new Param_Integer(), "Number of sample points", "nSamples",
        "Number of sample points where cross section forces and resistance are compared for cross section design.",
        GH_ParamAccess.item,
        new GH_Integer(default_n_samples));
      evalunit.Inputs[2].Parameter.Optional = true;

      evalunit.RegisterInputParam(new Param_Boolean(),
        "Elastic design", "Elast",
        "True: elastic cross section design; false: plastic cross section design. Default: true.",
        GH_ParamAccess.item,
        new GH_Boolean(default_elast_design));
      evalunit.Inputs[3].Parameter.Optional = true;

      evalunit.RegisterInputParam(new Param_Number(),
        "gammaM0", "gammaM0",
        "Material safety factor in case that buckling does not lead to failure.",
        GH_ParamAccess.item,
        new GH_Number(default_gammaM0));
      evalunit.Inputs[4].Parameter.Optional = true;

      evalunit.RegisterInputParam(new Param_Number(),
        "gammaM1", "gammaM1",
        "Material safety factor in case that buckling leads to failure.",
        GH_ParamAccess.item,
        new GH_Number(default_gammaM1));
      evalunit.Inputs[5].Parameter.Optional = true;

      // ---------- new menu -------------
      var menu_settings = new GH_ExtendableMenu(0, "menu_settings");
      menu_settings.Name = "Settings";
      menu_settings.Collapse();
      evalunit.AddMenu(menu_settings);
      menu_settings.RegisterInputPlug(evalunit.Inputs[0]);
      menu_settings.RegisterInputPlug(evalunit.Inputs[1]);
      menu_settings.RegisterInputPlug(evalunit.Inputs[2]);
      menu_settings.RegisterInputPlug(evalunit.Inputs[3]);
      menu_settings.RegisterInputPlug(evalunit.Inputs[4]);
      menu_settings.RegisterInputPlug(evalunit.Inputs[5]);
    }

    protected override void SolveInstance(IGH_DataAccess DA, EvaluationUnit unit) {
      // Without an active evaluation unit nothing is solved and no output is set.
      if (unit == null) return;

      SolveInstance_(DA);
    }

    protected void SolveInstance_(IGH_DataAccess DA) {
      // read input
      GH_Model gh_model = null;
      // A missing model ends the solve silently, with no runtime message.
      if (!DA.GetData(0, ref gh_model)) return;
      Model model = gh_model.Value;
      // check license
      string license_msg;
      // The license is checked against the model before any other input is read.
      if (!License.license_is_valid(model, out license_msg)) {
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, license_msg);
        return;
      }

      // A model not fit for calculation gets a warning carrying the model's own explanation.
      if (!model.fitForCalculation()) {
        AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, gh_model.Value.fitForCalculationMsg());
        return;
      }

      string msg = "";

      List<GH_CrossSection> in_gh_crosec = new List<GH_CrossSection>();
      // The cross-section list is required; if it cannot be read, the solve stops before any
      // optimization.
      if (!DA.GetDataList(3, in_gh_crosec)) return;
      double max_util = default_target_util;
      DA.GetData(4, ref max_util);
      // The optional reads below keep their defaults when GetData returns false.
      GH_Boolean in_elast_design = new GH_Boolean(default_elast_design);
      DA.GetData(9, ref in_elast_design);
      GH_Integer in_uls_iter = new GH_Integer(default_max_iter);
      DA.GetData(6, ref in_uls_iter);
      GH_Integer in_disp_iter = new GH_Integer(default_max_iter);
      DA.GetData(7, ref in_disp_iter);

      UnitsConversionFactory CF = UnitsConversionFactories.Conv();
      double in_max_deform = default_max_deform;
      // Conversion to base units happens only when GetData succeeds. Otherwise the raw default is
      // passed on unchanged.
      if (DA.GetData(5, ref in_max_deform)) in_max_deform = CF.m().toBase(in_max_deform);

      GH_Integer in_nsamples = new GH_Integer(default_n_samples);
      DA.GetData(8, ref in_nsamples);
      List<string> in_elems_on_id = new List<string>();
      List<IGH_Goo> in_gh_elems_on_id = new List<IGH_Goo>();
      DA.GetDataList(1, in_gh_elems_on_id);

      // readStrings turns the generic items into strings. A non-empty msg aborts with an error.
      GHUtils.readStrings(in_gh_elems_on_id, out in_elems_on_id, out msg);
      if (msg != "") {
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, msg);
        return;
      }
      // An empty element list is replaced by the single default id.
      if (in_elems_on_id.Count == 0) in_elems_on_id.Add(default_elemId);

      List<string> in_grps_on_id = new List<string>();
      List<IGH_Goo> in_gh_elems_grp_id = new List<IGH_Goo>();
      DA.GetDataList(2, in_gh_elems_grp_id);

      // msg is overwritten here, so only the group-id conversion message is checked next.
      GHUtils.readStrings(in_gh_elems_grp_id, out in_grps_on_id, out msg);

      if (msg != "") {
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, msg);
        return;
      }

      double in_gammaM0 = default_gammaM0;
      DA.GetData(10, ref in_gammaM0);
      double in_gammaM1 = default_gammaM1;
      DA.GetData(11, ref in_gammaM1);

      List<CroSec> in_crosecs = FromGH.Values(in_gh_crosec);

      List<double> max_force_defs;
      List<double> old_energy;
      try {
        // The solver returns the optimized model through the out parameter, which replaces the
        // local model. It also fills the displacement and energy lists and msg.
        Quadaria.Algorithms.OptiCroSecEC3.solve(model,
          in_nsamples.Value,
          in_elast_design.Value,
          in_uls_iter.Value, in_disp_iter.Value,
          in_max_deform,
          max_util,
          in_elems_on_id,
          in_grps_on_id,
          in_crosecs,
          false,
          in_gammaM0,
          in_gammaM1,
          out max_force_defs, out old_energy,
          out msg,
          out model);
      } catch (Exception e) {
        // Any exception from the solver becomes an error message, and no outputs are set.
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, e.Message);
        return;
      }

      // A non-empty solver message is shown as a warning and is also written to the Info output.
      if (msg != "") AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, msg);

      DA.SetData(0, new GH_Model(model));
      DA.SetData(1, msg);
      // Mass and both result lists are converted from base units to the display units named in the
      // output labels.
      DA.SetData(2, CF.kg().toUnit(model.mass()));
      DA.SetDataList(3, CF.m().toUnit(max_force_defs));
      DA.SetDataList(4, CF.kNm().toUnit(old_energy));
    } // solveInstance

    /// <summary>
    /// The Guid identifies the component in saved definitions; changing it breaks loading of
    /// existing files.
    /// </summary>
    public override Guid ComponentGuid => new Guid("{BD3B0F19-33E3-47B4-BC2E-A2CED5ABE47F}");
    public override GH_Exposure Exposure => GH_Exposure.hidden;

    protected override System.Drawing.Bitmap Icon => Resources.OptimizeCrossSection;
  } // Opticrosec Solver
} // namespace

/*
 * Selects cross sections for the elements of a model through alg.OptiCroSec_Depr_3.solve, as a
 * hidden Grasshopper component that posts a deprecation remark on every run. It registers ten
 * inputs, of which only the model and the cross-section list are required. The remaining inputs
 * fall back to the static defaults below, which serve both registration and SolveInstance.
 * SolveInstance reads the inputs by index, so those indices must match the registration order. The
 * displacement limit is converted from display to base units before solving; mass, displacements
 * and energies are converted back to display units for output.
 */
using System;
using System.Collections.Generic;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;

using Quadaria.GHopper.CrossSections;
using Quadaria.GHopper.Models;
using Quadaria.GHopper.Utilities;
using Quadaria.Models;
using Quadaria.Utilities;

using units = Quadaria.Utilities;
using cstools = Quadaria.CrossSections;
using alg = Quadaria.Algorithms.Deprecated;
using Quadaria.Licenses;

namespace Quadaria.GHopper.Algorithms.Deprecated
{
  public class Component_OptiCroSec_4_OBSOLETE : GH_Component
  {
    /// <summary>
    /// An empty identifier is used as the only element identifier when the ElemIds input yields
    /// none.
    /// </summary>
    static string default_elemId = "";
    /// <summary>
    /// This default limits both the ULS iterations (input 1) and the displacement iterations (input
    /// 9).
    /// </summary>
    static int default_max_iter = 5;
    static bool default_elast_design = true;
    static int default_n_samples = 3;
    /// <summary>
    /// A negative value means no displacement limit, per the MaxDisp input description.
    /// </summary>
    static double default_max_deform = -1.0;
    static double default_target_util = 1.0;

    public Component_OptiCroSec_4_OBSOLETE() : base("Optimize Cross Section (Quadaria3D)",
      "OptiCroSec",
      "Selects optimum cross sections for beams and shells in the model",
      CategoryName.name(),
      SubCategoryName.algorithms())
    { }

    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
      units.UnitsConversionFactory mf = UnitsConversionFactories.Conv();

      pManager.AddParameter(new Param_Model(), "Model", "Model", "Model for which to calculate deflections", GH_ParamAccess.item);

      pManager.AddIntegerParameter("Iterations", "Iter", "Maximum number of iterations to be used for the ultimate limit state (ULS) cross section optimization. Cross section optimization as implemented here is an iterative process. If stopped prematurely results do not converge and may be incorrect.", GH_ParamAccess.item, default_max_iter);
      // Params.Input[n] refers to the parameter just added, so each index depends on the order of
      // the Add calls above it.
      Params.Input[1].Optional = true;

      pManager.AddIntegerParameter("Number of sample points", "nSamples", "Number of sample points where cross section forces and resistance are compared for cross section design.", GH_ParamAccess.item, default_n_samples);
      Params.Input[2].Optional = true;

      pManager.AddGenericParameter("Elem Identifiers", "ElemIds",
        "List of identifiers of elements that take part in cross section design. By default the whole structure is included.",
        GH_ParamAccess.list);
      Params.Input[3].Optional = true;

      // The cross-section input is the only one after the model that is not marked optional. If it
      // is missing, SolveInstance stops at GetDataList(4).
      pManager.AddParameter(new Param_CrossSection(), "Cross sections", "CroSecs", "List of cross sections for the optimization.\nMake sure that the more preferable (lighter) profiles come first in the list.\nSearch for sufficient cross section starts at the beginning of the list and ends as soon as a sufficient cross section is found.The elements you want to optimize must have an initial cross section whose family attribute matches that of the cross sections in the list you want to use for optimization.", GH_ParamAccess.list);

      pManager.AddNumberParameter("Target utilization", "TargUtil", "Target value of the element utilization. '1.0' means full utilization.", GH_ParamAccess.item, default_target_util);
      Params.Input[5].Optional = true;

      pManager.AddBooleanParameter("Elastic design of cross sections", "elast?",
        "True: elastic cross section design; false: plastic cross section design. Default: true.",
        GH_ParamAccess.item, default_elast_design);
      Params.Input[6].Optional = true;

      pManager.AddTextParameter("Group Identifiers", "GroupIds",
      "list of identifiers of elements that shall have uniform cross section.", GH_ParamAccess.list, default_elemId);
      Params.Input[7].Optional = true;

      pManager.AddNumberParameter("Maximum displacement" + mf.m().unitB, "MaxDisp", "Maximum admissible displacement " + mf.m().unitB + " for all load cases. If negative no limit exists.", GH_ParamAccess.item, default_max_deform);
      Params.Input[8].Optional = true;

      pManager.AddIntegerParameter("Displacement Iterations", "DispIter", "Maximum number of iterations to be used for the cross section optimization with respect to the maximum admissible displacement (SLS). Cross section optimization as implemented here is an iterative process. If stopped prematurely results do not converge and may be incorrect.", GH_ParamAccess.item, default_max_iter);
      Params.Input[9].Optional = true;

    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      units.UnitsConversionFactory mf = UnitsConversionFactories.Conv();

      pManager.RegisterParam(new Param_Model(),
        "model with optimized cross sections",
        "Model",
        "Model with optimized cross sections");
      pManager.Register_StringParam("Info",
        "Info",
        "Information regarding the cross section design process");
      pManager.Register_DoubleParam("Mass" + mf.kg().unitB,
        "Mass",
        "Mass of structure in " + mf.kg().unitB);
      pManager.Register_DoubleParam("maximum displacement" + mf.m().unitB,
        "Disp",
        "Maximum displacement " + mf.m().unitB + " of each load-case of the model at end-points and mid-points of elements");
      pManager.Register_DoubleParam("elastic energy" + mf.kNm().unitB,
        "Energy",
        "Internal elastic energy " + mf.kNm().unitB + " of each load-cases of the model");
    }

    protected override void SolveInstance(IGH_DataAccess DA)
    {
      // prompt deprecation
      AddRuntimeMessage(GH_RuntimeMessageLevel.Remark, "For this component a newer version is available. Please use that. Outdated Quadaria-components may show strange behavior.");
      
      // read input

      GH_Model gh_mdl = null;

      // With no model connected, the component returns after the deprecation remark and sets no
      // outputs.
      if (!DA.GetData(0, ref gh_mdl))
        return;

      Model mdl = gh_mdl.Value;
      string license_error_msg;
      if(!License.license_is_valid(mdl, out license_error_msg))
      {
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, license_error_msg);
        return;
      }

      // An unfit model is reported as a warning here rather than an error, but the component still
      // stops without output.
      if (!mdl.fitForCalculation())
      {
        AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, gh_mdl.Value.fitForCalculationMsg());
        return;
      }

      string err_msg;

      List<GH_CrossSection> groups_croSec_gh = new List<GH_CrossSection>();

      // The required cross-section list is read first, before any optional input.
      if (!DA.GetDataList(4, groups_croSec_gh))
        return;

      // Each optional value is pre-filled with its default, so an unconnected input leaves the
      // default in place after GetData.
      GH_Number gh_targ_util = new GH_Number(default_target_util);
      DA.GetData<GH_Number>(5, ref gh_targ_util);

      GH_Boolean gh_elast_design = new GH_Boolean(default_elast_design);
      DA.GetData<GH_Boolean>(6, ref gh_elast_design);

      GH_Integer gh_iterations = new GH_Integer(default_max_iter);
      DA.GetData<GH_Integer>(1, ref gh_iterations);

      GH_Integer gh_dispIter = new GH_Integer(default_max_iter);
      DA.GetData<GH_Integer>(9, ref gh_dispIter);

      units.UnitsConversionFactory unitFactory = UnitsConversionFactories.Conv();

      double max_deform_in_model = default_max_deform;

      // Conversion to base units happens only for a user-supplied value. The default -1 reaches
      // the solver unchanged, so the no-limit sentinel stays negative.
      if (DA.GetData<double>(8, ref max_deform_in_model))
      {
        max_deform_in_model = unitFactory.m().toBase(max_deform_in_model);
      }

      GH_Integer gh_nSamples = new GH_Integer(default_n_samples);
      DA.GetData<GH_Integer>(2, ref gh_nSamples);

      List<string> grp_elem_idents = new List<string>();
      List<IGH_Goo> in_grp_elem = new List<IGH_Goo>();

      DA.GetDataList<IGH_Goo>(3, in_grp_elem);
      // readStrings turns the generic items into strings and reports any item it cannot convert
      // through err_msg. A non-empty message aborts the run.
      GHUtils.readStrings(in_grp_elem, out grp_elem_idents, out err_msg);

      if (err_msg != "")
      {
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, err_msg);
        return;
      }

      // An empty identifier list becomes a list with one empty string, which the ElemIds
      // description ties to including the whole structure.
      if (grp_elem_idents.Count == 0)
      {
        grp_elem_idents.Add(default_elemId);
      }

      List<GH_String> groupIds_gh_string = new List<GH_String>();
      DA.GetDataList<GH_String>(3, groupIds_gh_string);

      List<string> isectIdents = new List<string>();
      List<IGH_Goo> in_groupIdents = new List<IGH_Goo>();

      // Group identifiers come from input 7, whose text parameter registers an empty string as its
      // default.
      DA.GetDataList<IGH_Goo>(7, in_groupIdents);

      GHUtils.readStrings(in_groupIdents, out isectIdents, out err_msg);

      if (err_msg != "")
      {
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, err_msg);
        return;
      }

      // The input description asks for lighter profiles first because the search stops at the
      // first sufficient section. This list goes to the solver in the order FromGH.Values returns.
      List<cstools.CroSec> cross_sections = GHopper.Utilities.FromGH.Values(groups_croSec_gh);

      List<double> disp;
      List<double> energy;

      try
      {
        // Arguments are passed positionally: sample count, elastic flag, ULS and SLS iteration
        // limits, displacement limit in base units, target utilization, element and group
        // identifiers, the section list and a fixed false flag. mdl is replaced by the returned
        // model.
        alg.OptiCroSec_Depr_3.solve(mdl, gh_nSamples.Value, gh_elast_design.Value, gh_iterations.Value, gh_dispIter.Value, max_deform_in_model, gh_targ_util.Value, grp_elem_idents, isectIdents, cross_sections, false, out disp, out energy, out err_msg, out mdl);
      }
      catch (Exception e)
      {
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, e.Message);
        return;
      }

      // The same message is both raised as a warning and emitted on the Info output, so an empty
      // Info means the solver reported nothing.
      if (err_msg != "")
      {
        AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, err_msg);
      }

      DA.SetData(0, new GH_Model(mdl));
      DA.SetData(1, err_msg);
      // Mass is taken from the returned model, so it reflects the chosen cross sections.
      DA.SetData(2, unitFactory.kg().toUnit(mdl.mass()));
      DA.SetDataList(3, unitFactory.m().toUnit(disp));
      DA.SetDataList(4, unitFactory.kNm().toUnit(energy));
    }
      
    public override Guid ComponentGuid
    {
      get { return new Guid("{D170624D-F927-4B98-AF89-96204A1B36A6}"); }
    }
    public override GH_Exposure Exposure
    {
      get { return GH_Exposure.hidden; }
    }

    protected override System.Drawing.Bitmap Icon
    {
      get { return Properties.Resources.OptimizeCrossSection; }
    }
  }
}

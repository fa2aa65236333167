/*
 * A hidden Grasshopper component that runs a second-order analysis on an input model.
 * SolveInstance reads the model and four settings, falling back to the static defaults, and
 * rejects a load-case index that is too high. It then checks the license and the model's fitness
 * before calling AnalyzeThII.solve. The solver hands back a model through its out parameter, and
 * that model is output together with displacement, weight and energy lists converted through the
 * units factory. A solver exception becomes an error message and no outputs are set.
 */
using System;
using System.Collections.Generic;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Quadaria.Algorithms;
using Quadaria.GHopper.Models;
using Quadaria.Models;
using Quadaria.Utilities;
using Quadaria.Licenses;


namespace Quadaria.GHopper.Algorithms.Deprecated
{
  public class Component_AnalyzeThII_0_OBSOLETE : GH_Component
  {

    public Component_AnalyzeThII_0_OBSOLETE()
      : base(" AnalyzeThII (Quadaria3D)",
          "AnalyzeThII",
        "Calculates the deflections of a given model using second order theory for small deflections.",
        Utilities.CategoryName.name(), Utilities.SubCategoryName.algorithms())
    {
      Hidden = true;
    }

    protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
    {
      pManager.AddParameter(new Param_Model(), "Model", "Model", "Model for which to calculate deflections",
        GH_ParamAccess.item);
      pManager.AddIntegerParameter("Load Case", "LCase",
        "Load-case from which to take the normal force which causes ThII effects. If -1 then the maximum compressive normal force of all load-cases is used.",
        GH_ParamAccess.item, default_lc_nii);
      pManager.AddNumberParameter("RTolerance", "RTol",
        "Upper limit for the iterative increment of displacements.",
        GH_ParamAccess.item, default_rtol);

      pManager.AddIntegerParameter("Max Iterations", "MaxIter",
        "Maximum number of equilibrium iterations.",
        GH_ParamAccess.item, default_max_iter);
      pManager.AddBooleanParameter("No Tensional NII", "NoTenNII",
        "If true NII is limited to compression (i.e. negative values). This means that no stiffening due to tension is considered.",
        GH_ParamAccess.item, default_nii_lt0);
      // Index 4 is the NoTenNII flag, the only input marked optional here.
      Params.Input[4].Optional = true;
    }

    protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
    {
      UnitsConversionFactory conv = UnitsConversionFactories.Conv();
      // Output registration order must match the SetData indices 0 to 3 used in SolveInstance.
      pManager.RegisterParam(new Param_Model(), "Calculated model", "Model",
        "Model with displacements calculated");
      pManager.Register_DoubleParam(
        "Maximum displacement " + conv.m().unitB, "Disp",
        "Maximum displacement " + conv.m().unitB + " of each load-case of the model at end-points and mid-points of elements");

      pManager.Register_DoubleParam(
        "Resulting force of gravity " + conv.kN().unitB, "G",
        "Resulting force of gravity " + conv.kN().unitB + " of each load-case of the model");

      pManager.Register_DoubleParam(
        "Elastic energy " + conv.kNm().unitB, "Energy",
        "Internal elastic energy " + conv.kNm().unitB + " of each load-cases of the model");
    }

    protected override void SolveInstance(IGH_DataAccess DA)
    {
      GH_Model gh_mod = null;
      if (!DA.GetData(0, ref gh_mod)) return;
      Model mod = gh_mod.Value;
      // The wrapper is preset to the default so that, if GetData fails, the default value stays in
      // place.
      var gh_lc_nii = new GH_Integer(default_lc_nii);
      DA.GetData(1, ref gh_lc_nii);
      // Only the upper bound is checked, so -1 (all load cases) passes; with numLC = 3, an index
      // of 3 or more is rejected.
      if (gh_lc_nii.Value >= mod.numLC)
      {
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Load Case index is out of range.");
        return;
      }
      var gh_rtol = new GH_Number(default_rtol);
      DA.GetData(2, ref gh_rtol);
      var gh_max_iter = new GH_Integer(default_max_iter);
      DA.GetData(3, ref gh_max_iter);
      var gh_nii_lt0 = new GH_Boolean(default_nii_lt0);
      DA.GetData(4, ref gh_nii_lt0);

      string errMsg;
      // Both the license check and the fitness check run before any solving, and each stops with
      // no outputs set.
      if (!License.license_is_valid(mod, out errMsg))
      {
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, errMsg);
        return;
      }
      if (!mod.fitForCalculation())
      {
        AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, mod.fitForCalculationMsg());
        return;
      }
      List<double> disp;
      List<double> weight, internal_e;
      string warning;

      try
      {
        // The out mod replaces the local model, so output 0 carries the calculated model, not the
        // input one.
        AnalyzeThII.solve(mod, gh_lc_nii.Value, gh_rtol.Value, gh_max_iter.Value, gh_nii_lt0.Value,
          out disp, out weight, out internal_e, out mod, out warning);
      }
      catch (Exception e)
      {
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, e.Message);
        return;
      }

      // An empty string means the solver had nothing to warn about.
      if (warning != "") AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, warning);

      // Each list holds one value per load case and is converted separately: displacement with the
      // length factor, weight with the force factor, energy with the kNm factor.
      UnitsConversionFactory conv = UnitsConversionFactories.Conv();
      DA.SetData(0, new GH_Model(mod));
      DA.SetDataList(1, conv.m().toUnit(disp));
      DA.SetDataList(2, conv.kN().toUnit(weight));
      DA.SetDataList(3, conv.kNm().toUnit(internal_e));
    }

    /// <summary>
    /// The GUID identifies the component in saved definitions, so changing it detaches existing
    /// files from this component.
    /// </summary>
    public override Guid ComponentGuid => new Guid("BE3F584A-622D-442F-9C6C-423893D5013D");

    public override GH_Exposure Exposure => GH_Exposure.hidden;


    /// <summary>
    /// These defaults feed both the input registration and the fallback values in SolveInstance.
    /// </summary>
    static double default_rtol = 1E-7;
    static int default_lc_nii = -1;
    static int default_max_iter = 50;
    static bool default_nii_lt0 = false;

    protected override System.Drawing.Bitmap Icon => Properties.Resources.AnalyseThII;
  }
}

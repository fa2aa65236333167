/*
 * Runs a first-order structural analysis on a single model as a hidden Grasshopper component. It
 * reads one model, rejects it with an error if the license check or the model's fitness check
 * fails, and passes it to alg.ThIAnalyze.solve. It then outputs the returned model and three
 * per-load-case lists: maximum displacements, resulting gravity forces and elastic energies. Each
 * list is converted from base units to the display units named in the output labels.
 */
using System;
using System.Collections.Generic;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;

using Quadaria.GHopper.Models;
using Quadaria.GHopper.Utilities;
using Quadaria.Models;
using Quadaria.Utilities;

using alg = Quadaria.Algorithms;
using adeprecated = Quadaria.Algorithms.Deprecated;

using Quadaria.Licenses;

namespace Quadaria.GHopper.Algorithms.Deprecated
{
   /// <summary>
   /// Obsolete component for theory of first order.
   /// </summary>
  public class Component_AnalyzeThI_0_OBSOLETE : GH_Component
  {
    public Component_AnalyzeThI_0_OBSOLETE() : base(" AnalyzeThI (Quadaria3D)",
      "AnalyzeThI",
      "Calculates the deflections of a given model using first order theory for small deflections.",
      CategoryName.name(),
      SubCategoryName.algorithms())
    {
      // Hidden switches off the component's viewport preview. The Exposure override below
      // separately keeps it off the toolbar.
      Hidden = true;
    }

    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
      pManager.AddParameter(new Param_Model(), "Model", "Model", "Model for which to calculate deflections", GH_ParamAccess.item);
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      // The unit suffixes in the labels come from the same conversion factory whose m, kN and kNm
      // converters scale the outputs in SolveInstance. Labels and values agree as long as Conv()
      // yields the same units both times.
      UnitsConversionFactory mf = UnitsConversionFactories.Conv();
      pManager.RegisterParam(new Param_Model(), "Calculated model", "Model", "Model with displacements calculated");
      pManager.Register_DoubleParam("Maximum displacement " + mf.m().unitB,
        "Disp",
        "Maximum displacement " + mf.m().unitB + " of each load-case of the model at end-points and mid-points of elements");
      pManager.Register_DoubleParam("Resulting force of gravity " + mf.kN().unitB,
        "G",
        "Resulting force of gravity "+mf.kN().unitB+" of each load-case of the model");
      pManager.Register_DoubleParam("Elastic energy " + mf.kNm().unitB,
        "Energy",
        "Internal elastic energy " + mf.kNm().unitB + " of each load-cases of the model");
    }

    protected override void SolveInstance(IGH_DataAccess DA)
    {
      GH_Model gh_model = null;

      // With no model connected, GetData returns false and the component ends without setting any
      // output.
      if (!DA.GetData(0, ref gh_model))
        return;

      Model mdl = gh_model.Value;      

      string license_error_msg;
      // The license is checked before the model's fitness. Either failure posts an error and
      // leaves all outputs unset.
      if (!License.license_is_valid(mdl, out license_error_msg))
      {
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, license_error_msg);
        return;
      }

      if (!mdl.fitForCalculation())
      {
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, gh_model.Value.fitForCalculationMsg());
        return;
      }

      List<double> disps;
      List<double> gravities;
      List<double> energies;
      string info;

      try
      {
        // mdl is both the input and an out argument, so after this call the local variable refers
        // to whatever model solve returns. That returned model is what output 0 emits.
        alg.ThIAnalyze.solve(
          mdl, out disps, out gravities, out energies, out info, out mdl);
      }
      catch (Exception e)
      {
        // Any exception from the solver becomes an error message, and no partial results are
        // written.
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, e.Message);
        return;
      }

      // A non-empty info string only raises a warning; the results below are still written.
      if (info != "")
      {
        AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, info);  
      }

      UnitsConversionFactory unitFactory = UnitsConversionFactories.Conv();

      // Output indices follow registration order: 0 model, 1 displacements, 2 gravities, 3
      // energies.
      DA.SetData(0, new GH_Model(mdl));
      DA.SetDataList(1, unitFactory.m().toUnit(disps));
      DA.SetDataList(2, unitFactory.kN().toUnit(gravities));
      DA.SetDataList(3, unitFactory.kNm().toUnit(energies));
    }

    public override Guid ComponentGuid
    {
      // Grasshopper uses this GUID to match saved definitions to the component, so it must not
      // change.
      get { return new Guid("{FDD3C0AC-28A6-4F8E-A9A6-700A44F98F9C}"); }
    }
    public override GH_Exposure Exposure
    {
      get { return GH_Exposure.hidden; }
    }

    protected override System.Drawing.Bitmap Icon
    {
      get { return Properties.Resources.AnalyseThI; }
    }
  }
}

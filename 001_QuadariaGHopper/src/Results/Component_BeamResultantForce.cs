/*
 * Grasshopper component that copies the incoming model and asks BeamResultantForces.solve for
 * governing values per load case. It returns axial force N, resultant shear V and resultant moment
 * M, each found from probing points along the element. Inputs are read by position in registration
 * order. The three result lists are converted from base units and placed in trees with one branch
 * per load case. Solver exceptions become a component error, and the copy, not the input model,
 * goes to the first output.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using Quadaria.GHopper.Models;
using Quadaria.GHopper.Utilities;
using Quadaria.Properties;
using Quadaria.Results;
using Quadaria.Utilities;

namespace Quadaria.GHopper.Results
{
  public class Component_BeamResultantForce : GH_Component
  {
    // Default values:
    static readonly int default_loadcase = -1;
    static readonly string default_beamId = "";
    static readonly double default_results_dist = -1;
    /// <summary>
    /// The default probing count here is 3, rather than the 2 the beam force component uses.
    /// </summary>
    static readonly int default_results_n = 3;

    public Component_BeamResultantForce() :
      base("Beam Resultant Forces (Quadaria3D)",
        "B-Res-Force",
        "Retrieves maximum resultant section forces for all beam elements of the model.", 
        CategoryName.name(),
        SubCategoryName.results())
    {
      Hidden = true; // sets the initial state of the component to hidden
    }

    #region Registration

    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
      // Only the length unit label is needed here, for the maxL name and description.
      var conv = UnitsConversionFactories.Conv().m();

      // Attach the input plug-ins to the component.
      pManager.AddParameter(
        new Param_Model(),
        "Analyzed model", "Model",
        "Model with calculated displacements",
        GH_ParamAccess.item);
      {
        // Pointer into the parameter list:
        int k = pManager.AddTextParameter(
                  "Beam identifiers",
                  "BeamIds",
                  "Identifiers of beams for which to retrieve results. " +
                  "By default all beams " +
                  "are included.",
                  GH_ParamAccess.list,
                  default_beamId);

        // Optional, so an unconnected input falls back to its registered default.
        Params.Input[k].Optional = true;
      }
      {
        // Pointer into the parameter list:
        int k = pManager.AddIntegerParameter(
                  "Load case",
                  "LCase",
                  "Number of loadcase for which to retrieve results. " +
                  "By default results for all load cases are retrieved.",
                  GH_ParamAccess.item,
                  default_loadcase);

        Params.Input[k].Optional = true;

      }
      {
        // Pointer into the parameter list:
        int k = pManager.AddNumberParameter(
                  "Maximum probing distance " + conv.unitB,
                  "maxL",
                  "Maximum distance " + conv.unitB + 
                  " between probing points for calculating " +
                  "the maximum resultants.",
                  GH_ParamAccess.item,
                  default_results_dist);

        Params.Input[k].Optional = true;

      }
      {
        // Pointer into the parameter list:
        int k = pManager.AddIntegerParameter(
                  "Number of probing points per element",
                  "NRes",
                  "Number of probing points per beam element for " +
                  "calculating the maximum resultants. " +
                  "Can be overruled when providing a value for maxL.",
                  GH_ParamAccess.item,
                  default_results_n);

        Params.Input[k].Optional = true;

      }
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      // Separate converters give N and V the force unit label and M the moment unit label.
      var convFac = UnitsConversionFactories.Conv();
      var conv = convFac.kN();
      var convM = convFac.kNm();

      // Attach the output plug-ins to the component.
      pManager.RegisterParam(
        new Param_Model(),
        "Analyzed model", "Model",
        "Model with calculated displacements");

      pManager.Register_DoubleParam(
        "Normal Force " + conv.unitB,
        "N",
        "Largest axial forces N " + conv.unitB +
        " of all elements of all load-cases. \n" +
        "N: Compressive forces < 0; tensile forces > 0. \n" +
        "N is calculated at NPoi points along the element. " +
        "For N the one which is the larger by absolute value is returned." +
        "\nPath structure: Load-case/Beam.");

      pManager.Register_DoubleParam(
        "Resultant bending moment " + convM.unitB,
        "M",
        "Largest resultant moment M " + convM.unitB +
        " of all elements of all load-cases. \n" +
        "M: the largest resultant value of the in-cross-section " +
        "moments My and Mz \n" +
        "M is calculated at NPoi points along the element." +
        "\nPath structure: Load-case/Beam.");

      pManager.Register_DoubleParam(
        "Resultant shear force " + conv.unitB,
        "V",
        "Largest resultant shear force V " + conv.unitB +
        " of all elements of all load-cases. \n" +
        "V: the resultant value of the in-cross-section shear forces " +
        "Vy and Vz \n" +
        "V is calculated at NPoi points along the element." +
        "\nPath structure: Load-case/Beam.");

    }

    /// <summary>
    /// Called once per Grasshopper iteration; an empty model input ends it silently with no
    /// outputs.
    /// </summary>
    protected override void SolveInstance(IGH_DataAccess DA)
    {
      var convFac = UnitsConversionFactories.Conv();
      var conv = convFac.m();
      var convSec = convFac.kN();
      var convSecM = convFac.kNm();

      GH_Model ghMdl = null;
      DA.GetData(0, ref ghMdl);
      if (ghMdl == null)
        return;

      // fe2model and the solver run on a clone, so the upstream model is not altered.
      Quadaria.Models.Model model = ghMdl.Value.Clone();
      model.fe2model();

      List<GH_String> GH_BeamIds = new List<GH_String>();
      DA.GetDataList(1, GH_BeamIds);
      List<string> beamIds = FromGH.Values(GH_BeamIds);
      // Replaces an empty list with one default id so the solver always gets at least one entry.
      if (beamIds.Count == 0)
        beamIds.Add("");

      GH_Integer ghlc = new GH_Integer(default_loadcase);
      DA.GetData(2, ref ghlc);
      int lc_no = ghlc.Value;

      double results_distance = default_results_dist;
      DA.GetData(3, ref results_distance);
      // Converts maxL from the displayed unit to the base unit the solver uses.
      results_distance = conv.toBase(results_distance);

      int results_n = default_results_n;
      DA.GetData(4, ref results_n);

      // Each outer index is a load case; the inner lists hold the values placed into that load
      // case's branch.
      List<List<double>> N;
      List<List<double>> M;
      List<List<double>> V;

      try
      {
        // The out parameters come in the order N, V, M, while the outputs are registered as N, M,
        // V; keep both orders in mind when editing.
        BeamResultantForces.solve(
          model, beamIds, lc_no, results_distance, results_n, out N, out V, 
          out M);
      }
      catch (Exception exc)
      {
        string msg =
          "Model of iteration #" + DA.Iteration + ": " + exc.Message;
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, msg);
        return;
      }

      var NTree = new DataTree<double>();
      var MTree = new DataTree<double>();
      var VTree = new DataTree<double>();
      GH_Path pathSource = DA.ParameterTargetPath(0);
      // The loop runs over N's count and indexes V and M with the same i, so all three need one
      // list per load case. For example, a model on {0} with load case 2 gives branch {0;2}.
      for (int i = 0; i < N.Count; i++)
      {
        GH_Path pathSource_i = pathSource.AppendElement(i);
        foreach (var j in N[i])
          NTree.Add(
            convSec.toUnit(j),
            pathSource_i);
        foreach (var j in V[i])
          VTree.Add(
            convSec.toUnit(j),
            pathSource_i);
        // M uses the moment converter, while N and V use the force converter.
        foreach (var j in M[i])
          MTree.Add(convSecM.toUnit(j),
            pathSource_i);
      }


      // Output indices match registration order, so M goes to 2 and V to 3.
      DA.SetData(0, new GH_Model(model));
      DA.SetDataTree(1, NTree);
      DA.SetDataTree(2, MTree);
      DA.SetDataTree(3, VTree);
    }

    /// <summary>
    /// The fixed GUID ties saved definitions to this component type.
    /// </summary>
    public override Guid ComponentGuid
    {
      get { return new Guid("{375431C1-5442-4931-ABC9-B7D778646862}"); }
    }

    public override GH_Exposure Exposure
    {
      get { return GH_Exposure.secondary; }
    }

    protected override Bitmap Icon
    {
      get { return Resources.ResultantSectionForces; }
    }

    #endregion
  }
}

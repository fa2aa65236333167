/*
 * Reads a shell model and its optimisation settings, runs BESOShell.solve and publishes the
 * solver's final model and its histories. SolveInstance returns without outputs when no model
 * arrives or when the model fails its fitness check. Any exception from the solver becomes an
 * error message, with no outputs set. Each optional input is read by index into a wrapper that
 * already holds the class default. The solver's three history lists are then wrapped, item by item
 * in order, into Grasshopper types for outputs 1 to 3.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Quadaria.Algorithms;
using Quadaria.GHopper.Models;
using Quadaria.Models;
using Quadaria.Properties;

namespace Quadaria.GHopper.Algorithms.Deprecated
{
    /// <summary>
    /// Topology optimization for shells.
    /// </summary>
    public class Component_BESOShell_1_OBSOLETE : GH_Component
  {
    /// <summary>
    /// Default for the ElemIds list input.
    /// </summary>
    private static String default_beamId       = "";
    /// <summary>
    /// Default for ER; the description gives the volume update as V(k+1) = V(k)*(1 ± ER), so 0.05
    /// changes the volume by 5 percent per step.
    /// </summary>
    private static double default_ER           = 0.05;
    /// <summary>
    /// Default for ARmax; with 1000 shell elements, 0.05 allows up to 50 additions per step, going
    /// by the input description.
    /// </summary>
    private static double default_ARmax        = 0.05;
    /// <summary>
    /// Default for Nhist, the spacing of the history entries compared by the convergence check.
    /// </summary>
    private static int default_Nhist           = 5;
    /// <summary>
    /// Default for Conv, the relative change of the objective between entries Nhist iterations
    /// apart.
    /// </summary>
    private static double default_Conv         = 0.01;
    /// <summary>
    /// Default upper bound on iterations.
    /// </summary>
    private static int default_MIter           = 50;
    /// <summary>
    /// Default radius of influence Rmin; the description gives metres.
    /// </summary>
    private static double default_Rmin         = 0.1;
    /// <summary>
    /// Default exponent applied to node-to-centre distances when sensitivities are weighted.
    /// </summary>
    private static double default_Rexp         = 1.0;
    /// <summary>
    /// Evaluates to 0.00001, the default thickness for soft-killed shells.
    /// </summary>
    private static double default_KillThick    = 0.01 /1000;


    /// <summary>
    /// Public constructor.
    /// </summary>
    public Component_BESOShell_1_OBSOLETE()
      : base("BESO for Shells (Quadaria3D)",
             "BESOShell", 
             "Bidirectional Evolutionary Structural Optimization for shell structures.",
             GHopper.Utilities.CategoryName.name(),
             GHopper.Utilities.SubCategoryName.algorithms())
    { }

    /// <summary>
    /// Registers all the input parameters for this component.
    /// </summary>
    protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
    {
      // Item access means one model per solve.
      pManager.AddParameter(new Param_Model(), "Model", "Model", "Model to be optimized", GH_ParamAccess.item);
      pManager.AddTextParameter("Elem Ids", "ElemIds", "List of identifiers of shells that take part in cross section design. By default all are included.", GH_ParamAccess.list, default_beamId);
      // Optional is set right after each add, and Params.Input[i] refers to the input just
      // registered. Inserting or reordering an input therefore means renumbering every flag.
      Params.Input[1].Optional = true;
      pManager.AddIntegerParameter("MaxIter", "MaxIter", "Maximum number of iterations", GH_ParamAccess.item, default_MIter);
	  Params.Input[2].Optional = true;
      // TargArea has no default and is not flagged optional, so Grasshopper skips the solve until
      // a target area is supplied.
      pManager.AddNumberParameter("TargArea", "TargArea", "Target area.", GH_ParamAccess.item);
      pManager.AddNumberParameter("ER", "ER", "Evolutionary volume ratio: V(k+1) = V(k)*(1+-ER).", GH_ParamAccess.item, default_ER);
      Params.Input[4].Optional = true;
      pManager.AddNumberParameter("ARmax", "ARmax", "Ratio between maximum number of elements to be added per step and all elements.", GH_ParamAccess.item, default_ARmax);
      Params.Input[5].Optional = true;
      pManager.AddIntegerParameter("Nhist", "Nhist", "distance between history entries of the objective function for calculating the convergence criteria.", GH_ParamAccess.item, default_Nhist);
      Params.Input[6].Optional = true;
      pManager.AddNumberParameter("Conv", "Conv", "Relative change of the objective function between two iterations Nhist cycles apart.", GH_ParamAccess.item, default_Conv);
      Params.Input[7].Optional = true;
      pManager.AddNumberParameter("Rmin", "Rmin", "Radius of influence [m] for determining the element sensitivity.", GH_ParamAccess.item, default_Rmin);
      Params.Input[8].Optional = true;
      pManager.AddNumberParameter("Rexp", "Rexp", "Exponent for weighting the distance from nodes to element centers for the calculation of sensitivities.", GH_ParamAccess.item, default_Rexp);
      Params.Input[9].Optional = true;
      pManager.AddNumberParameter("KillThick", "KillThick", "Shell thickness used for soft kill of shell elements.", GH_ParamAccess.item, default_KillThick);
      Params.Input[10].Optional = true;
    }

    /// <summary>
    /// Registers all the output parameters for this component.
    /// </summary>
    protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
    {
      pManager.RegisterParam(new Param_Model(), "BSEOModel", "Model", "Model after BESO.");
      pManager.RegisterParam(new Param_Model(), "ModelHistory", "ModelHist", "History of model-evolution");
      pManager.Register_DoubleParam("CHistory", "CHist", "History of objective function values");
      pManager.Register_DoubleParam("VHistory", "VHist", "History of volume values");
      pManager.Register_StringParam("Info", "Info", "Information regarding the optimization process.");
    }

    #region Solution
    /// <summary>
    /// This is the method that actually does the work.
    /// </summary>
    /// <param name="DA">
    ///  The DA object can be used to retrieve data from input parameters and 
    ///  to store data in output parameters.
    /// </param>
    protected override void SolveInstance(IGH_DataAccess DA)
    {
      GH_Model gh_mdl = null;
      // With no model, the method returns and leaves every output empty.
      if (!DA.GetData(0, ref gh_mdl))
        return;
      Model mdl = gh_mdl.Value;

      // A model that fails its own fitness check ends the solve with a warning carrying the
      // model's message.
      if (!mdl.fitForCalculation())
      {
        AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, mdl.fitForCalculationMsg());
        return;
      }

      // Reads the shell identifiers and converts the GH_String list into plain strings through
      // FromGH.Values.
      var ghUncheckedTargetIds = new List<GH_String>();
      DA.GetDataList(1, ghUncheckedTargetIds);
      List<string> uncheckedTargetIds = GHopper.Utilities.FromGH.Values(ghUncheckedTargetIds);

      // Each wrapper starts with the class default, so the default stands if GetData retrieves
      // nothing.
      var ghMaxIter = new GH_Integer(default_MIter);
      DA.GetData(2, ref ghMaxIter);

      // The wrapper starts without a value, because input 3 is required and must supply one.
      var ghTargetArea = new GH_Number();
      DA.GetData(3,  ref ghTargetArea);

      var ghEr     = new GH_Number(default_ER);
      DA.GetData(4,  ref ghEr);

      var ghArMax  = new GH_Number(default_ARmax);
      DA.GetData(5,  ref ghArMax);

      var ghNhist  = new GH_Integer(default_Nhist);
      DA.GetData(6,  ref ghNhist);

      var ghConv   = new GH_Number(default_Conv);
      DA.GetData(7, ref ghConv);

      var ghRmin   = new GH_Number(default_Rmin);
      DA.GetData(8, ref ghRmin);

      var ghRexp   = new GH_Number(default_Rexp);
      DA.GetData(9, ref ghRexp);

      var ghKillThick = new GH_Number(default_KillThick);
      DA.GetData(10, ref ghKillThick);

      // The solver always receives a one-element list holding 0 as its group indexes; no input
      // feeds this list.
      var uncheckedCsLocGroupIndexs = new List<int>();
      uncheckedCsLocGroupIndexs.Add(0);

      // --------------------------------------------------------
      // - optional inputs have been retrieved - let's play... -
      // --------------------------------------------------------
      string info = "";
      // Left unassigned here; the out parameters of BESOShell.solve fill them.
      List<Model> outModelHist;
      List<double> outVHist;
      List<double> outCHist;

      try
      {
        // mdl is both the input and the out target, so after the call the local variable refers to
        // the model returned by the solver.
        BESOShell.solve(mdl,
                    uncheckedTargetIds,
                   ghMaxIter.Value,
                   ghTargetArea.Value,
                   ghEr.Value,
                   ghArMax.Value,
                   ghNhist.Value,
                   ghConv.Value,
                   ghRmin.Value,
                   ghRexp.Value,
                   ghKillThick.Value,
                   uncheckedCsLocGroupIndexs,
                  ref info,
                  out mdl,
                  out outModelHist,
                  out outCHist,
                  out outVHist);
      }
      catch (Exception e)
      {
        // The exception text becomes an error, and the return that follows leaves every output
        // unset, with no partial results.
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, e.Message);
        return;
      }

      // Wraps each history model in order, so the list index matches the iteration order the
      // solver returned.
      var outModelHistGH = new List<GH_Model>();
      foreach (Model m in outModelHist)
      {
        outModelHistGH.Add(new GH_Model(m));
      }
      var outVHistGH = new List<GH_Number>();
      foreach (double d in outVHist)
      {
        outVHistGH.Add(new GH_Number(d));
      }
      var outCHistGH = new List<GH_Number>();
      foreach (double d in outCHist)
      {
        outCHistGH.Add(new GH_Number(d));
      }

      // Output indexes follow registration: 0 final model, 1 model history, 2 objective history, 3
      // volume history, 4 info text.
      DA.SetData(0, new GH_Model(mdl));
      DA.SetDataList(1, outModelHistGH);
      DA.SetDataList(2, outCHistGH);
      DA.SetDataList(3, outVHistGH);
      DA.SetData(4, new GH_String(info));
    }
    #endregion

    /// <summary>
    /// Provides an Icon for the component.
    /// </summary>
    protected override System.Drawing.Bitmap Icon
    {
      // Icon shown for the component, taken from the BESODesignerShells resource.
      get { return Resources.BESODesignerShells; }
    }

    /// <summary>
    /// Gets the unique ID for this component. Do not change this ID after release.
    /// </summary>
    public override Guid ComponentGuid
    {
      // Saved files identify this component by this GUID.
      get { return new Guid("{706D4D4E-4188-4D7D-93B3-FBC3BEBA88BB}"); }
    }

    public override GH_Exposure Exposure
    {
      // Hidden keeps the component off the toolbar panels.
      get { return GH_Exposure.hidden; }
    }
  };
};

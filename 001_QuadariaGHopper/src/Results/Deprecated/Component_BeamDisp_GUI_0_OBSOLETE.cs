/*
 * Reads an analyzed model and two optional spacing inputs, asks
 * Quadaria.Results.BeamDisplacements.solve for the displacements of all elements in all load
 * cases, and returns them as two Grasshopper vector trees alongside the unchanged input model. The
 * maximum distance is converted from the display length unit to the base unit before solving.
 * Afterwards the translations are converted back to the display unit, while the rotations stay in
 * radians. Results go under the component's target path, extended by load-case index and then
 * element index, so each branch holds the point results of one element in one load case.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;

using Quadaria.Geometry;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Models;
using Quadaria.GHopper.Geometry;
using Quadaria.Utilities;

namespace Quadaria.GHopper.Results.Deprecated
{
  public class Component_BeamDisp_GUI_0_OBSOLETE : GH_Component
  {
    /// <summary>
    /// Default for maxL; like a wired value, it still passes through conv.toBase before it reaches
    /// the solver.
    /// </summary>
    private static readonly double default_results_dist = -1.0;
    private static readonly int default_results_n = 2;

    public Component_BeamDisp_GUI_0_OBSOLETE ()
      : base ("Beam Displacements (Quadaria3D)", "BeamDisp", "Returns displacements along beams: translations/rotations in global x-, y-, and z-direction; rotations about global x-, y- and z-axis.",
          CategoryName.name (), SubCategoryName.results ())
    {  }

    protected override void RegisterInputParams (GH_InputParamManager pManager)
    {
      // Here conv supplies only the unit label unitB, so the parameter names show the current
      // length unit.
      UnitConversion conv = UnitsConversionFactories.Conv().m();

      pManager.AddParameter(new Param_Model(), "Analyzed model", "Model", "Model with calculated displacements", GH_ParamAccess.item);

      pManager.AddNumberParameter("Maximum distance " + conv.unitB + " between results", "maxL", "Maximum distance " + conv.unitB + " between results.", GH_ParamAccess.item, default_results_dist);
      Params.Input[1].Optional = true;

      pManager.AddIntegerParameter("Number of results per element", "NRes", "Number of results per element. Can be overruled when providing a value for maxL.", GH_ParamAccess.item, default_results_n);
      Params.Input[2].Optional = true;
    }

    protected override void RegisterOutputParams (GH_OutputParamManager pManager)
    {
      UnitConversion conv = UnitsConversionFactories.Conv().m();

      pManager.RegisterParam(new Param_Model(), "Analyzed model", "Model", "Model with calculated displacements");
      pManager.Register_VectorParam("Translations", "Trans", "Translations (t) in global x-, y-, and z-direction " + conv.unitB + ". For all load-cases and elements. Path-structure: Loadcase/Element/{tx, ty, tz}.");
      pManager.Register_VectorParam("Rotations", "Rot", "Rotations (r) about global x-, y-, and z-direction [rad]. For all load-cases and elements. Path-structure: Loadcase/Element/{rx, ry, rz}.");
    }

    protected override void SolveInstance (IGH_DataAccess DA)
    {
      UnitConversion conv = UnitsConversionFactories.Conv().m();

      double dist = default_results_dist;
      DA.GetData(1, ref dist);
      // The conversion runs after GetData, so both a wired value and the default reach the solver
      // in base units.
      dist = conv.toBase(dist);

      int n = default_results_n;
      DA.GetData(2, ref n);

      GH_Model ghmod = null;
      // Without a model there is nothing to solve, so the component returns and leaves every
      // output empty.
      DA.GetData (0, ref ghmod);
      if (null == ghmod)
          return;

      // construct the elemIds argument
      List<string> elemIds = new List<string>() { "" };

      // -1 is the same load-case value that the beam-forces component in this document marks as
      // requesting all load cases.
      int lc_id = -1;

      List <List<List<Vector3>>> res1;
      List <List<List<Vector3>>> res2;
      // res1 receives the translations and res2 the rotations, each indexed [load
      // case][element][result point]; the loops below walk res1's shape and read res2 at the same
      // indices.
      Quadaria.Results.BeamDisplacements.solve (
        ghmod.Value,
        elemIds,
        lc_id,
        dist,
        n,
        out res1,
        out res2);

      // An empty outer list is read as a model without calculated results; DA.Iteration in the
      // message identifies which input model caused the warning.
      if (res1.Count == 0)
      {
        this.AddRuntimeMessage (GH_RuntimeMessageLevel.Warning, "There are no calculated results available for model " + DA.Iteration.ToString() + ". Did you forget to calculate the model?");
        return;
      }

      var trans = new DataTree<GH_Vector>();
      var rot = new DataTree<GH_Vector>();

      // creating tree-paths within the DataTree structure outside the GH_Component - loop often results
      // in higher performance.
      GH_Path gH_Path = DA.ParameterTargetPath(0);

      // Example: with target path {0}, results for load case 1 and element 3 land on branch
      // {0;1;3}.
      for (int i = 0; i < res1.Count; i++)
      {
        GH_Path appendix0 = gH_Path.AppendElement (i);
        for (int j = 0; j < res1[i].Count; j++)
        {
          GH_Path appendix1 = appendix0.AppendElement(j);
          foreach (Vector3 p in res1[i][j])
            trans.Add (new GH_Vector (conv.toUnit(p).Convert()), appendix1);

          foreach (Vector3 p in res2[i][j])
            rot.Add (new GH_Vector (p.Convert()), appendix1);
        }
      }

      // The input GH_Model is passed through unchanged.
      DA.SetData (0, ghmod);
      DA.SetDataTree (1, trans);
      DA.SetDataTree (2, rot);
    }

    public override Guid ComponentGuid
    {
      get {
          // Grasshopper uses this GUID to match the component in saved definitions, so the value
          // has to stay fixed.
          return new Guid ("{3896126F-DDBC-4A5D-A790-C1ACF81AE0A2}");
      }
    }

    public override GH_Exposure Exposure
    {
      // Hidden exposure keeps the component out of the toolbar ribbon.
      get { return GH_Exposure.hidden; }
    }

    protected override Bitmap Icon
    {
      get { return Properties.Resources.BeamDisplacements; }
    }
  }
}

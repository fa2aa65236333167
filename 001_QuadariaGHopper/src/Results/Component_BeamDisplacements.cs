/*
 * Grasshopper component that reads a calculated model and optional beam, load-case and sampling
 * inputs, and passes them to BeamDisplacements.solve. It then spreads the returned translations
 * and rotations into two data trees. SolveInstance reads inputs and sets outputs by position, so
 * its indices must follow the order in which RegisterInputParams and RegisterOutputParams add
 * parameters. The model is neither copied nor changed, and the same wrapper goes to the first
 * output.
 */
using System.Collections.Generic;
using System.Drawing;
using GH_IO.Serialization;
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using Quadaria.Geometry;
using Quadaria.GHopper.Geometry;
using Quadaria.GHopper.Models;
using Quadaria.GHopper.Utilities;
using Quadaria.Properties;
using Quadaria.Results;
using Quadaria.Utilities;

namespace Quadaria.GHopper.Results
{
  public class Component_BeamDisplacements: GH_Component
  {
    /// <summary>
    /// Registered as the defaults of the optional inputs; SolveInstance also seeds most of its
    /// locals from them, so a local keeps the default when no value is read.
    /// </summary>
    static readonly int default_loadcase = -1;
    static readonly string default_beamId = "";
    static readonly double default_results_dist = -1;
    static readonly int default_results_n = 2;

    public Component_BeamDisplacements() :
      base("Beam Displacements (Quadaria3D)",
           "BeamDisp",
           "Returns displacements along beams: " +
           "translations/rotations in global x-, y-, and z-direction; " +
           "rotations about global x-, y- and z-axis.", 
           CategoryName.name(),
           SubCategoryName.results())
    {
      Hidden = true; // sets the initial state of the component to hidden
    }

    #region Registration

    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
      // The converter is used here only for its unit label, which is built into the maxL name and
      // description at registration.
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
                  "Maximum distance between results " + conv.unitB,
                  "maxL",
                  "Maximum distance " + conv.unitB + " between results.",
                  GH_ParamAccess.item,
                  default_results_dist);

        Params.Input[k].Optional = true;
      }

      {
        // Pointer into the parameter list:
        int k = pManager.AddIntegerParameter(
                  "Number of results per element",
                  "NRes",
                  "Number of results per element. " +
                  "Can be overruled when providing a value for maxL.",
                  GH_ParamAccess.item,
                  default_results_n);

        Params.Input[k].Optional = true;
      }
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      var conv = UnitsConversionFactories.Conv().m();

      // Attach the output plug-ins to the component.
      pManager.RegisterParam(
        new Param_Model(),
        "Analyzed model", "Model",
        "Model with calculated displacements");

      pManager.Register_VectorParam(
        "Translations " + conv.unitB,
        "Trans",
        "Translations (t) in global x-, y-, " +
        "and z-direction " + conv.unitB + ". " +
        "For all load-cases and elements. " +
        "Path-structure: " +
        "Loadcase/Element/{tx, ty, tz}.");

      pManager.Register_VectorParam(
        "Rotations [rad]",
        "Rot",
        "Rotations (r) about global x-, y-, " +
        "and z-direction [rad]. " +
        "For all load-cases and elements. " +
        "Path-structure: " +
        "Loadcase/Element/{rx, ry, rz}.");
    }

    /// <summary>
    /// Runs once per Grasshopper iteration. If the model input is empty, it returns with no outputs
    /// and no message.
    /// </summary>
    protected override void SolveInstance(IGH_DataAccess DA)
    {
      var conv = UnitsConversionFactories.Conv().m();

      GH_Model ghMdl = null;
      DA.GetData(0, ref ghMdl);
      if (ghMdl == null)
        return;

      List<GH_String> GH_BeamIds = new List<GH_String>();
      DA.GetDataList(1, GH_BeamIds);
      List<string> beamIds = FromGH.Values(GH_BeamIds);
      // The solver always gets at least one identifier: when no ids are connected, one entry equal
      // to the default id is passed instead of an empty list.
      if (beamIds.Count == 0)
        beamIds.Add("");

      // Seeded with the default so lc_no stays -1 when no integer is read.
      GH_Integer ghlc = new GH_Integer(default_loadcase);
      DA.GetData(2, ref ghlc);
      int lc_no = ghlc.Value;

      double results_distance = default_results_dist;
      DA.GetData(3, ref results_distance);
      // maxL is entered in the displayed unit and converted to the base unit the solver works in.
      results_distance = conv.toBase(results_distance);

      int results_n = default_results_n;
      DA.GetData(4, ref results_n);

      List<List<List<Vector3>>> solution;
      List<List<List<Vector3>>> globalRotations;
      BeamDisplacements.solve(
        ghMdl.Value, beamIds, lc_no, results_distance, results_n,
        out solution, out globalRotations);

      // An empty outer list means the model has no results. The error names DA.Iteration so the
      // failing model among several can be found, and no outputs are set.
      if (solution.Count == 0)
      {
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error,
          "There are no calculated results available for model " +
        DA.Iteration + ". Did you forget to calculate the model?");
        return;
      }

      DataTree<GH_Vector> trans = new DataTree<GH_Vector>();
      DataTree<GH_Vector> rot = new DataTree<GH_Vector>();
      // Branches extend the model input's path with load-case index i and element index j. For
      // example, a model on {0;1} with i = 2 and j = 5 gives {0;1;2;5}, holding one vector per
      // result point.
      GH_Path pathSource = DA.ParameterTargetPath(0);
      for (int i = 0; i < solution.Count; i++)
      {
        GH_Path pathSource_i = pathSource.AppendElement(i);
        for (int j = 0; j < solution[i].Count; j++)
        {
          GH_Path pathSource_i_j = pathSource_i.AppendElement(j);

          // Translations are converted from the base unit back to the display unit before being
          // wrapped as Rhino vectors.
          foreach (Vector3 pt in solution[i][j])
            trans.Add(
              new GH_Vector(GeometryExtensions.Convert(
                conv.toUnit(pt))),
              pathSource_i_j);

          // globalRotations is indexed with the same i and j, so it must have the same load-case
          // and element nesting as solution; rotations are not unit-converted.
          foreach (Vector3 r in globalRotations[i][j])
            rot.Add(
              new GH_Vector(GeometryExtensions.Convert(r)),
              pathSource_i_j);
        }
      }

      DA.SetData(0, ghMdl);
      DA.SetDataTree(1, trans);
      DA.SetDataTree(2, rot);
    }

    /// <summary>
    /// The fixed GUID identifies this component type in saved definitions, so changing it breaks
    /// files that already use it.
    /// </summary>
    public override System.Guid ComponentGuid
    {
      get { return new System.Guid("{13191A7B-1EDB-4407-BBF1-97F394376FFF}"); }
    }

    public override GH_Exposure Exposure
    {
      get { return GH_Exposure.secondary; }
    }

    protected override Bitmap Icon
    {
      get { return Resources.BeamDisplacements; }
    }

    #endregion

  }
}

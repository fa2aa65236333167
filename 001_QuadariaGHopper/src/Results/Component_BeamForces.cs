/*
 * Grasshopper component that copies the incoming model and has BeamForces.solve compute beam
 * section forces on the copy. It splits the six force and moment values at each result point into
 * six data trees. Inputs are read, and outputs set, by position in registration order; that order
 * lists Vz before Vy, although the solver's inner lists hold Vy before Vz. Solver failures become
 * an error on the component. Lengths go through the metre converter, forces through the kN
 * converter and moments through the kNm converter.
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
  public class Component_BeamForces : GH_Component
  {
    // Default values:
    static readonly int default_loadcase = -1;
    /// <summary>
    /// Default beam identifier; an equal value is also sent to the solver as the single id when
    /// none are connected.
    /// </summary>
    static readonly string default_elemId = "";
    static readonly double default_results_dist = -1;
    static readonly int default_results_n = 2;

    public Component_BeamForces() :
      base("Beam Forces (Quadaria3D)",
        "B-Forces",
        "Retrieves section forces for all beam elements of the model.", 
        CategoryName.name(),
        SubCategoryName.results())
    {
      Hidden = true; // sets the initial state of the component to hidden
    }

    #region Registration

    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
      // Used only to put the length unit label into the maxL name and description.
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
                  "Beam Identifiers",
                  "BeamIds",
                  "Identifiers of beams for which to retrieve results. " +
                  "By default all beams " +
                  "are included.",
                  GH_ParamAccess.list,
                  default_elemId);

        // Optional inputs fall back to their registered default when unconnected, so the component
        // can run with only a model.
        Params.Input[k].Optional = true;
      }
      {
        // Pointer into the parameter list:
        int k = pManager.AddIntegerParameter(
                  "LCase",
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
                  "Number of results per beam element",
                  "NRes",
                  "Number of results per beam element. " +
                  "Can be overruled when providing a value for maxL.",
                  GH_ParamAccess.item,
                  default_results_n);

        Params.Input[k].Optional = true;

      }
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      // Forces and moments use separate converters, so N, Vz and Vy carry the force converter's
      // label and Mt, My and Mz the moment converter's label.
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
        "Axial forces N " + conv.unitB +
        " of all beam elements of all load-cases. \n" +
        "N: Compressive forces < 0; tensile forces > 0." );

      pManager.Register_DoubleParam(
        "Shear force Vz " + conv.unitB,
        "Vz",
        "Shear force Vz " + conv.unitB + 
        " in local Z-direction of all beam elements of all load-cases.");

      pManager.Register_DoubleParam(
        "Shear force Vy " + conv.unitB,
        "Vy",
        "Shear force Vy " + conv.unitB + 
        " in local Y-direction of all beam elements of all load-cases.");

      pManager.Register_DoubleParam(
        "Bending moment Mt " + convM.unitB,
        "Mt",
        "Torsional moment Mt " + convM.unitB + 
        " of all beam elements of all load-cases.");

      pManager.Register_DoubleParam(
        "Bending moment My " + convM.unitB,
        "My",
        "Moment My " + convM.unitB + 
        " of all beam elements of all load-cases.");

      pManager.Register_DoubleParam(
        "Bending moment Mz " + convM.unitB,
        "Mz",
        "Moment Mz " + convM.unitB + 
        " of all beam elements of all load-cases.");

    }

    /// <summary>
    /// Called once per Grasshopper iteration; an empty model input ends it with no outputs or
    /// message.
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

      // Cloning first means fe2model and the solver act on a copy. The upstream model's wrapper
      // stays as it was, and the copy is what goes to output 0.
      Quadaria.Models.Model model = ghMdl.Value.Clone();
      model.fe2model();

      List<GH_String> GH_BeamIds = new List<GH_String>();
      DA.GetDataList(1, GH_BeamIds);
      List<string> beamIds = FromGH.Values(GH_BeamIds);
      // An empty id list becomes one default id, so the solver never receives an empty list.
      if (beamIds.Count == 0)
        beamIds.Add("");

      GH_Integer ghlc = new GH_Integer(default_loadcase);
      DA.GetData(2, ref ghlc);
      int lc_no = ghlc.Value;

      double results_distance = default_results_dist;
      DA.GetData(3, ref results_distance);
      // maxL arrives in the display unit and is converted to the solver's base unit; this is the
      // only input that uses the metre converter.
      results_distance = conv.toBase(results_distance);

      int results_n = default_results_n;
      DA.GetData(4, ref results_n);

      // Nesting is load case, then beam element, then result point along the element, then the six
      // section values.
      List<List<List<List<double>>>> solution;

      // Any exception from the solver becomes an error message tagged with DA.Iteration, and the
      // method returns before any output is set.
      try
      {
        BeamForces.solve(model, beamIds, lc_no, results_distance, results_n, out solution);
      }
      catch (Exception exc)
      {
        string msg =
          "Model of iteration #" + DA.Iteration + ": " + exc.Message;
        AddRuntimeMessage(GH_RuntimeMessageLevel.Error, msg);
        return;
      }

      var NTree = new DataTree<double>();
      var VyTree = new DataTree<double>();
      var VzTree = new DataTree<double>();
      var MtTree = new DataTree<double>();
      var MyTree = new DataTree<double>();
      var MzTree = new DataTree<double>();
      // Branches extend the model input's path with load-case index i and element index j. For
      // example, {0} with i = 1 and j = 3 gives {0;1;3}, and each branch holds one value per
      // result point.
      GH_Path pathSource = DA.ParameterTargetPath(0);
      for (int i = 0; i < solution.Count; i++)
      {
        GH_Path pathSource_i = pathSource.AppendElement(i);
        for (int j = 0; j < solution[i].Count; j++)
        {
          GH_Path pathSource_i_j = pathSource_i.AppendElement(j);
          // Each inner list holds six values in the fixed order N, Vy, Vz, Mt, My, Mz. Indices 0–2
          // are forces and 3–5 are moments, which decides the conversion used for each.
          foreach (List<double> list in solution[i][j])
          {
            // N
            NTree.Add(
              convSec.toUnit(list[0]), 
              pathSource_i_j);

            // Vy
            VyTree.Add(convSec.toUnit(list[1]),
              pathSource_i_j);

            // Vz
            VzTree.Add(convSec.toUnit(list[2]),
              pathSource_i_j);

            // Mt
            MtTree.Add(convSecM.toUnit(list[3]),
              pathSource_i_j);

            // My
            MyTree.Add(convSecM.toUnit(list[4]),
              pathSource_i_j);

            // Mz
            MzTree.Add(convSecM.toUnit(list[5]),
              pathSource_i_j);
          }
        }
      }

      // Output indices follow registration order (N, Vz, Vy, Mt, My, Mz), not the solver's value
      // order, so Vz goes to 2 and Vy to 3. Reordering the registrations means updating these
      // indices too.
      DA.SetData(0, new GH_Model(model));
      DA.SetDataTree(1, NTree);
      DA.SetDataTree(2, VzTree);
      DA.SetDataTree(3, VyTree);
      DA.SetDataTree(4, MtTree);
      DA.SetDataTree(5, MyTree);
      DA.SetDataTree(6, MzTree);
    }

    /// <summary>
    /// The fixed GUID identifies this component type in saved definitions.
    /// </summary>
    public override Guid ComponentGuid
    {
      get { return new Guid("{156B3881-561B-47F5-AE6B-42C99251F58C}"); }
    }

    public override GH_Exposure Exposure
    {
      get { return GH_Exposure.secondary; }
    }

    protected override Bitmap Icon
    {
      get { return Resources.SectionForces; }
    }

    #endregion
  }
}

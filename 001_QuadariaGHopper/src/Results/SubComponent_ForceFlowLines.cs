/*
 * Sub-component that registers the force-flow inputs and line output. When solved, it reads those
 * inputs, converts the Rhino types to the library's vector and point types, and calls
 * ForceFlowLines.Solve. Problems are handed back through the msg and level out parameters rather
 * than added as messages here. The DA indices in SolveInstance run one ahead of the unit's own
 * Inputs indices because DA index 0 is read as the model. Superposition factors come from the
 * model's superimpFacsStates, not from an input.
 */
using System;
using System.Collections.Generic;
using Rhino.Geometry;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Utilities;
using Quadaria.Results;
using Quadaria.GHopper.Models;
using Quadaria.GHopper.Geometry;
using Quadaria.Elements;
using Plane = Rhino.Geometry.Plane;
using Vector3 = Quadaria.Geometry.Vector3;
using Quadaria.Geometry;

namespace Quadaria.GHopper.Results
{
  public class SubComponent_ForceFlowLines : SubComponent
  {
    static readonly int default_layer_pos = 0;
    static readonly double default_max_sec_len = 0.5; // m
    static readonly double default_dAtol = 5; // Deg
    static readonly double default_theta = 0; // Deg

    public override string name()
    {
      return "ForceFlow";
    }

    public override string display_name()
    {
      return "ForceFlow";
    }


    public override void registerEvaluationUnits(EvaluationUnitManager mngr)
    {
      #region ForceFlow

      var forceFlowEvaluationUnit = new EvaluationUnit(
        name(),
        display_name(),
        "Returns force flow line in shell in the global direction provided"
        + " at intersection point of given line with shell."
        + " The considered loadcase is that set at the nearest upstream"
        + " ModelView-component.",
        null)
      { Icon = Properties.Resources.ShellForceFlowLines };

      mngr.RegisterUnit(forceFlowEvaluationUnit);

      // Used only for the length unit label in the Seg-L name and description.
      var conv = UnitsConversionFactories.Conv().m();

      forceFlowEvaluationUnit.RegisterInputParam(
        new Param_Number(),
        "Layer Position",
        "LayerPos",
        "Position on layer '0' for which stresses/strains shall be "
        + "calculated. -1 designates the lower, +1 the upper side "
        + "of the shell.",
        GH_ParamAccess.item,
        new GH_Number(default_layer_pos));
      // Of the registered inputs, ForceDirs and Sources are never marked optional, so both must be
      // connected.
      forceFlowEvaluationUnit.Inputs[0].Parameter.Optional = true;

      forceFlowEvaluationUnit.RegisterInputParam(
        new Param_Vector(),
        "Global Force Directions",
        "ForceDirs",
        "List of global directions of force for which flow lines shall be "
        + "generated. "
        + "Get projected to elements in case of curved shell geometry and "
        + "then "
        + "renders approximate results.",
        GH_ParamAccess.list);

      forceFlowEvaluationUnit.RegisterInputParam(
        new Param_Vector(),
        "Global Force Direction Position",
        "ForceDirPos",
        "List of points where force directions are given."
        + "The force direction selected for an element is equal to the "
        + "direction closest to the element center.",
        GH_ParamAccess.list);

      forceFlowEvaluationUnit.Inputs[2].Parameter.Optional = true;

      forceFlowEvaluationUnit.RegisterInputParam(
        new Param_GenericObject(),
        "List of sources of force flow lines (Lines|Points)",
        "Sources",
        "List of lines that intersect the shell or points close to it that "
        + "define the source of a force flow line.",
      GH_ParamAccess.list);

      forceFlowEvaluationUnit.RegisterInputParam(
        new Param_Number(),
        "Segment Length " + conv.unitB,
        "Seg-L",
        "Approximate length of the segments of the stream lines "+conv.unitB+
        ". A negative value means that only INT(-'Seg-L') segments are "+
        "drawn.",
        GH_ParamAccess.item,
        new GH_Number(default_max_sec_len));
      forceFlowEvaluationUnit.Inputs[4].Parameter.Optional = true;

      forceFlowEvaluationUnit.RegisterInputParam(
        new Param_Number(),
        "dA [deg]",
        "dA",
        "Approximate maximum angle between the segments of the stream "
        + "lines [deg].",
        GH_ParamAccess.item,
        new GH_Number(default_dAtol));
      forceFlowEvaluationUnit.Inputs[5].Parameter.Optional = true;

      forceFlowEvaluationUnit.RegisterInputParam(
        new Param_Number(),
        "Theta [deg]",
        "Theta",
        "Angular deviation of displayed lines from flow lines [deg].",
        GH_ParamAccess.item,
        new GH_Number(default_theta));
      forceFlowEvaluationUnit.Inputs[6].Parameter.Optional = true;

      forceFlowEvaluationUnit.RegisterOutputParam(new Param_Line(),
        "Lines",
        "Lines",
        "flow lines resulting from the superposition of load-cases "+
        "as prescribed in the ModelView-component.");
      #endregion
    }

    /// <summary>
    /// Starts with an empty message and Blank level, so a normal run reports nothing. Early returns
    /// before readSources also leave them this way.
    /// </summary>
    public override void SolveInstance(IGH_DataAccess DA, out string msg, out GH_RuntimeMessageLevel level)
    {
      msg = "";
      level = GH_RuntimeMessageLevel.Blank;
      var conv = UnitsConversionFactories.Conv().m();

      GH_Model ghmodel = null;
      // When the model, ForceDirs or Sources cannot be read, the method returns with no output and
      // no message.
      if (!DA.GetData(0, ref ghmodel)) return;

      double layer_pos = default_layer_pos;
      DA.GetData(1, ref layer_pos);

      var force_dirs = new List<Vector3d>();
      if (!DA.GetDataList(2, force_dirs)) return;
      var force_dir_pos = new List<Vector3d>();
      DA.GetDataList(3, force_dir_pos);

      var ghsources = new List<IGH_Goo>();
      if (!DA.GetDataList(4, ghsources)) return;
      List<Line3> sources;
      // Turns the generic sources into Line3 items using the model. On failure, readSources has
      // already set msg and level, which are passed straight back.
      if (!SubComponent_PrincipalStressLines.readSources(DA, ghmodel.Value, ghsources, out sources, out msg, out level))
        return;

      double max_sec_len = default_max_sec_len;
      DA.GetData(5, ref max_sec_len);
      // Seg-L is converted from the displayed unit to the base unit before solving.
      max_sec_len = conv.toBase(max_sec_len);

      double dAtol = default_dAtol;
      // dA and Theta are entered in degrees and converted to radians only at the solver call.
      DA.GetData(6, ref dAtol);

      double theta = default_theta;
      DA.GetData(7, ref theta);

      // Upper bound on lines generated per element, read from the settings under this key with 500
      // passed as the default.
      int max_iter = INIReader.Instance().asInt("maximum_mesh_lines_per_element", 500);

      var model = ghmodel.Value;
      List<List<List<Line3>>> res;
      try
      {
        // Rhino vectors become library Vector3 values, and the position vectors become Point3
        // points in the same list order.
        ForceFlowLines.Solve(model, layer_pos,
          force_dirs.ConvertAll(v => v.Convert()),
          force_dir_pos.ConvertAll(v => new Point3(v.Convert())),
          sources, max_sec_len, dAtol.ToRad(), theta.ToRad(), max_iter,
          model.superimpFacsStates, out res);
      }
      catch (Exception e)
      {
        // A solver exception sets the Error level with the iteration number, and no outputs are
        // set.
        msg = "Model of iteration #" + DA.Iteration + ": " + e.Message;
        level = GH_RuntimeMessageLevel.Error;
        return;
      }

      // The model is not cloned here: output 0 wraps the same model object, and output 1 gets the
      // nested line lists built into a tree by the shared helper.
      DA.SetData(0, new GH_Model(model));
      DA.SetDataTree(1, SubComponent_PrincipalStressLines.linesTree(DA, res));
    }
  }
}

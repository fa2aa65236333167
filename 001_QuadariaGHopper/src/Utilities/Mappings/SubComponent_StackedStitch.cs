/*
 * Provides the Stacked Stitch option of the stitch switcher, whose connecting elements are
 * described as not intersecting each other. It also provides a hidden standalone component with
 * the same behaviour. Both read beam sets, a connection count and an optional beam id, in that
 * input order and by those indices, and build a StackedStitch mapping from them. The mapping is
 * wrapped in GH_Mapping and set on the single Mapping output for a Mapper component to apply.
 */
using System;
using System.Collections.Generic;

using Quadaria.GHopper.Elements;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Elements;
using Quadaria.Utilities;
using Quadaria.Utilities.Mappings;
using Quadaria.Models;

using Grasshopper.Kernel;
using Grasshopper.GUI;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;

namespace Quadaria.GHopper.Utilities.Mappings
{
  public class SubComponent_StackedStitch : SubComponent
  {
    /// <summary>
    /// Used as the registered default and as the fallback in SolveInstance; the standalone class
    /// keeps separate copies, so both must be edited together.
    /// </summary>
    private static int default_n_connect = 2;
    private static string default_beamId = "";

    public override string name()
    {
      return "Stacked Stitch";
    }

    public override string display_name()
    {
      return "Stacked Stitch";
    }

    public override void registerEvaluationUnits(EvaluationUnitManager mngr)
    {
      UnitsConversionFactory conv = UnitsConversionFactories.Conv();
      conv.kN();

      // Component_Stitch compares the name from name() with the active unit when dispatching, so
      // it must differ from the other stitch names.
      EvaluationUnit unit = new EvaluationUnit(
        name(),
        display_name(),
        "Connects beam sets by a preset number of elements that do not intersect each other.",
        null);

      unit.Icon = Properties.Resources.StackedStitch;

      mngr.RegisterUnit(unit);

      #region Modify Components

      unit.RegisterInputParam(
        new Param_ElemSet(),
        "Sets of beams", 
        "BeamSets",
        "Sets of beams to be connected.",
        GH_ParamAccess.list);

      unit.RegisterInputParam(
        new Param_Integer(),
        "Number of connections", 
        "NConnect", 
        "Number of connections.",
        GH_ParamAccess.item,
        new GH_Integer(default_n_connect));

      unit.RegisterInputParam(
        new Param_String(),
        "Beam identifier", 
        "Beam Id", 
        "Identifier of the element for connecting the beam sets",
        GH_ParamAccess.item,
        new GH_String(default_beamId));

      // The beam id, the third input, may be left unconnected; an empty id then reaches
      // StackedStitch.
      unit.Inputs[2].Parameter.Optional = true;

      #endregion
    }

    public override void SolveInstance(
      IGH_DataAccess DA,
      out string message,
      out GH_RuntimeMessageLevel mes_level)
    {
      message = "";
      mes_level = GH_RuntimeMessageLevel.Blank;

      // --- get beam sets
      var ghElemSets = new List<GH_ElemSet>();
      // Unreadable beam sets end the call with a blank message and no output.
      if (!DA.GetDataList(0, ghElemSets)) return;

      // --- copy beam sets
      var beamsets = new List<ElemSet>();
      // The unwrapped sets keep their input order.
      foreach (GH_ElemSet ghset in ghElemSets)
        beamsets.Add(ghset.Value);

      // --- get remaining data
      GH_Integer ghn_connect = new GH_Integer(default_n_connect);
      // GetData keeps the default of 2 when the input supplies nothing.
      DA.GetData(1, ref ghn_connect);

      GH_String bid = new GH_String(default_beamId);
      DA.GetData(2, ref bid);

      // Uses the same argument layout as SimpleStitch: count, beam sets, beam id.
      StackedStitch stitch = new StackedStitch(
        ghn_connect.Value, beamsets, bid.Value);

      DA.SetData(0, new GH_Mapping(stitch));
    }
  }

  /// <summary>
  /// Standalone version of the Stacked Stitch with its own fixed inputs and output, hidden from the
  /// toolbar.
  /// </summary>
  public class Component_StackedStitch_0_OBSOLETE : GH_Component
  {
    private static int default_n_connect = 2;
    private static string default_beamId = "";

    public Component_StackedStitch_0_OBSOLETE()
      : base(
        "Stacked Stitch (CyveBex)",
        "StackedStitch",
        "Connects beam sets by a preset number of elements that do not intersect each other.",
        CategoryName.name(), SubCategoryName.utilities())
    {}

    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
      // --- , name, nickname, description
      pManager.AddParameter(
        new Param_ElemSet(), "Sets of beams", "BeamSets", 
        "Sets of beams to be connected.", GH_ParamAccess.list);

      // ---
      pManager.AddIntegerParameter(
        "Number of connections", "NConnect",
        "Number of connections.",
        GH_ParamAccess.item, default_n_connect);

      // ---
      pManager.AddTextParameter(
        "Beam Id", "Beam Id",
        "Identifier of the element for connecting the beam sets",
        GH_ParamAccess.item, default_beamId);

      // Index 2 is the beam id input, which may stay unconnected.
      this.Params.Input[2].Optional = true;
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      pManager.RegisterParam(
        new Param_Mapping(),
        "Mapping",
        "Mapping",
        "functor for transforming un-stitched to stitched models");
    }

    /// <summary>
    /// Follows the same steps as the sub-component's SolveInstance, without a message
    /// out-parameter.
    /// </summary>
    protected override void SolveInstance(IGH_DataAccess DA)
    {
      // --- get beam sets
      var ghElemSets = new List<GH_ElemSet>();
      if (!DA.GetDataList(0, ghElemSets)) return;

      // --- copy beam sets
      var beamsets = new List<ElemSet>();
      foreach (GH_ElemSet ghset in ghElemSets)
        beamsets.Add(ghset.Value);

      // --- get remaining data
      GH_Integer ghn_connect = new GH_Integer(default_n_connect);
      DA.GetData(1, ref ghn_connect);

      GH_String bid = new GH_String(default_beamId);
      DA.GetData(2, ref bid);

      StackedStitch stitch = new StackedStitch(
        ghn_connect.Value, beamsets, bid.Value);

      DA.SetData(0, new GH_Mapping(stitch));
    }

    /// <summary>
    /// Saved definitions find this component by this id, so it must stay fixed.
    /// </summary>
    public override Guid ComponentGuid
    {
      get { return new Guid("{E6C10D91-7441-400D-B908-B96C5D7DAD72}"); }
    }

    public override GH_Exposure Exposure
    {
      get { return GH_Exposure.hidden; }
    }

    protected override System.Drawing.Bitmap Icon
    {
      get { return Quadaria.Properties.Resources.StackedStitch; }
    }
  }
}

/*
 * Provides the Proxy Stitch option of the stitch switcher and a hidden standalone component with
 * the same behaviour, both turning beam sets and settings into a ProxyStitch mapping. Each
 * registers five inputs in this order: beam sets, number of connections, minimum offset, maximum
 * offset and beam id. Each reads them back by those indices, so registration and reading must stay
 * in step. The result is wrapped in GH_Mapping and written to the single Mapping output for a
 * Mapper component to apply.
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

using Eto;
using Eto.Forms;
using Eto.Drawing;

namespace Quadaria.GHopper.Utilities.Mappings
{
  public class SubComponent_ProxyStitch : SubComponent
  {
    /// <summary>
    /// These defaults serve as the registered input values and as fallbacks when an input yields no
    /// data; the standalone component keeps its own copies, so a change must be made in both
    /// classes.
    /// </summary>
    private static int    default_n_connect  = 2;
    private static double default_min_offset = 0.1;
    private static double default_max_offset = 0.1;
    /// <summary>
    /// With no beam id supplied, this empty string is what ProxyStitch receives.
    /// </summary>
    private static string default_beamId = "";

    public override string name()
    {
      return "Proxy Stitch";
    }

    public override string display_name()
    {
      return "Proxy Stitch";
    }

    public override void registerEvaluationUnits(EvaluationUnitManager mngr)
    {
      UnitsConversionFactory conv = UnitsConversionFactories.Conv();
      conv.kN();

      // The unit is named by name(), which Component_Stitch compares with the active unit to route
      // SolveInstance here.
      EvaluationUnit unit = new EvaluationUnit(
        name(),
        display_name(),
        "Connects beam sets by a preset number of elements whose maximum inclination can be "+
          "controlled via min/max offset-limits from their starting point.",
        null);

      unit.Icon = Properties.Resources.ProximityStitch;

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
        new Param_Number(),
        "Minimum offset",
        "minOffset",
        "minimum offset from point on previous beam-set",
        GH_ParamAccess.item,
        new GH_Number(default_min_offset));

      unit.RegisterInputParam(
        new Param_Number(),
        "Maximum offset",
        "maxOffset",
        "maximum offset from point on previous beam-set",
        GH_ParamAccess.item,
        new GH_Number(default_max_offset));

      unit.RegisterInputParam(
        new Param_String(),
        "Beam identifier", 
        "Beam Id", 
        "Identifier of the element for connecting the beam sets",
        GH_ParamAccess.item,
        new GH_String(default_beamId));

      // Index 4 is the fifth input registered, the beam id; making it optional lets the unit run
      // with that input unconnected.
      unit.Inputs[4].Parameter.Optional = true;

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
      // If the beam sets can't be read, the method returns with the blank message and leaves the
      // output unset.
      if (!DA.GetDataList(0, ghElemSets)) return;

      // --- copy beam sets
      var beamsets = new List<ElemSet>();
      foreach (GH_ElemSet ghset in ghElemSets)
        beamsets.Add(ghset.Value);

      // --- get remaining data
      GH_Integer ghn_connect = new GH_Integer(default_n_connect);
      // GetData leaves the preset default in place when the input supplies nothing, so NConnect
      // falls back to 2.
      DA.GetData(1, ref ghn_connect);

      double dmin_offset = default_min_offset;
      // Both offsets fall back to 0.1 in the same way.
      DA.GetData(2, ref dmin_offset);

      double dmax_offset = default_max_offset;
      DA.GetData(3, ref dmax_offset);

      GH_String bid = new GH_String(default_beamId);
      DA.GetData(4, ref bid);

      // The argument order differs from the input order: count, beam sets, beam id, then minimum
      // and maximum offset.
      ProxyStitch stitch = new ProxyStitch(
        ghn_connect.Value, beamsets, bid.Value, dmin_offset, dmax_offset);

      DA.SetData(0, new GH_Mapping(stitch));
    }
  }

  /// <summary>
  /// Standalone form of the same stitch, with fixed inputs instead of a switcher unit, hidden from
  /// the toolbar.
  /// </summary>
  public class Component_ProxyStitch_0_OBSOLETE 
    : GH_Component
  {
    private static int    default_n_connect  = 2;
    private static double default_min_offset = 0.1;
    private static double default_max_offset = 0.1;
    private static string default_beamId     = "";

    public Component_ProxyStitch_0_OBSOLETE()
      : base(
        "Proximity Stitch (CyveBex)", 
        "ProxyStitch", 
        "Connects beam sets by a preset number of elements whose maximum inclination can be "+
          "controlled via min/max offset-limits from their starting point.", 
        CategoryName.name(), SubCategoryName.utilities())
    {}

    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
      // --- , name, nickname, description
      pManager.AddParameter(
        new Param_ElemSet(), 
        "Sets of beams", "BeamSets", 
        "Sets of beams to be connected.", 
        GH_ParamAccess.list);

      // ---
      pManager.AddIntegerParameter(
        "Number of connections", "NConnect", 
        "Number of connections.", 
        GH_ParamAccess.item, default_n_connect);

      // ---
      pManager.AddNumberParameter(
        "minimum offset",
        "minOffset",
        "minimum offset from point on previous beam-set",
        GH_ParamAccess.item, default_min_offset);

      // ---
      pManager.AddNumberParameter(
        "maximum offset",
        "maxOffset",
        "maximum offset from point on previous beam-set",
        GH_ParamAccess.item, default_max_offset);

      // ---
      pManager.AddTextParameter(
        "Beam Id", "Beam Id", 
        "Identifier of the element for connecting the beam sets",
        GH_ParamAccess.item, default_beamId);

      // Input 4 is the beam id; making it optional means an unconnected id is accepted and the
      // empty default is used.
      this.Params.Input[4].Optional = true;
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
    /// Follows the same reading sequence as SubComponent_ProxyStitch.SolveInstance but reports no
    /// message; unreadable beam sets leave the output empty.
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

      double dmin_offset = default_min_offset;
      DA.GetData(2, ref dmin_offset);

      double dmax_offset = default_max_offset;
      DA.GetData(3, ref dmax_offset);

      GH_String bid = new GH_String(default_beamId);
      DA.GetData(4, ref bid);

      ProxyStitch stitch = new ProxyStitch(
        ghn_connect.Value, beamsets, bid.Value, dmin_offset, dmax_offset);

      DA.SetData(0, new GH_Mapping(stitch));
    }

    /// <summary>
    /// Existing definitions locate this component by this id, so it must stay fixed.
    /// </summary>
    public override Guid ComponentGuid
    {
      get { return new Guid("{667F0193-D4DF-4114-88CD-794C3267128F}"); }
    }

    public override GH_Exposure Exposure
    {
      get { return GH_Exposure.hidden; }
    }

    protected override System.Drawing.Bitmap Icon
    {
      get { return Quadaria.Properties.Resources.ProximityStitch; }
    }
  }
}

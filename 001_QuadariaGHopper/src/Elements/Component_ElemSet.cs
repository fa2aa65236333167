/*
 * Builds an element set from a list of identifier strings and outputs it wrapped for Grasshopper.
 * SolveInstance reads the identifiers, a set identifier, a minimum split length and an optional
 * colour. The split length is given in display units and converted to base units. Each identifier
 * is then added to the set in input order.
 */
using System;
using System.Drawing;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Quadaria.GHopper.Utilities;
using Quadaria.Utilities;


namespace Quadaria.GHopper.Elements
{
  public class Component_ElemSet : GH_Component
  {
    #region default parameters
    /// <summary>
    /// These are the fallbacks when the set identifier or split length has no data;
    /// default_min_split_len is in base units.
    /// </summary>
    private static string default_id = "set0";
    private static double default_min_split_len = 0.001;

    #endregion

    public Component_ElemSet()
      : base("Make Element-Set (Quadaria3D)", "MkSet",
        "Puts elements designated by their element identifier into a group.",
        CategoryName.name(),
        SubCategoryName.model())
    {
      Hidden = true;
    }

    #region Register I/O

    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
      UnitConversion m = UnitsConversionFactories.Conv().m();

      pManager.AddTextParameter("Element Identifiers", "ElemIds",
          "List of identifiers of elements to be put in the set. List items may be regular " +
          "expressions. They start with '&'.", GH_ParamAccess.list);

      pManager.AddTextParameter("Set Identifier", "Set Id",
          "Identifier of the set. Need not be unique.", GH_ParamAccess.item, default_id);

      // The default is converted from base units to the display unit because the input is read in
      // display units.
      pManager.AddNumberParameter("Minimum split length " + m.unitB, "MinSLen",
          "Minimum length " + m.unitB + " of segments that result from splitting the set in meter [m].", GH_ParamAccess.item, m.toUnit(default_min_split_len));

      pManager.AddColourParameter("Color of the set", "Color", "Color of the set when model is displayed " +
        "with rendered cross section. Overwrites colors which were specified on element level.", GH_ParamAccess.item);

      // The colour input is the only optional one.
      Params.Input[3].Optional = true;
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      pManager.RegisterParam(
        new Param_ElemSet(),
        "ElementSet",
        "ElemSet",
        "Set of elements.");
    }
    #endregion
    #region SolveInstance

    protected override void SolveInstance(IGH_DataAccess DA)
    {
      UnitConversion m = UnitsConversionFactories.Conv().m();
      // get type independent inputs

      System.Collections.Generic.List<GH_String> gh_strings =
        new System.Collections.Generic.List<GH_String>();
      // Without any identifiers nothing is output.
      if (!DA.GetDataList(0, gh_strings))
        return;

      GH_String ghSetId = new GH_String(default_id);
      DA.GetData(1, ref ghSetId);
      double minSplitLength = default_min_split_len;
      // The value, also the parameter's default, is given in the display unit.
      if (DA.GetData(2, ref minSplitLength))
        minSplitLength = m.toBase(minSplitLength);

      //
      // cycle through the list and store u_id
      //
      Quadaria.Elements.ElemSet eset = new Quadaria.Elements.ElemSet(ghSetId.Value,
        minSplitLength);
      // Identifiers are added one by one in input order, exactly as given, duplicates included.
      for (int i = 0; i < gh_strings.Count; i++)
        eset.add(gh_strings[i].Value);

      // A default-constructed Color marks "unset". A colour equal to it leaves eset.color
      // untouched, so element-level colours stay in effect.
      System.Drawing.Color col = new System.Drawing.Color();
      System.Drawing.Color col0 = col;
      if(DA.GetData( 3, ref col ))
        if(col != col0)
          eset.color = col;
      // set output
      DA.SetData(0, new GH_ElemSet(eset));
    }
    #endregion
    #region properties

    /// <summary>
    /// Grasshopper recognises the component in saved definitions by this GUID, so it has to stay
    /// constant.
    /// </summary>
    public override Guid ComponentGuid
    {
      get
      {
        return new Guid("{D23800F5-678B-4CE0-958E-760BC874C202}");
      }
    }

    public override GH_Exposure Exposure
    {
      get
      {
        return GH_Exposure.tertiary;
      }
    }

    protected override Bitmap Icon
    {
      get
      {
        return Properties.Resources.MakeBeamSet;
      }
    }

    #endregion
  }
}

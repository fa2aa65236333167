/*
 * Connects nearby elements of a model by running an intersection analysis on a copy of its finite
 * element model and mapping the result back to model elements. The limit distance, snap length,
 * maximum element length, starting index and maximum number of connections steer the analysis. A
 * non-empty beam identifier supplies a beam element that is handed to the analysis. After mapping
 * back, joints are attached to the newly added elements and the FE model is rebuilt before the
 * copy is output.
 */
using System;
using System.Drawing;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Quadaria.GHopper.Models;
using Quadaria.GHopper.Utilities;


namespace Quadaria.GHopper.Elements
{
  public class Component_ElementFelting
    : GH_Component
  {
    public Component_ElementFelting()
      : base("Element Felting (Quadaria3D)",
             "ElemFelting",
             "Felts elements of a model.",
             CategoryName.name(),
             SubCategoryName.utilities())
    {
      Hidden = true;
    }

    #region Register I/O

    /// <summary>
    /// These fallbacks apply when an input has no data. The -1 values mean no limit, and the empty
    /// identifier selects the analysis without a beam element.
    /// </summary>
    private static int default_start_ind = 0;
    private static int default_max_intersects = -1;
    private static double default_limit_dist = 0.01;
    private static double default_min_length = 0.015;
    private static double default_max_length = -1;
    private static string default_beamId = "";

    protected override void RegisterInputParams(GH_InputParamManager pManager)
    {
      pManager.AddParameter(new Param_Model(), "Model", "Model",
          "Model on which to apply the mappings", GH_ParamAccess.item);
      pManager.AddNumberParameter("Limit distance", "LimDist",
          "Limit distance of two elements in [m] below which they will be connected.",
          GH_ParamAccess.item, default_limit_dist);
      Params.Input[1].Optional = true;
      pManager.AddNumberParameter("Snap length", "SnapLen",
          "Minimum length of resulting pieces of elements in [m].",
          GH_ParamAccess.item, default_min_length);
      Params.Input[2].Optional = true;
      pManager.AddNumberParameter("Maximum element length", "MaxELen",
          "Maximum length of elements [m] that take part in the felting procedure. " +
          "If <0 no limit exists.",
          GH_ParamAccess.item, default_max_length);
      Params.Input[3].Optional = true;
      pManager.AddIntegerParameter("Starting element index", "StartInd",
          "Starting index of elements that take part in the felting. " +
          "If <0 all elements take part.",
          GH_ParamAccess.item, default_start_ind);
      Params.Input[4].Optional = true;
      pManager.AddIntegerParameter("Maximum number of connections", "MaxNCon",
          "Maximum number of connections to be added. If <0 no limit exists.",
          GH_ParamAccess.item, default_max_intersects);
      Params.Input[5].Optional = true;
      pManager.AddTextParameter("Beam Id", "Beam Id", "Identifier of the element " +
        "for connecting the beam sets. If equal to '' then neighboring beams will snap together to the middle node of the shortest connection.",
        GH_ParamAccess.item, default_beamId);
      Params.Input[6].Optional = true;
    }

    protected override void RegisterOutputParams(GH_OutputParamManager pManager)
    {
      pManager.RegisterParam(new Param_Model(), "Model", "Model",
          "model with intersected elements");
    }
    #endregion

    protected override void SolveInstance(IGH_DataAccess DA)
    {
      // get input

      GH_Model m = null;
      // Without a model the component returns with no output.
      DA.GetData(0, ref m);
      if (m == null)
        return;

      // GetData leaves each local unchanged when its input has no data, so the defaults above
      // apply.
      double limDist = default_limit_dist;
      DA.GetData(1, ref limDist);

      double minLength = default_min_length;
      DA.GetData(2, ref minLength);

      double maxLength = default_max_length;
      DA.GetData(3, ref maxLength);

      GH_Integer startInd = new GH_Integer(default_start_ind);
      DA.GetData(4, ref startInd);

      GH_Integer maxIntersects = new GH_Integer(default_max_intersects);
      DA.GetData(5, ref maxIntersects);

      GH_String beamId = new GH_String(default_beamId);
      DA.GetData(6, ref beamId);

      // perform analysis

      Quadaria.Models.Model mClone = m.Value.Clone();
      // intersect below works on febmodel of the clone, so the FE model is deep-cloned first.
      mClone.deepCloneFEModel();

      priletix.IntersectionAnalysis inters;
      // For a non-empty identifier, a temporary beam is placed on FE nodes 0 and 1 and turned into
      // a straight-line finite element for the analysis. Its number is -id_num - 1, so an id_num
      // of 3 gives -4.
      if (beamId.Value != "")
      {
        Quadaria.Elements.ModelBeam tmpBeam = mClone.createFemBeam(beamId.Value);
        tmpBeam.SetNodeInds(new System.Collections.Generic.List<int> { 0, 1 });
        System.Collections.Generic.List<priletix.Node> nodes = new System.Collections.Generic.List<priletix.Node>();
        nodes.Add(mClone.febmodel.node(0));
        nodes.Add(mClone.febmodel.node(1));
        inters = new priletix.IntersectionAnalysis((priletix.ElementStraightLine)tmpBeam.finite_element(
          mClone.febmodel, nodes, mClone.numLC, -mClone.id_num(beamId.Value) - 1));
      }
      else
        inters = new priletix.IntersectionAnalysis();

      // The arguments are, in order: start index, limit distance, snap length, maximum connections
      // and maximum length.
      inters.intersect(mClone.febmodel, startInd.Value, limDist, minLength,
          maxIntersects.Value, maxLength);

      mClone.femodelWasMapped();

      // project the output

      int startElemNumber = mClone.elems.Count;
      // The element count is taken before fe2model, and the loop below treats indices from that
      // count upward as the added elements. Example: 10 elements before and 13 after gives indices
      // 10 to 12.
      mClone.fe2model();

      // Each added element receives every joint whose matchId accepts the element's identifier.
      for (int i = startElemNumber; i < mClone.elems.Count; ++i)
      {
        foreach (Quadaria.Joints.Joint elemJnt in mClone.joints)
        {
          if (elemJnt.matchId(mClone.elems[i].id))
            elemJnt.addTo(mClone.elems[i]);
        }
      }

      // The FE model is rebuilt last, after the joints have been added to the new elements.
      mClone.buildFEModel();

      DA.SetData(0, new GH_Model(mClone));
    }


    #region properties

    /// <summary>
    /// Grasshopper recognises the component in saved definitions by this GUID, so it has to stay
    /// constant.
    /// </summary>
    public override Guid ComponentGuid
    {
      get { return new Guid("{26BB24DA-AE0D-46B8-9393-1632C15782AB}"); }
    }

    public override GH_Exposure Exposure
    {
      get
      {
        return GH_Exposure.secondary;
      }
    }

    protected override System.Drawing.Bitmap Icon
    {
      get
      {
        return Properties.Resources.ElementIntersection;
      }
    }



    #endregion
  }
}

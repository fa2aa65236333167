/*
 * Orientation data for builder elements is kept as three per-axis vector lists (X, Y, Z; one
 * vector or one per segment) plus a list of alpha angles in radians, and write access is split off
 * into writer classes. An orientation's Writer starts a writer seeded from its lists; setters
 * change the writer, and its Reader builds a new orientation of the matching kind and drops the
 * writer's lists. CooSys turns the data into three local axes for a segment. The base class
 * returns the global axes, the shell class asks a TriShell3D built from a mesh face, and the
 * straight-line class derives a rotation angle and passes it to an Edge. BuilderElementPosition is
 * the empty default position with no points or indexes.
 */
using System;
using System.Collections.Generic;
using priletix;
using Node = Quadaria.Nodes.Node;
using Quadaria.Utilities;
using Quadaria.Loads;
using Quadaria.Materials;
using Quadaria.Nodes;
using Quadaria.Supports;
using Quadaria.CrossSections;
using Quadaria.Geometry;
using System.Runtime.Serialization;

namespace Quadaria.Elements
{
  /// <summary>
  ///   Data structure for holding orientation data for a beam element.
  /// </summary>
  [Serializable]
  [DataContract]
  public class BuilderElementOrientation: IBuilderElementOrientation
  {
    /// <summary>
    /// Indexes 0, 1 and 2 hold the X, Y and Z lists. The ori helper and the Given and List
    /// properties index it directly, so every constructor path must supply three entries.
    /// </summary>
    [DataMember] protected readonly List<ExtendedList<Vector3>> Ori; // X-, Y- and Z-components: 3x1_or_NofSegments
    /// <summary>
    /// Angles in radians, either one per segment or a single one; Alpha reads the first and falls
    /// back to 0.
    /// </summary>
    [DataMember] protected readonly List<double> Alphas;

    /// <summary>
    /// The static field below already creates the instance, so the lazy branch only runs if that
    /// field is null.
    /// </summary>
    public static BuilderElementOrientation Default
    { get { return _defaultInstance ?? (_defaultInstance = new BuilderElementOrientation()); } }

    /// <summary>
    /// Given lists are kept by reference, not copied. A null ori becomes three fresh entries and
    /// null alphas an empty list.
    /// </summary>
    public BuilderElementOrientation ( List<ExtendedList<Vector3>> ori = null, List<double> alphas = null )
    {
      Alphas = alphas ?? new List<double> ();
      var ori0 = ori; 
      if (ori == null)
      {
        ori0 = new List<ExtendedList<Vector3>> ();
        ori0.Add (new ExtendedList<Vector3> (1));
        ori0.Add (new ExtendedList<Vector3> (1));
        ori0.Add (new ExtendedList<Vector3> (1));
      }
      Ori = ori0;
    }

    public bool AlphaGiven
    { get { return Alphas.Count != 0; } }

    public double Alpha
    { get { return Alphas.Count != 0 ? Alphas[0] : 0; } }

    public IReadOnlyList<double> AlphaList
    { get { return Alphas; } }

    /// <summary>
    /// Returns entry ind of the X, Y or Z list, or null when TryGet finds none; XOri, YOri and ZOri
    /// read entry 0.
    /// </summary>
    protected Vector3? ori(int dir_ind, int ind = 0)
    {
      var xOri = Ori[dir_ind];
      Vector3 res;
      return xOri.TryGet (ind, out res) ? res : (Vector3?) null;
    }

    #region Properties
    virtual public bool XOriGiven
    { get { return Ori[0].Items.Count != 0; } }

    /// <summary>
    ///   X-axis vector for the local coordinate systems of the element faces.
    /// </summary>
    virtual public Vector3? XOri
    { get { return ori (0); } }

    virtual public IReadOnlyList<Vector3> XOriList
      { get { return Ori[0].Items; } }

    virtual public bool YOriGiven
    { get { return Ori[1].Items.Count != 0; } }

    /// <summary>
    ///   Y-axis vector for the local coordinate systems of the element faces.
    /// </summary>
    virtual public Vector3? YOri
    { get { return ori (1); } }
    virtual public IReadOnlyList<Vector3> YOriList
      { get { return Ori[1].Items; } }

    virtual public bool ZOriGiven
    { get { return Ori[2].Items.Count != 0; } }

    virtual public Vector3? ZOri
    { get { return ori (2); } }
    virtual public IReadOnlyList<Vector3> ZOriList
    { get { return Ori[2].Items; } }

    /// <summary>
    /// True only when there is no alpha and none of the three lists has items.
    /// </summary>
    public bool IsDefault
    { get { return !AlphaGiven && !XOriGiven && !YOriGiven && !ZOriGiven; } }

    /// <summary>
    /// Each call makes a new writer seeded from these lists, and the changes become a new
    /// orientation through the writer's Reader.
    /// </summary>
    virtual public IBuilderElementOrientationWriter Writer { get { return new BuilderElementOrientationWriter (Ori,Alphas); } }
    #endregion

    /// <summary>
    ///   subclasses should override this method to provide an useful orientation 
    /// </summary>
    virtual public Vector3[] CooSys (IBuilderElementPosition elem_pos, int segment_ind = 0)
    {
      return new Vector3[] {new Vector3 (1, 0, 0),
                            new Vector3 (0, 1, 0),
                            new Vector3 (0, 0, 1)};
    }

    private static BuilderElementOrientation _defaultInstance = new BuilderElementOrientation ();
  }

  /// <summary>
  ///   Data structure for holding orientation data for a beam BuilderElement.
  /// </summary>
  [Serializable]
  [DataContract]
  class BuilderElementOrientationWriter : IBuilderElementOrientationWriter
  {
    [DataMember] protected List<ExtendedList<Vector3>> ori_;
    [DataMember] protected List<double> alphas_;

    /// <summary>
    /// Alphas go into a new list and each axis list is wrapped in a new ExtendedList; a null ori
    /// gives three fresh entries.
    /// </summary>
    public BuilderElementOrientationWriter (List<ExtendedList<Vector3>> ori = null, List<double> alphas = null)
    {
      alphas_ 
        = alphas == null
        ? new List<double> ()
        : new List<double> (alphas);
      if (ori == null)
      {
        ori_ = new List<ExtendedList<Vector3>> {
            new ExtendedList<Vector3> (1),
            new ExtendedList<Vector3> (1),
            new ExtendedList<Vector3> (1)};
      }
      else
      {
        ori_ = new List<ExtendedList<Vector3>> (3);
        foreach (var o in ori)
        {
          ori_.Add (new ExtendedList<Vector3> (o));
        }
      }
    }

    #region Properties
    public double Alpha
    {
      set
      {
        // Replaces any per-segment alphas with this single value.
        alphas_ = new List<double> { value };
      }
    }

    public List<double> AlphaList
    {
      set
      {
        alphas_ = value;
      }
    }

    virtual public Vector3? XOri
    {
      // Null or zero-length values leave the X list as it is; any other value replaces the list
      // with this one vector. YOri and ZOri follow the same rule.
      set { if (value.HasValue && !value.Value.IsZero) ori_[0] = new ExtendedList<Vector3> (value.Value, 1); }
    }

    /// <summary>
    /// Replaces the items of the X list, so per-segment vectors are set here.
    /// </summary>
    virtual public List<Vector3> XOriList
    { set { ori_[0].Items = value; } }

    virtual public Vector3? YOri
    {
      set { if (value.HasValue && !value.Value.IsZero) ori_[1] = new ExtendedList<Vector3> (value.Value, 1); }
    }

    virtual public List<Vector3> YOriList
    { set { ori_[1].Items = value; } }

    virtual public Vector3? ZOri
    {
      set { if (value.HasValue && !value.Value.IsZero) ori_[2] = new ExtendedList<Vector3> (value.Value, 1); }
    }

    virtual public List<Vector3> ZOriList
    { set { ori_[2].Items = value; } }

    /// <summary>
    /// Hands the writer's lists to the new orientation and then drops them, so Reader must be the
    /// last call on a writer. A later setter that indexes ori_ then fails, and a second Reader call
    /// yields an orientation built from null lists, which the constructors replace with empty ones.
    /// </summary>
    virtual public IBuilderElementOrientation Reader
    {
      get
      {
        var orientationData = new BuilderElementOrientation (ori_,alphas_);
        Clear ();
        return orientationData;
      }
    }
    #endregion

    /// <summary>
    /// Drops the writer's references so that the orientation built by Reader alone holds the lists.
    /// </summary>
    protected virtual void Clear ()
    {
      ori_ = null;
      alphas_ = null;
    }
    #region Helpers
    /// <summary>
    /// Same lookup as BuilderElementOrientation.ori, on the writer's lists.
    /// </summary>
    protected Vector3? ori(int dir_ind, int ind = 0)
    {
      var xOri = ori_[dir_ind];
      Vector3 res;
      return xOri.TryGet (ind, out res) ? res : (Vector3?) null;
    }
    #endregion
  }

  /// <summary>
  ///   Data structure for holding orientation data for a shell BuilderElement.
  /// </summary>
  [Serializable]
  [DataContract]
  public class BuilderElementShellOrientation : BuilderElementOrientation
  {
    #region Properties
    /// <summary>
    /// Mesh whose faces are the segments; CooSys reads face corner coordinates from it.
    /// </summary>
    [DataMember]
    protected readonly IReadonlyMesh mesh_;
    public IReadonlyMesh mesh { get { return mesh_; } }
    #endregion

    /// <summary>
    /// X and Z orientations are given per face; the Y list stays empty and no alpha is stored.
    /// </summary>
    public BuilderElementShellOrientation (IReadonlyMesh mesh,
                                           List<Vector3> xOrientations,
                                           List<Vector3> zOrientations)
      : base (new List<ExtendedList<Vector3>> {
          xOrientations != null
          ? new ExtendedList<Vector3> (xOrientations)
          : new ExtendedList<Vector3> (1),
          new ExtendedList<Vector3> (1),
          zOrientations != null
          ? new ExtendedList<Vector3> (zOrientations)
          : new ExtendedList<Vector3> (1)}, null)
    {
      mesh_ = mesh;
    }

    public BuilderElementShellOrientation (IReadonlyMesh mesh,
                                           List<ExtendedList<Vector3>> ori = null,
                                           List<double> alphas = null)
      : base (ori, alphas) 
    {
      mesh_ = mesh;
    }

    #region Properties
    /// <summary>
    /// The writer carries the mesh so that its Reader can rebuild a shell orientation.
    /// </summary>
    public override IBuilderElementOrientationWriter Writer { get { return new BuilderElementShellOrientationWriter (mesh_, Ori,Alphas); } }
    #endregion

    /// <summary>
    /// segment_ind is a face index, and XOriList and ZOriList, when given, need an entry at that
    /// index.
    /// </summary>
    public override Vector3[] CooSys (IBuilderElementPosition elem_pos, int segment_ind = 0)
    {
      Vec3d xdir = null;
      if (XOriGiven)
      {
        var xOri = XOriList[segment_ind];
        xdir = new Vec3d (xOri.X, xOri.Y, xOri.Z);
      }
      else
      {
        // Without an X orientation, the global X axis is passed on to TriShell3D.
        xdir = new Vec3d (1, 0, 0);
      }

      // Without a Z orientation, null is passed on to TriShell3D.
      Vec3d zdir = null;
      if (ZOriGiven)
      {
        var zOri = ZOriList[segment_ind];
        zdir = new Vec3d (zOri.X, zOri.Y, zOri.Z);
      }

      var corners = new List<Vertex> (0);
      // Only corners 0 to 2 of the face are read, so the frame comes from that triangle.
      for (int cnr_ind = 0; cnr_ind < 3; ++cnr_ind)
      {
        var p = mesh.Vertices[mesh.Faces[segment_ind][cnr_ind]];
        corners.Add (new Vertex (p.X,p.Y,p.Z));
      }

      var res = new Vector3[3];

      using (TriShell3D TriS = new TriShell3D (corners[0],
                                             corners[1],
                                             corners[2],
                                             null,
                                             xdir,
                                             zdir))
      {
        // The axes are copied into Vector3 values inside the using block, before the shell is
        // disposed.
        CooSys coo_sys = TriS.coosys ();
        for (int i = 0; i < 3; ++i)
        {
          res[i] = new Vector3 (coo_sys.axis (i).x (),
            coo_sys.axis (i).y (),
            coo_sys.axis (i).z ());
        }
        // Keeps the corner vertices reachable until the shell built from them has been read.
        GC.KeepAlive (corners[2]);
        GC.KeepAlive (corners[1]);
        GC.KeepAlive (corners[0]);
      }
      return res;
    }

    /// <summary>
    /// Lists every X and Z vector with its face index, but only when the respective list has a
    /// first entry.
    /// </summary>
    public override String ToString ()
    {
      var mlog = new MessageLogger ();
      if (XOri.HasValue)
      {
        int ind0 = 0;
        mlog.add (" X-ori:");
        foreach (var pt in XOriList)
        {
          mlog.add (" face[" + ind0
            + "](" + pt.X.ToString ()
            + "/" + pt.Y.ToString ()
            + "/" + pt.Z.ToString ()
            + ");");
          ++ind0;
        }
      }
      if (ZOri.HasValue)
      {
        int ind0 = 0;
        mlog.add (" Z-ori:");
        foreach (var pt in ZOriList)
        {
          mlog.add (" face[" + ind0
            + "](" + pt.X.ToString ()
            + "/" + pt.Y.ToString ()
            + "/" + pt.Z.ToString ()
            + ");");
          ++ind0;
        }
      }
      return mlog.message ();
    }
  }

  /// <summary>
  ///   Data structure for holding orientation data for a shell BuilderElement.
  /// </summary>
  [Serializable]
  [DataContract]
  class BuilderElementShellOrientationWriter : BuilderElementOrientationWriter
  {
    #region Properties
    [DataMember]
    protected readonly IReadonlyMesh mesh_;
    public IReadonlyMesh mesh { get { return mesh_; } }
    #endregion

    public BuilderElementShellOrientationWriter (IReadonlyMesh mesh, List<ExtendedList<Vector3>> ori = null,
      List<double> alphas = null)
      : base (ori,alphas)
    {
      mesh_ = mesh;
    }

    #region Properties
    public override IBuilderElementOrientation Reader
    {
      get
      {
        var orientationData = new BuilderElementShellOrientation (mesh_,
                                                               ori_,
                                                               alphas_);
        Clear ();
        return orientationData;
      }
    }
    #endregion
  }

  /// <summary>
  ///   Data structure for holding orientation data for a straight beam BuilderElement.
  /// </summary>
  [Serializable]
  [DataContract]
  public class BuilderElementStraightLineOrientation : BuilderElementOrientation
  {
    public BuilderElementStraightLineOrientation(List<ExtendedList<Vector3>> ori, List<double> alphas)
      : base (ori, alphas) { }

    /// <summary>
    /// Each null list becomes a fresh entry so that the base gets its three axis lists; alphas are
    /// passed on as given.
    /// </summary>
    public BuilderElementStraightLineOrientation(List<Vector3> xOrientations = null,
      List<Vector3> yOrientations = null,
      List<Vector3> zOrientations = null,
      List<double> alphas = null)
      : base(new List<ExtendedList<Vector3>>
      {
        xOrientations != null?  new ExtendedList<Vector3> (xOrientations): new ExtendedList<Vector3> (1),
        yOrientations != null? new ExtendedList<Vector3> (yOrientations): new ExtendedList<Vector3> (1),
        zOrientations != null? new ExtendedList<Vector3> (zOrientations): new ExtendedList<Vector3> (1)
      }, alphas) { }

    #region Properties
    public override IBuilderElementOrientationWriter Writer { get { return new BuilderElementStraightLineOrientationWriter (Ori,Alphas); } }
    #endregion

    /// <summary>
    /// Returns the segment direction from point segment_ind to segment_ind+1, not normalized. With
    /// too few points (for example the empty Default position) it is the global X axis. A given X
    /// orientation only chooses the sense: points (0,0,0),(2,0,0) with X orientation (-1,0,0) give
    /// a dot product of -2, so the result is (-2,0,0).
    /// </summary>
    private Vector3 XDir (IBuilderElementPosition elem_pos, int segment_ind = 0)
    {
      var pts = elem_pos.Points ();
      Vector3 nxt_xori = Vector3.XAxis;
      if (segment_ind < pts.Count - 1)
      {
        nxt_xori = elem_pos.Points ()[segment_ind + 1] - elem_pos.Points ()[segment_ind];
        if (XOriGiven)
        {
          if (Vector3.DotProduct(nxt_xori, XOriList[segment_ind]) < 0)
            nxt_xori.Reverse ();
        }
      }
      return nxt_xori;
    }

    /// <summary>
    /// Calculates alpha being a property of a segment.  If a y- or z-orientation for
    /// a beam is specified, the angle that turns the reference frame to it is added to this value.
    /// </summary>
    private double ResAlpha(IBuilderElementPosition elemPos, int segmentInd = 0)
    {
      // Threshold for the dot product between the beam x axis and a unit orientation vector, read
      // from the INI settings with a built-in default.
      double limit_parallel = INIReader.Instance ().
        asDouble ("limit_parallel", INIReader.default_limit_parallel);


      // A segment without its own alpha starts from 0; Y or Z orientations still apply.
      double alpha = AlphaList.Count > segmentInd ? AlphaList[segmentInd] : 0.0;

      // Alpha 0 gives the reference frame; the orientation vector is measured against it, and that
      // angle is added to the given alpha.
      var coo = localCoordinateSystem(XDir(elemPos, segmentInd), 0);

      // A Y orientation counts only if it is far enough from parallel to the beam x axis. A
      // parallel one throws unless a Z orientation can take over, and a zero-length one is
      // ignored.
      bool sbt_y_given = false;
      Vector3 vy = new Vector3(); 
      if (YOriGiven)
      {
        double lenY = YOriList[segmentInd].Length;
        if (lenY != 0.0)
        {
          vy = YOriList[segmentInd] / lenY;
          // The dot product of the reference beam x axis with the unit Y orientation, compared
          // against limit_parallel.
          double prodX = coo[0] * vy;
          if (Math.Abs(prodX) < limit_parallel)
            sbt_y_given = true;
          else if (!ZOriGiven)
            throw new Exception("orientation vector for y-axis ("
              + YOriList[segmentInd].ToString() + ") is parallel to x-axis of beam. "
              + "Beam can not be oriented. Add a z-axis orientation "
              + "to solve that.");
        }
      }
     
      if (sbt_y_given)
      {
        double prodX = coo[1] * vy;
        double prodZ = coo[2] * vy;
        // The angle of vy in the reference local y-z plane. Example: vy equal to the reference z
        // axis gives atan2(1,0) = π/2, so alpha grows by 90° (y turns towards z).
        double angl = Math.Atan2(prodZ, prodX);
        alpha += angl;
      }
      //// else calculate angle from z-orientation
      else if (ZOriGiven)
      {
        // Reached when no usable Y orientation exists, including a Y vector parallel to x. The Z
        // vector must not be parallel to the beam axis, and alpha is reduced by its angle measured
        // from the reference z towards y. Z equal to the reference z gives atan2(0,1) = 0, while Z
        // equal to the reference y gives π/2, so alpha drops by 90°.
        double lenZ = ZOriList[segmentInd].Length;

        if (lenZ != 0)
        {
          var vZori = ZOriList[segmentInd] / lenZ;
          double prodX = coo[0] * vZori;
          if (Math.Abs(prodX) > limit_parallel)
            throw new Exception("orientation vector for z-axis ("
              + ZOriList[segmentInd].ToString() + ") is parallel to x-axis of beam. "
              + "Beam can not be oriented. Add a y-axis orientation "
              + "to solve that.");

          double prodZ = coo[2] * vZori;
          double prodY = coo[1] * vZori;
          double angl = Math.Atan2(prodY, prodZ);
          alpha -= angl;
        }
      }
      return alpha;
    }

    /// <summary>
    /// Builds the frame for a beam axis x rotated by alpha, using a temporary Edge from the origin
    /// to x. A length at or below the tiny threshold counts as zero and is replaced by the global X
    /// axis.
    /// </summary>
    public static Vector3[] localCoordinateSystem(Vector3 x, double alpha)
    {
      Vector3[] localSys = new Vector3[3];

      double len = x.Length;
      if (len <= 4.94e-322)
      {
        x = new Vector3(1, 0, 0);
        len = 1.0;
      }

      using (var a = new Vertex(0, 0, 0))
      {
        using (var b = new Vertex(x.X, x.Y, x.Z))
        {
          using (var e01 = new Edge(a, b, alpha))
          {
            e01.updateCooSys();
            var LCS = e01.coosys();

            // The axes are converted inside the using blocks, before the Vertex and Edge objects
            // are disposed.
            for (int i = 0; i < 3; ++i)
            {
              localSys[i] = LCS.axis(i).Convert();
            }
            GC.KeepAlive(e01);
            GC.KeepAlive(b);
            GC.KeepAlive(a);
          }
        }
      }
      return localSys;
    }

    /// <summary>
    /// The frame for one segment takes its direction from XDir and its angle from ResAlpha, so
    /// per-segment lists need an entry at segment_ind.
    /// </summary>
    public override Vector3[] CooSys (IBuilderElementPosition elem_pos, int segment_ind = 0)
    {
      return localCoordinateSystem(XDir(elem_pos,segment_ind), ResAlpha(elem_pos, segment_ind));
    }

    /// <summary>
    /// Shows only the first X, Y and Z vectors, with '-' for missing ones, and the first alpha
    /// converted to degrees.
    /// </summary>
    public override String ToString ()
    {
      string res = " X-ori:";
      if (XOri.HasValue)
        res 
          += "(" + XOri.Value.X.ToString () 
          + "/" + XOri.Value.Y.ToString ()
          + "/" + XOri.Value.Z.ToString ()
          + ");";
      else
        res += "-;";

      res += " Y-ori:";
      if (YOri.HasValue)
        res
          += "(" + YOri.Value.X.ToString ()
          + "/" + YOri.Value.Y.ToString ()
          + "/" + YOri.Value.Z.ToString ()
          + ");";
      else
        res += "-;";

      res += " Z-ori:";
      if (ZOri.HasValue)
        res
          += "(" + ZOri.Value.X.ToString ()
          + "/" + ZOri.Value.Y.ToString ()
          + "/" + ZOri.Value.Z.ToString ()
          + ");";
      else
        res += "-;";

      res += " alpha:" + Utils.ToDeg (Alpha).ToString () + "[deg];";
      return res;
    }
  }

  /// <summary>
  ///   Data structure for holding orientation data for a straight beam BuilderElement.
  /// </summary>
  [Serializable]
  [DataContract]
  class BuilderElementStraightLineOrientationWriter : BuilderElementOrientationWriter
  {
    public BuilderElementStraightLineOrientationWriter (List<ExtendedList<Vector3>> ori = null, List<double> alphas = null)
      : base (ori,alphas)
    {
    }

    #region Properties
    /// <summary>
    /// Rebuilds a straight-line orientation, so CooSys keeps the segment-based computation.
    /// </summary>
    public override IBuilderElementOrientation Reader
    {
      get
      {
        var orientationData  = new BuilderElementStraightLineOrientation (ori_, alphas_);
        Clear ();
        return orientationData;
      }
    }
    #endregion
  }

  /// <summary>
  ///   Data structure for holding position data for a beam BuilderElement.  The point arguments in the constructors are in
  ///   "Quadaria model units (typically m)".
  /// </summary>
  [Serializable]
  public sealed class BuilderElementPosition : IBuilderElementPosition
  {
    /// <summary>
    /// Private, so that Default is the only instance.
    /// </summary>
    private BuilderElementPosition() {}
    /// <summary>
    ///   The neutral position for BuilderElements with unspecified or unset positions.
    /// </summary>
    public static BuilderElementPosition Default
    { get { return default_instance ?? (default_instance = new BuilderElementPosition ()); } }

    /// <summary>
    /// Always false, since this position has no points.
    /// </summary>
    public bool UniqueEndpoints ()
    {
      return false;
    }

    public override string ToString ()
    {
      return "from:(?) to:(?);";
    }

    /// <summary>
    /// Every lookup here returns a new empty list whatever the inputs, so an element on this
    /// position has no geometry.
    /// </summary>
    public IReadOnlyList<int> Indexes ()
    {
      return new List<int> ();
    }

    public IReadOnlyList<int> Indexes (NKDTreeDupli kdtree, MessageLogger logger)
    {
      return new List<int> ();
    }

    /// <summary>
    /// With no points from here, disassembleElement leaves the local plane null.
    /// </summary>
    public IReadOnlyList<Point3> Points ()
    {
      return new List<Point3> ();
    }

    public IReadOnlyList<Point3> Points (IReadOnlyList<Node> nodes, MessageLogger logger)
    {
      return new List<Point3> ();
    }

    public IReadOnlyList<Point3> Points (IReadOnlyList<Point3> points, MessageLogger logger)
    {
      return new List<Point3> ();
    }

    private static BuilderElementPosition default_instance = null;
  }
}

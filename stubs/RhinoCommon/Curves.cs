// Stand-in for RhinoCommon (the CAD host's SDK): GeometryBase and the straight-segment curves the plug-in calls
// (Curve, LineCurve, PolylineCurve, Polyline), computed for real; no NURBS kernel. Not the real library.
using System;
using System.Collections.Generic;

namespace Rhino.Geometry
{
  public abstract class GeometryBase : Rhino.Runtime.CommonObject
  {
    protected GeometryBase() { }

    public abstract GeometryBase Duplicate();

    /// <summary>Applies the transform in place; false when it cannot be applied.</summary>
    public abstract bool Transform(Transform xform);

    public abstract BoundingBox GetBoundingBox(bool accurate);

    /// <summary>Bounding box of the geometry as if transformed by <paramref name="xform"/>.</summary>
    public virtual BoundingBox GetBoundingBox(Transform xform)
    {
      GeometryBase copy = Duplicate();
      if (copy == null || !copy.Transform(xform)) return BoundingBox.Empty;
      return copy.GetBoundingBox(true);
    }
  }

  /// <summary>Abstract base of the curves. Only straight-segment curves exist in this stand-in.</summary>
  public abstract class Curve : GeometryBase
  {
    protected Curve() { }

    public abstract Point3d PointAtStart { get; }
    public abstract Point3d PointAtEnd { get; }

    /// <summary>Total length of the curve.</summary>
    public double GetLength()
    {
      double len = 0.0;
      foreach (Line l in GetSegmentsInternal()) len += l.Length;
      return len;
    }

    public override BoundingBox GetBoundingBox(bool accurate)
    {
      BoundingBox b = BoundingBox.Empty;
      foreach (Line l in GetSegmentsInternal()) { b.Union(l.From); b.Union(l.To); }
      return b;
    }

    /// <summary>The straight segments making up the curve (used by the intersection code).</summary>
    internal abstract List<Line> GetSegmentsInternal();

    public bool TryGetPolyline(out Polyline polyline)
    {
      List<Line> segs = GetSegmentsInternal();
      polyline = new Polyline();
      if (segs.Count == 0) return false;
      polyline.Add(segs[0].From);
      foreach (Line l in segs) polyline.Add(l.To);
      return true;
    }

    /// <summary>Curve through the points. Only degree 1 is supported here (the plug-in's only use): it gives the
    /// polyline through the points. Other degrees need a NURBS kernel and throw NotSupportedException.</summary>
    public static Curve CreateInterpolatedCurve(IEnumerable<Point3d> points, int degree)
    {
      if (points == null) return null;
      if (degree != 1)
        throw new NotSupportedException("RhinoCommon stand-in: Curve.CreateInterpolatedCurve supports degree 1 only.");
      List<Point3d> pts = new List<Point3d>();
      foreach (Point3d p in points)
        if (pts.Count == 0 || pts[pts.Count - 1] != p) pts.Add(p);
      if (pts.Count < 2) return null;
      if (pts.Count == 2) return new LineCurve(pts[0], pts[1]);
      return new PolylineCurve(pts);
    }
  }

  public class LineCurve : Curve
  {
    private Line line;

    public LineCurve(Point3d from, Point3d to) { line = new Line(from, to); }
    public LineCurve(Line line) { this.line = line; }

    public Line Line { get { return line; } set { line = value; } }

    public override Point3d PointAtStart { get { return line.From; } }
    public override Point3d PointAtEnd { get { return line.To; } }
    public override bool IsValid { get { return line.IsValid; } }

    public override GeometryBase Duplicate() { return new LineCurve(line); }
    public override bool Transform(Transform xform) { return line.Transform(xform); }
    internal override List<Line> GetSegmentsInternal() { return new List<Line> { line }; }
  }

  public class PolylineCurve : Curve
  {
    private readonly List<Point3d> points;

    public PolylineCurve(IEnumerable<Point3d> points) { this.points = new List<Point3d>(points); }

    public int PointCount { get { return points.Count; } }
    public Point3d Point(int index) { return points[index]; }

    public override Point3d PointAtStart { get { return points.Count > 0 ? points[0] : Point3d.Unset; } }
    public override Point3d PointAtEnd { get { return points.Count > 0 ? points[points.Count - 1] : Point3d.Unset; } }
    public override bool IsValid { get { return points.Count >= 2 && GetLength() > 0.0; } }

    public Polyline ToPolyline() { return new Polyline(points); }

    public override GeometryBase Duplicate() { return new PolylineCurve(points); }

    public override bool Transform(Transform xform)
    {
      for (int i = 0; i < points.Count; i++)
      {
        Point3d p = points[i];
        p.Transform(xform);
        points[i] = p;
      }
      return true;
    }

    internal override List<Line> GetSegmentsInternal()
    {
      List<Line> segs = new List<Line>();
      for (int i = 1; i < points.Count; i++) segs.Add(new Line(points[i - 1], points[i]));
      return segs;
    }
  }

  /// <summary>An ordered list of points joined by straight segments.</summary>
  public class Polyline : List<Point3d>
  {
    public Polyline() { }
    public Polyline(IEnumerable<Point3d> collection) : base(collection) { }

    public int SegmentCount { get { return Math.Max(0, Count - 1); } }

    public Line[] GetSegments()
    {
      Line[] segs = new Line[SegmentCount];
      for (int i = 1; i < Count; i++) segs[i - 1] = new Line(this[i - 1], this[i]);
      return segs;
    }
  }

  /// <summary>A point-by-point space deformation (only named by the plug-in as a parameter type).</summary>
  public abstract class SpaceMorph
  {
    public abstract Point3d MorphPoint(Point3d point);
  }
}

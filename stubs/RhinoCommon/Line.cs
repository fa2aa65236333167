// Stand-in for RhinoCommon (the CAD host's SDK): the Line struct (finite segment From -> To), computed for real; not the real library.
using System;
using System.Globalization;

namespace Rhino.Geometry
{
  [Serializable]
  public struct Line : IEquatable<Line>
  {
    private Point3d from, to;

    public Line(Point3d from, Point3d to) { this.from = from; this.to = to; }
    /// <summary>Segment from <paramref name="start"/> to start + span.</summary>
    public Line(Point3d start, Vector3d span) { from = start; to = start + span; }
    public Line(double x0, double y0, double z0, double x1, double y1, double z1)
    {
      from = new Point3d(x0, y0, z0); to = new Point3d(x1, y1, z1);
    }

    public Point3d From { get { return from; } set { from = value; } }
    public Point3d To { get { return to; } set { to = value; } }

    public Vector3d Direction { get { return to - from; } }
    public double Length { get { return Direction.Length; } }
    public bool IsValid { get { return from.IsValid && to.IsValid && from != to; } }

    /// <summary>Point at normalised parameter t (0 = From, 1 = To).</summary>
    public Point3d PointAt(double t) { return from + t * (to - from); }

    /// <summary>Parameter of the closest point on the infinite line.</summary>
    public double ClosestParameter(Point3d testPoint)
    {
      Vector3d d = Direction;
      double dd = d * d;
      if (dd <= 0.0) return 0.0;
      return ((testPoint - from) * d) / dd;
    }

    public Point3d ClosestPoint(Point3d testPoint, bool limitToFiniteSegment)
    {
      double t = ClosestParameter(testPoint);
      if (limitToFiniteSegment) t = Math.Max(0.0, Math.Min(1.0, t));
      return PointAt(t);
    }

    public double DistanceTo(Point3d testPoint, bool limitToFiniteSegment)
    {
      return ClosestPoint(testPoint, limitToFiniteSegment).DistanceTo(testPoint);
    }

    public bool Transform(Transform xform) { from.Transform(xform); to.Transform(xform); return true; }

    public BoundingBox BoundingBox { get { return new BoundingBox(new[] { from, to }); } }

    public static bool operator ==(Line a, Line b) { return a.from == b.from && a.to == b.to; }
    public static bool operator !=(Line a, Line b) { return !(a == b); }

    public bool Equals(Line other) { return this == other; }
    public override bool Equals(object obj) { return obj is Line && this == (Line)obj; }
    public override int GetHashCode() { return from.GetHashCode() ^ (to.GetHashCode() * 397); }
    public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "{0},{1}", from, to); }
  }
}

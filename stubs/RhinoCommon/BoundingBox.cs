// Stand-in for RhinoCommon (the CAD host's SDK): the axis-aligned BoundingBox struct, computed for real; not the real library.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Rhino.Geometry
{
  [Serializable]
  public struct BoundingBox
  {
    private Point3d min, max;

    /// <summary>Box with the given corners, stored as given (a box whose Min exceeds Max is invalid).</summary>
    public BoundingBox(Point3d min, Point3d max) { this.min = min; this.max = max; }

    public BoundingBox(double minX, double minY, double minZ, double maxX, double maxY, double maxZ)
    {
      min = new Point3d(minX, minY, minZ); max = new Point3d(maxX, maxY, maxZ);
    }

    /// <summary>Smallest box holding all points (Empty when there are none).</summary>
    public BoundingBox(IEnumerable<Point3d> points)
    {
      this = Empty;
      if (points == null) return;
      foreach (Point3d p in points) Union(p);
    }

    /// <summary>An invalid box (Min greater than Max): the neutral element of Union.</summary>
    public static BoundingBox Empty { get { return new BoundingBox(new Point3d(1, 0, 0), new Point3d(-1, 0, 0)); } }

    public Point3d Min { get { return min; } set { min = value; } }
    public Point3d Max { get { return max; } set { max = value; } }

    public bool IsValid
    {
      get
      {
        return min.IsValid && max.IsValid && min.X <= max.X && min.Y <= max.Y && min.Z <= max.Z;
      }
    }

    public Point3d Center { get { return 0.5 * (min + max); } }
    public Vector3d Diagonal { get { return max - min; } }

    /// <summary>Grows the box by <paramref name="amount"/> on every side; invalid boxes are left as they are.</summary>
    public void Inflate(double amount) { Inflate(amount, amount, amount); }

    public void Inflate(double xAmount, double yAmount, double zAmount)
    {
      if (!IsValid) return;
      min = new Point3d(min.X - xAmount, min.Y - yAmount, min.Z - zAmount);
      max = new Point3d(max.X + xAmount, max.Y + yAmount, max.Z + zAmount);
    }

    /// <summary>Grows this box to also hold <paramref name="other"/>; invalid boxes count as empty.</summary>
    public void Union(BoundingBox other)
    {
      if (!other.IsValid) return;
      if (!IsValid) { this = other; return; }
      min = new Point3d(Math.Min(min.X, other.min.X), Math.Min(min.Y, other.min.Y), Math.Min(min.Z, other.min.Z));
      max = new Point3d(Math.Max(max.X, other.max.X), Math.Max(max.Y, other.max.Y), Math.Max(max.Z, other.max.Z));
    }

    public void Union(Point3d point)
    {
      if (!point.IsValid) return;
      Union(new BoundingBox(point, point));
    }

    /// <summary>The 8 corners: bottom (z = min) counter-clockwise from Min, then top.</summary>
    public Point3d[] GetCorners()
    {
      if (!IsValid) return null;
      return new[]
      {
        new Point3d(min.X, min.Y, min.Z), new Point3d(max.X, min.Y, min.Z),
        new Point3d(max.X, max.Y, min.Z), new Point3d(min.X, max.Y, min.Z),
        new Point3d(min.X, min.Y, max.Z), new Point3d(max.X, min.Y, max.Z),
        new Point3d(max.X, max.Y, max.Z), new Point3d(min.X, max.Y, max.Z),
      };
    }

    /// <summary>Replaces the box by the axis-aligned box of its 8 transformed corners; false for an invalid box.</summary>
    public bool Transform(Transform xform)
    {
      Point3d[] corners = GetCorners();
      if (corners == null) return false;
      BoundingBox b = Empty;
      foreach (Point3d c in corners)
      {
        Point3d p = c;
        p.Transform(xform);
        b.Union(p);
      }
      this = b;
      return b.IsValid;
    }

    public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "{0} - {1}", min, max); }
  }
}

// Stand-in for RhinoCommon (the CAD host's SDK): point structs (Point3d, Point3f, Point2d) the plug-in calls, computed for real; not the real library.
using System;
using System.Globalization;

namespace Rhino.Geometry
{
  [Serializable]
  public struct Point3d : IEquatable<Point3d>
  {
    private double x, y, z;

    public Point3d(double x, double y, double z) { this.x = x; this.y = y; this.z = z; }
    public Point3d(Point3d point) { x = point.x; y = point.y; z = point.z; }
    public Point3d(Point3f point) { x = point.X; y = point.Y; z = point.Z; }
    public Point3d(Vector3d vector) { x = vector.X; y = vector.Y; z = vector.Z; }

    public double X { get { return x; } set { x = value; } }
    public double Y { get { return y; } set { y = value; } }
    public double Z { get { return z; } set { z = value; } }

    public double this[int index]
    {
      get
      {
        switch (index) { case 0: return x; case 1: return y; case 2: return z; }
        throw new IndexOutOfRangeException();
      }
      set
      {
        switch (index) { case 0: x = value; return; case 1: y = value; return; case 2: z = value; return; }
        throw new IndexOutOfRangeException();
      }
    }

    public static Point3d Origin { get { return new Point3d(0, 0, 0); } }
    public static Point3d Unset { get { return new Point3d(RhinoMath.UnsetValue, RhinoMath.UnsetValue, RhinoMath.UnsetValue); } }

    public bool IsValid { get { return RhinoMath.IsValidDouble(x) && RhinoMath.IsValidDouble(y) && RhinoMath.IsValidDouble(z); } }

    public double DistanceTo(Point3d other) { return (this - other).Length; }

    /// <summary>Applies the full 4x4 matrix (homogeneous, divided by w when w is not zero).</summary>
    public void Transform(Transform xform)
    {
      double w = xform.M30 * x + xform.M31 * y + xform.M32 * z + xform.M33;
      double nx = xform.M00 * x + xform.M01 * y + xform.M02 * z + xform.M03;
      double ny = xform.M10 * x + xform.M11 * y + xform.M12 * z + xform.M13;
      double nz = xform.M20 * x + xform.M21 * y + xform.M22 * z + xform.M23;
      if (w != 0.0) { nx /= w; ny /= w; nz /= w; }
      x = nx; y = ny; z = nz;
    }

    public static Point3d operator +(Point3d p, Vector3d v) { return new Point3d(p.x + v.X, p.y + v.Y, p.z + v.Z); }
    public static Point3d operator +(Point3d a, Point3d b) { return new Point3d(a.x + b.x, a.y + b.y, a.z + b.z); }
    public static Point3d operator -(Point3d p, Vector3d v) { return new Point3d(p.x - v.X, p.y - v.Y, p.z - v.Z); }
    public static Vector3d operator -(Point3d a, Point3d b) { return new Vector3d(a.x - b.x, a.y - b.y, a.z - b.z); }
    public static Point3d operator *(double t, Point3d p) { return new Point3d(p.x * t, p.y * t, p.z * t); }
    public static Point3d operator /(Point3d p, double t) { return new Point3d(p.x / t, p.y / t, p.z / t); }
    public static bool operator ==(Point3d a, Point3d b) { return a.x == b.x && a.y == b.y && a.z == b.z; }
    public static bool operator !=(Point3d a, Point3d b) { return !(a == b); }

    public static implicit operator Point3d(Point3f p) { return new Point3d(p.X, p.Y, p.Z); }

    public bool Equals(Point3d other) { return this == other; }
    public override bool Equals(object obj) { return obj is Point3d && this == (Point3d)obj; }
    public override int GetHashCode() { return x.GetHashCode() ^ (y.GetHashCode() * 397) ^ (z.GetHashCode() * 7919); }
    public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "{0},{1},{2}", x, y, z); }
  }

  [Serializable]
  public struct Point3f : IEquatable<Point3f>
  {
    private float x, y, z;

    public Point3f(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

    public float X { get { return x; } set { x = value; } }
    public float Y { get { return y; } set { y = value; } }
    public float Z { get { return z; } set { z = value; } }

    public static bool operator ==(Point3f a, Point3f b) { return a.x == b.x && a.y == b.y && a.z == b.z; }
    public static bool operator !=(Point3f a, Point3f b) { return !(a == b); }

    public bool Equals(Point3f other) { return this == other; }
    public override bool Equals(object obj) { return obj is Point3f && this == (Point3f)obj; }
    public override int GetHashCode() { return x.GetHashCode() ^ (y.GetHashCode() * 397) ^ (z.GetHashCode() * 7919); }
    public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "{0},{1},{2}", x, y, z); }
  }

  [Serializable]
  public struct Point2d : IEquatable<Point2d>
  {
    private double x, y;

    public Point2d(double x, double y) { this.x = x; this.y = y; }

    public static bool operator ==(Point2d a, Point2d b) { return a.x == b.x && a.y == b.y; }
    public static bool operator !=(Point2d a, Point2d b) { return !(a == b); }

    public bool Equals(Point2d other) { return this == other; }
    public override bool Equals(object obj) { return obj is Point2d && this == (Point2d)obj; }
    public override int GetHashCode() { return x.GetHashCode() ^ (y.GetHashCode() * 397); }
    public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "{0},{1}", x, y); }
  }
}

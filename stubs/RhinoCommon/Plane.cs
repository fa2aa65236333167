// Stand-in for RhinoCommon (the CAD host's SDK): Plane, Circle and Sphere structs, computed for real; not the real library.
using System;
using System.Globalization;

namespace Rhino.Geometry
{
  /// <summary>An origin with a right-handed orthonormal frame (XAxis, YAxis, ZAxis = normal).</summary>
  [Serializable]
  public struct Plane : IEquatable<Plane>
  {
    private Point3d origin;
    private Vector3d xaxis, yaxis, zaxis;

    /// <summary>Plane through <paramref name="origin"/> with the given normal. The X axis is the world axis least
    /// aligned with the normal, made perpendicular to it (Gram-Schmidt); Y = Z x X. A Z normal gives world XY.</summary>
    public Plane(Point3d origin, Vector3d normal)
    {
      this.origin = origin;
      Vector3d z = normal;
      if (!z.Unitize())
      {
        this = Unset;
        return;
      }
      double ax = Math.Abs(z.X), ay = Math.Abs(z.Y), az = Math.Abs(z.Z);
      Vector3d e = (ax <= ay && ax <= az) ? Vector3d.XAxis : (ay <= az ? Vector3d.YAxis : Vector3d.ZAxis);
      Vector3d x = e - (e * z) * z;
      x.Unitize();
      zaxis = z;
      xaxis = x;
      yaxis = Vector3d.CrossProduct(z, x);
      yaxis.Unitize();
    }

    /// <summary>Plane with X along <paramref name="xDirection"/> and Y the part of <paramref name="yDirection"/>
    /// perpendicular to it (Gram-Schmidt); Z = X x Y. Parallel or zero directions give Plane.Unset.</summary>
    public Plane(Point3d origin, Vector3d xDirection, Vector3d yDirection)
    {
      this.origin = origin;
      Vector3d x = xDirection;
      Vector3d y = yDirection;
      bool ok = x.Unitize();
      if (ok)
      {
        y = y - (y * x) * x;
        ok = y.Unitize();
      }
      if (!ok)
      {
        this = Unset;
        return;
      }
      xaxis = x;
      yaxis = y;
      zaxis = Vector3d.CrossProduct(x, y);
      zaxis.Unitize();
    }

    public static Plane WorldXY { get { return new Plane(Point3d.Origin, Vector3d.XAxis, Vector3d.YAxis); } }

    public static Plane Unset
    {
      get
      {
        Plane p = new Plane();
        p.origin = Point3d.Unset; p.xaxis = Vector3d.Unset; p.yaxis = Vector3d.Unset; p.zaxis = Vector3d.Unset;
        return p;
      }
    }

    public Point3d Origin { get { return origin; } set { origin = value; } }
    public Vector3d XAxis { get { return xaxis; } set { xaxis = value; } }
    public Vector3d YAxis { get { return yaxis; } set { yaxis = value; } }
    public Vector3d ZAxis { get { return zaxis; } set { zaxis = value; } }

    public bool IsValid
    {
      get
      {
        if (!origin.IsValid || !xaxis.IsValid || !yaxis.IsValid || !zaxis.IsValid) return false;
        const double tol = 1e-8;
        return Math.Abs(xaxis.Length - 1) < tol && Math.Abs(yaxis.Length - 1) < tol && Math.Abs(zaxis.Length - 1) < tol
          && Math.Abs(xaxis * yaxis) < tol && (Vector3d.CrossProduct(xaxis, yaxis) - zaxis).Length < 1e-6;
      }
    }

    /// <summary>Signed distance (positive on the normal's side).</summary>
    public double DistanceTo(Point3d testPoint) { return (testPoint - origin) * zaxis; }

    public bool Transform(Transform xform)
    {
      Point3d o = origin, px = origin + xaxis, py = origin + yaxis;
      o.Transform(xform); px.Transform(xform); py.Transform(xform);
      Plane p = new Plane(o, px - o, py - o);
      if (!p.IsValid) return false;
      this = p;
      return true;
    }

    public static bool operator ==(Plane a, Plane b)
    {
      return a.origin == b.origin && a.xaxis == b.xaxis && a.yaxis == b.yaxis && a.zaxis == b.zaxis;
    }
    public static bool operator !=(Plane a, Plane b) { return !(a == b); }

    public bool Equals(Plane other) { return this == other; }
    public override bool Equals(object obj) { return obj is Plane && this == (Plane)obj; }
    public override int GetHashCode() { return origin.GetHashCode() ^ (zaxis.GetHashCode() * 397); }
    public override string ToString()
    {
      return string.Format(CultureInfo.InvariantCulture, "Origin={0} XAxis={1}, YAxis={2}, ZAxis={3}", origin, xaxis, yaxis, zaxis);
    }
  }

  [Serializable]
  public struct Circle
  {
    private Plane plane;
    private double radius;

    public Circle(Plane plane, double radius) { this.plane = plane; this.radius = radius; }

    /// <summary>Circle through three points (circumcircle). The plane has its origin at the centre, X towards
    /// <paramref name="point1"/> and normal (point2 - point1) x (point3 - point1). Collinear points give an invalid circle.</summary>
    public Circle(Point3d point1, Point3d point2, Point3d point3)
    {
      Vector3d a = point1 - point3;
      Vector3d b = point2 - point3;
      Vector3d axb = Vector3d.CrossProduct(a, b);
      double n2 = axb * axb;
      double scale = Math.Max(a * a, b * b);
      if (!(n2 > 1e-24 * scale * scale))
      {
        plane = Plane.Unset;
        radius = 0.0;
        return;
      }
      // circumcentre relative to point3: ((|a|^2 b - |b|^2 a) x (a x b)) / (2 |a x b|^2)
      Vector3d u = (a * a) * b - (b * b) * a;
      Point3d center = point3 + Vector3d.CrossProduct(u, axb) / (2.0 * n2);
      Vector3d normal = Vector3d.CrossProduct(point2 - point1, point3 - point1);
      Vector3d x = point1 - center;
      radius = x.Length;
      plane = new Plane(center, x, Vector3d.CrossProduct(normal, x));
    }
  }

  [Serializable]
  public struct Sphere
  {
    private Point3d center;
    private double radius;

    public Sphere(Point3d center, double radius) { this.center = center; this.radius = radius; }
  }
}

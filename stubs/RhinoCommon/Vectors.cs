// Stand-in for RhinoCommon (the CAD host's SDK): vector structs (Vector3d, Vector3f) the plug-in calls, computed for real; not the real library.
using System;
using System.Globalization;

namespace Rhino.Geometry
{
  [Serializable]
  public struct Vector3d : IEquatable<Vector3d>
  {
    private double x, y, z;

    public Vector3d(double x, double y, double z) { this.x = x; this.y = y; this.z = z; }
    public Vector3d(Vector3d vector) { x = vector.x; y = vector.y; z = vector.z; }
    public Vector3d(Vector3f vector) { x = vector.X; y = vector.Y; z = vector.Z; }
    public Vector3d(Point3d point) { x = point.X; y = point.Y; z = point.Z; }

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

    public static Vector3d Zero { get { return new Vector3d(0, 0, 0); } }
    public static Vector3d XAxis { get { return new Vector3d(1, 0, 0); } }
    public static Vector3d YAxis { get { return new Vector3d(0, 1, 0); } }
    public static Vector3d ZAxis { get { return new Vector3d(0, 0, 1); } }
    public static Vector3d Unset { get { return new Vector3d(RhinoMath.UnsetValue, RhinoMath.UnsetValue, RhinoMath.UnsetValue); } }

    public bool IsValid { get { return RhinoMath.IsValidDouble(x) && RhinoMath.IsValidDouble(y) && RhinoMath.IsValidDouble(z); } }

    /// <summary>Euclidean length, scaled to avoid overflow.</summary>
    public double Length
    {
      get
      {
        double ax = Math.Abs(x), ay = Math.Abs(y), az = Math.Abs(z);
        double m = Math.Max(ax, Math.Max(ay, az));
        if (m == 0.0 || double.IsInfinity(m) || double.IsNaN(m)) return m;
        ax /= m; ay /= m; az /= m;
        return m * Math.Sqrt(ax * ax + ay * ay + az * az);
      }
    }

    /// <summary>Scales the vector to length 1; returns false (vector unchanged) when it has no length.</summary>
    public bool Unitize()
    {
      double len = Length;
      if (!(len > 0.0) || double.IsInfinity(len)) return false;
      x /= len; y /= len; z /= len;
      return true;
    }

    /// <summary>Applies the upper 3x3 part of the matrix (a direction has no translation).</summary>
    public void Transform(Transform xform)
    {
      double nx = xform.M00 * x + xform.M01 * y + xform.M02 * z;
      double ny = xform.M10 * x + xform.M11 * y + xform.M12 * z;
      double nz = xform.M20 * x + xform.M21 * y + xform.M22 * z;
      x = nx; y = ny; z = nz;
    }

    public static Vector3d CrossProduct(Vector3d a, Vector3d b)
    {
      return new Vector3d(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
    }

    public static Vector3d operator -(Vector3d a, Vector3d b) { return new Vector3d(a.x - b.x, a.y - b.y, a.z - b.z); }
    public static Vector3d operator *(Vector3d v, double t) { return new Vector3d(v.x * t, v.y * t, v.z * t); }
    public static Vector3d operator *(double t, Vector3d v) { return new Vector3d(v.x * t, v.y * t, v.z * t); }
    public static double operator *(Vector3d a, Vector3d b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
    public static Vector3d operator /(Vector3d v, double t) { return new Vector3d(v.x / t, v.y / t, v.z / t); }
    public static bool operator ==(Vector3d a, Vector3d b) { return a.x == b.x && a.y == b.y && a.z == b.z; }
    public static bool operator !=(Vector3d a, Vector3d b) { return !(a == b); }

    public bool Equals(Vector3d other) { return this == other; }
    public override bool Equals(object obj) { return obj is Vector3d && this == (Vector3d)obj; }
    public override int GetHashCode() { return x.GetHashCode() ^ (y.GetHashCode() * 397) ^ (z.GetHashCode() * 7919); }
    public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "{0},{1},{2}", x, y, z); }
  }

  /// <summary>
  /// Unlike RhinoCommon's Vector3f, which also has a constructor taking x, y and z, this stub has
  /// only the default constructor, so a value is built through the X, Y and Z setters.
  /// </summary>
  [Serializable]
  public struct Vector3f : IEquatable<Vector3f>
  {
    private float x, y, z;

    public float X { get { return x; } set { x = value; } }
    public float Y { get { return y; } set { y = value; } }
    public float Z { get { return z; } set { z = value; } }

    public static bool operator ==(Vector3f a, Vector3f b) { return a.x == b.x && a.y == b.y && a.z == b.z; }
    public static bool operator !=(Vector3f a, Vector3f b) { return !(a == b); }

    public bool Equals(Vector3f other) { return this == other; }
    public override bool Equals(object obj) { return obj is Vector3f && this == (Vector3f)obj; }
    public override int GetHashCode() { return x.GetHashCode() ^ (y.GetHashCode() * 397) ^ (z.GetHashCode() * 7919); }
    public override string ToString() { return string.Format(CultureInfo.InvariantCulture, "{0},{1},{2}", x, y, z); }
  }
}

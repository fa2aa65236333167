// Stand-in for RhinoCommon (the CAD host's SDK): the 4x4 Transform struct, computed for real; not the real library.
// As in the host, `new Transform()` is the ZERO matrix; use Transform.Identity for the identity.
using System;
using System.Globalization;

namespace Rhino.Geometry
{
  [Serializable]
  public struct Transform : IEquatable<Transform>
  {
    public double M00, M01, M02, M03;
    public double M10, M11, M12, M13;
    public double M20, M21, M22, M23;
    public double M30, M31, M32, M33;

    /// <summary>Diagonal matrix with the given value on M00, M11, M22 and M33, zero elsewhere.</summary>
    public Transform(double diagonalValue) : this()
    {
      M00 = M11 = M22 = M33 = diagonalValue;
    }

    public static Transform Identity { get { return new Transform(1.0); } }
    public static Transform ZeroTransformation { get { return new Transform(); } }

    public double this[int row, int column]
    {
      get
      {
        switch (row * 4 + column)
        {
          case 0: return M00; case 1: return M01; case 2: return M02; case 3: return M03;
          case 4: return M10; case 5: return M11; case 6: return M12; case 7: return M13;
          case 8: return M20; case 9: return M21; case 10: return M22; case 11: return M23;
          case 12: return M30; case 13: return M31; case 14: return M32; case 15: return M33;
        }
        throw new IndexOutOfRangeException();
      }
      set
      {
        if (row < 0 || row > 3 || column < 0 || column > 3) throw new IndexOutOfRangeException();
        switch (row * 4 + column)
        {
          case 0: M00 = value; break; case 1: M01 = value; break; case 2: M02 = value; break; case 3: M03 = value; break;
          case 4: M10 = value; break; case 5: M11 = value; break; case 6: M12 = value; break; case 7: M13 = value; break;
          case 8: M20 = value; break; case 9: M21 = value; break; case 10: M22 = value; break; case 11: M23 = value; break;
          case 12: M30 = value; break; case 13: M31 = value; break; case 14: M32 = value; break; case 15: M33 = value; break;
        }
      }
    }

    public bool IsIdentity { get { return this == Identity; } }

    public bool IsValid
    {
      get
      {
        for (int r = 0; r < 4; r++)
          for (int c = 0; c < 4; c++)
            if (!RhinoMath.IsValidDouble(this[r, c])) return false;
        return true;
      }
    }

    /// <summary>Uniform scale by <paramref name="scaleFactor"/> about <paramref name="anchor"/>: p' = anchor + s (p - anchor).</summary>
    public static Transform Scale(Point3d anchor, double scaleFactor)
    {
      Transform t = Identity;
      t.M00 = t.M11 = t.M22 = scaleFactor;
      t.M03 = (1.0 - scaleFactor) * anchor.X;
      t.M13 = (1.0 - scaleFactor) * anchor.Y;
      t.M23 = (1.0 - scaleFactor) * anchor.Z;
      return t;
    }

    public static Transform Translation(Vector3d motion) { return Translation(motion.X, motion.Y, motion.Z); }

    public static Transform Translation(double dx, double dy, double dz)
    {
      Transform t = Identity;
      t.M03 = dx; t.M13 = dy; t.M23 = dz;
      return t;
    }

    /// <summary>Right-handed rotation by <paramref name="angleRadians"/> about the axis through <paramref name="rotationCenter"/> (Rodrigues' formula).</summary>
    public static Transform Rotation(double angleRadians, Vector3d rotationAxis, Point3d rotationCenter)
    {
      Vector3d a = rotationAxis;
      if (!a.Unitize()) return Identity;
      double c = Math.Cos(angleRadians), s = Math.Sin(angleRadians), k = 1.0 - c;
      double x = a.X, y = a.Y, z = a.Z;
      Transform t = Identity;
      t.M00 = c + x * x * k; t.M01 = x * y * k - z * s; t.M02 = x * z * k + y * s;
      t.M10 = y * x * k + z * s; t.M11 = c + y * y * k; t.M12 = y * z * k - x * s;
      t.M20 = z * x * k - y * s; t.M21 = z * y * k + x * s; t.M22 = c + z * z * k;
      // keep the center fixed: translation = center - R * center
      Point3d rc = rotationCenter;
      t.M03 = rc.X - (t.M00 * rc.X + t.M01 * rc.Y + t.M02 * rc.Z);
      t.M13 = rc.Y - (t.M10 * rc.X + t.M11 * rc.Y + t.M12 * rc.Z);
      t.M23 = rc.Z - (t.M20 * rc.X + t.M21 * rc.Y + t.M22 * rc.Z);
      return t;
    }

    public static Transform Multiply(Transform a, Transform b) { return a * b; }

    /// <summary>Matrix product: (a * b) applies b first, then a.</summary>
    public static Transform operator *(Transform a, Transform b)
    {
      Transform r = new Transform();
      for (int i = 0; i < 4; i++)
        for (int j = 0; j < 4; j++)
        {
          double s = 0.0;
          for (int k = 0; k < 4; k++) s += a[i, k] * b[k, j];
          r[i, j] = s;
        }
      return r;
    }

    public static Point3d operator *(Transform m, Point3d p) { p.Transform(m); return p; }
    public static Vector3d operator *(Transform m, Vector3d v) { v.Transform(m); return v; }

    /// <summary>The 16 entries; row by row (M00, M01, ...) when rowDominant, else column by column (M00, M10, ...).</summary>
    public float[] ToFloatArray(bool rowDominant)
    {
      float[] a = new float[16];
      for (int r = 0; r < 4; r++)
        for (int c = 0; c < 4; c++)
          a[rowDominant ? r * 4 + c : c * 4 + r] = (float)this[r, c];
      return a;
    }

    public static bool operator ==(Transform a, Transform b)
    {
      for (int r = 0; r < 4; r++)
        for (int c = 0; c < 4; c++)
          if (a[r, c] != b[r, c]) return false;
      return true;
    }
    public static bool operator !=(Transform a, Transform b) { return !(a == b); }

    public bool Equals(Transform other) { return this == other; }
    public override bool Equals(object obj) { return obj is Transform && this == (Transform)obj; }
    public override int GetHashCode()
    {
      int h = 17;
      for (int r = 0; r < 4; r++) for (int c = 0; c < 4; c++) h = h * 31 + this[r, c].GetHashCode();
      return h;
    }
    public override string ToString()
    {
      return string.Format(CultureInfo.InvariantCulture, "R0=({0},{1},{2},{3}), R1=({4},{5},{6},{7}), R2=({8},{9},{10},{11}), R3=({12},{13},{14},{15})",
        M00, M01, M02, M03, M10, M11, M12, M13, M20, M21, M22, M23, M30, M31, M32, M33);
    }
  }
}

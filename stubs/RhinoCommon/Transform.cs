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

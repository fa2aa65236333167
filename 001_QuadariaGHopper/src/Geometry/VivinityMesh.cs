using System;
using System.Collections.Generic;
using Quadaria.Elements;
using Quadaria.Geometry;
using Quadaria.Models;

namespace Quadaria.GHopper.Geometry
{
  /// <summary>
  /// The shell meshes of a model, for turning a point near a shell into a line through the shell.
  /// The stream- and iso-line components accept sources as lines that cross a shell or as points
  /// close to one; the kernel traces from where a line crosses the shell mesh, so a point source
  /// becomes a short segment along the normal of the nearest shell face, through the point of the
  /// shell closest to the given point.
  /// </summary>
  public class VivinityMesh
  {
    public VivinityMesh(Model model)
    {
      if (model == null)
        throw new ArgumentNullException(nameof(model));
      if (model.elems != null)
        foreach (ModelElement elem in model.elems)
        {
          ModelShell shell = elem as ModelShell;
          if (shell == null || shell.mesh == null)
            continue;
          AddMesh(shell.mesh);
        }
      // The kernel traces on the displaced mesh; a line long enough to reach it across the
      // largest nodal displacement still crosses the shell when the model has deformed.
      if (model.nodes != null)
        foreach (var node in model.nodes)
        {
          double d = Distance(node.pos, node.pos_disp);
          if (d > max_disp_)
            max_disp_ = d;
        }
    }

    /// <summary>Number of triangles (a quadrilateral face counts as two).</summary>
    public int TriangleCount
    {
      get { return triangles_.Count; }
    }

    /// <summary>
    /// The segment along the normal of the shell face nearest to <paramref name="point"/>,
    /// centred on the closest point of that face. It reaches from one side of the shell to the
    /// other: its half length is the larger of the point's distance to the shell and half the
    /// longest edge of that face, with some margin, plus the largest nodal displacement.
    /// False (and a zero line) if the model has no shell faces of non-zero area.
    /// </summary>
    public bool IntersectionLine(Point3 point, out Line3 line)
    {
      line = new Line3(point, point);
      double[] p = { point.X, point.Y, point.Z };

      Triangle nearest = null;
      double[] closest = null;
      double best = double.PositiveInfinity;
      foreach (Triangle t in triangles_)
      {
        double[] c = t.ClosestPoint(p);
        double d2 = Dist2(c, p);
        if (d2 < best)
        {
          best = d2;
          nearest = t;
          closest = c;
        }
      }
      if (nearest == null)
        return false;

      double half = 1.1 * Math.Max(Math.Sqrt(best), 0.5 * nearest.LongestEdge) + max_disp_;
      double[] n = nearest.Normal;
      line = new Line3(
        new Point3(closest[0] - half * n[0], closest[1] - half * n[1], closest[2] - half * n[2]),
        new Point3(closest[0] + half * n[0], closest[1] + half * n[1], closest[2] + half * n[2]));
      return true;
    }

    void AddMesh(IMesh mesh)
    {
      List<Point3> v = mesh.Vertices;
      foreach (Face3 f in mesh.Faces)
      {
        AddTriangle(v, f.A, f.B, f.C);
        // A quadrilateral face (D differs from C) is split along its diagonal A-C.
        if (f.D != f.C)
          AddTriangle(v, f.A, f.C, f.D);
      }
    }

    void AddTriangle(List<Point3> v, int a, int b, int c)
    {
      if (a < 0 || b < 0 || c < 0 || a >= v.Count || b >= v.Count || c >= v.Count)
        return;
      Triangle t = Triangle.Create(ToArray(v[a]), ToArray(v[b]), ToArray(v[c]));
      if (t != null)
        triangles_.Add(t);
    }

    static double[] ToArray(Point3 p)
    {
      return new[] { p.X, p.Y, p.Z };
    }

    static double Distance(Point3 a, Point3 b)
    {
      double dx = a.X - b.X, dy = a.Y - b.Y, dz = a.Z - b.Z;
      return Math.Sqrt(dx * dx + dy * dy + dz * dz);
    }

    static double Dist2(double[] a, double[] b)
    {
      double dx = a[0] - b[0], dy = a[1] - b[1], dz = a[2] - b[2];
      return dx * dx + dy * dy + dz * dz;
    }

    /// <summary>A mesh triangle with its unit normal.</summary>
    sealed class Triangle
    {
      public double[] A, B, C, Normal;
      public double LongestEdge;

      public static Triangle Create(double[] a, double[] b, double[] c)
      {
        double[] ab = Sub(b, a), ac = Sub(c, a);
        double[] n = Cross(ab, ac);
        double len = Math.Sqrt(Dot(n, n));
        double longest = Math.Sqrt(Math.Max(Dot(ab, ab), Math.Max(Dot(ac, ac), Dist2(b, c))));
        if (!(len > 1e-12 * longest * longest) || longest == 0)
          return null;
        return new Triangle
        {
          A = a, B = b, C = c,
          Normal = new[] { n[0] / len, n[1] / len, n[2] / len },
          LongestEdge = longest
        };
      }

      /// <summary>Closest point of the triangle to p (Ericson, Real-Time Collision Detection 5.1.5).</summary>
      public double[] ClosestPoint(double[] p)
      {
        double[] ab = Sub(B, A), ac = Sub(C, A), ap = Sub(p, A);
        double d1 = Dot(ab, ap), d2 = Dot(ac, ap);
        if (d1 <= 0 && d2 <= 0)
          return A;

        double[] bp = Sub(p, B);
        double d3 = Dot(ab, bp), d4 = Dot(ac, bp);
        if (d3 >= 0 && d4 <= d3)
          return B;

        double vc = d1 * d4 - d3 * d2;
        if (vc <= 0 && d1 >= 0 && d3 <= 0)
          return Add(A, ab, d1 / (d1 - d3));

        double[] cp = Sub(p, C);
        double d5 = Dot(ab, cp), d6 = Dot(ac, cp);
        if (d6 >= 0 && d5 <= d6)
          return C;

        double vb = d5 * d2 - d1 * d6;
        if (vb <= 0 && d2 >= 0 && d6 <= 0)
          return Add(A, ac, d2 / (d2 - d6));

        double va = d3 * d6 - d5 * d4;
        if (va <= 0 && (d4 - d3) >= 0 && (d5 - d6) >= 0)
          return Add(B, Sub(C, B), (d4 - d3) / ((d4 - d3) + (d5 - d6)));

        double denom = 1.0 / (va + vb + vc);
        double v = vb * denom, w = vc * denom;
        return new[]
        {
          A[0] + ab[0] * v + ac[0] * w,
          A[1] + ab[1] * v + ac[1] * w,
          A[2] + ab[2] * v + ac[2] * w
        };
      }

      static double[] Sub(double[] a, double[] b)
      {
        return new[] { a[0] - b[0], a[1] - b[1], a[2] - b[2] };
      }

      static double[] Add(double[] a, double[] d, double s)
      {
        return new[] { a[0] + s * d[0], a[1] + s * d[1], a[2] + s * d[2] };
      }

      static double Dot(double[] a, double[] b)
      {
        return a[0] * b[0] + a[1] * b[1] + a[2] * b[2];
      }

      static double[] Cross(double[] a, double[] b)
      {
        return new[] { a[1] * b[2] - a[2] * b[1], a[2] * b[0] - a[0] * b[2], a[0] * b[1] - a[1] * b[0] };
      }
    }

    readonly List<Triangle> triangles_ = new List<Triangle>();
    readonly double max_disp_;
  }
}

// Stand-in for RhinoCommon (the CAD host's SDK): Brep as a faceted (triangulated) solid, with the two Brep
// queries the plug-in calls (point-inside test, curve/brep intersection) computed for real. There is no NURBS
// kernel: a Brep is made from a closed mesh, and its faces are planar triangles. Not the real library.
using System;
using System.Collections.Generic;

namespace Rhino.Geometry
{
  public class Brep : GeometryBase
  {
    // each entry is one planar triangle of the boundary
    internal readonly List<Point3d[]> triangles = new List<Point3d[]>();

    public Brep() { }

    /// <summary>A Brep whose faces are the mesh faces (quads are split along A-C).</summary>
    public static Brep CreateFromMesh(Mesh mesh, bool trimmedTriangles)
    {
      if (mesh == null || mesh.Faces.Count == 0) return null;
      Brep b = new Brep();
      foreach (MeshFace f in mesh.Faces)
      {
        Point3d a = mesh.Vertices[f.A], bb = mesh.Vertices[f.B], c = mesh.Vertices[f.C], d = mesh.Vertices[f.D];
        b.triangles.Add(new[] { a, bb, c });
        if (f.IsQuad) b.triangles.Add(new[] { a, c, d });
      }
      return b;
    }

    /// <summary>True when the boundary is closed: every edge (by end-point position) is shared by exactly two triangles.</summary>
    public bool IsSolid
    {
      get
      {
        if (triangles.Count < 4) return false;
        Dictionary<Tuple<Point3d, Point3d>, int> edges = new Dictionary<Tuple<Point3d, Point3d>, int>();
        foreach (Point3d[] t in triangles)
          for (int k = 0; k < 3; k++)
          {
            Point3d p = t[k], q = t[(k + 1) % 3];
            bool swap = p.X > q.X || (p.X == q.X && (p.Y > q.Y || (p.Y == q.Y && p.Z > q.Z)));
            var key = swap ? Tuple.Create(q, p) : Tuple.Create(p, q);
            int n;
            edges.TryGetValue(key, out n);
            edges[key] = n + 1;
          }
        foreach (int n in edges.Values) if (n != 2) return false;
        return true;
      }
    }

    public override bool IsValid { get { return triangles.Count > 0; } }

    public override GeometryBase Duplicate()
    {
      Brep b = new Brep();
      foreach (Point3d[] t in triangles) b.triangles.Add((Point3d[])t.Clone());
      return b;
    }

    public override bool Transform(Transform xform)
    {
      foreach (Point3d[] t in triangles)
        for (int k = 0; k < 3; k++) t[k].Transform(xform);
      return true;
    }

    public override BoundingBox GetBoundingBox(bool accurate)
    {
      BoundingBox b = BoundingBox.Empty;
      foreach (Point3d[] t in triangles) foreach (Point3d p in t) b.Union(p);
      return b;
    }

    /// <summary>Whether <paramref name="point"/> lies inside this closed solid. Points within
    /// <paramref name="tolerance"/> of the boundary count as inside unless <paramref name="strictlyIn"/>.
    /// A Brep that is not closed has no inside: false.</summary>
    public bool IsPointInside(Point3d point, double tolerance, bool strictlyIn)
    {
      if (!IsSolid) return false;
      double tol = Math.Max(tolerance, 0.0);
      foreach (Point3d[] t in triangles)
        if (GeoUtil.ClosestPointOnTriangle(point, t[0], t[1], t[2]).DistanceTo(point) <= tol)
          return !strictlyIn;
      // parity of ray crossings, voted over three skew directions (a ray through an edge is then outvoted)
      Vector3d[] dirs =
      {
        new Vector3d(0.5773, 0.5571, 0.5970), new Vector3d(-0.6841, 0.2315, 0.6918), new Vector3d(0.1327, -0.8829, 0.4504),
      };
      int votes = 0;
      foreach (Vector3d d in dirs)
      {
        int crossings = 0;
        foreach (Point3d[] t in triangles)
        {
          double s;
          if (GeoUtil.RayHitsTriangle(point, d, t[0], t[1], t[2], out s) && s > 0.0) crossings++;
        }
        if ((crossings & 1) == 1) votes++;
      }
      return votes >= 2;
    }
  }

  /// <summary>Small closed-form helpers shared by the intersection code.</summary>
  internal static class GeoUtil
  {
    internal static Point3d ClosestPointOnSegment(Point3d p, Point3d a, Point3d b)
    {
      return new Line(a, b).ClosestPoint(p, true);
    }

    /// <summary>Closest point of the (filled) triangle abc to p.</summary>
    internal static Point3d ClosestPointOnTriangle(Point3d p, Point3d a, Point3d b, Point3d c)
    {
      Vector3d n = Vector3d.CrossProduct(b - a, c - a);
      if (n.Unitize())
      {
        Point3d q = p - ((p - a) * n) * n;
        if (Vector3d.CrossProduct(b - a, q - a) * n >= 0 && Vector3d.CrossProduct(c - b, q - b) * n >= 0
            && Vector3d.CrossProduct(a - c, q - c) * n >= 0)
          return q;
      }
      Point3d best = ClosestPointOnSegment(p, a, b);
      Point3d p2 = ClosestPointOnSegment(p, b, c);
      if (p2.DistanceTo(p) < best.DistanceTo(p)) best = p2;
      Point3d p3 = ClosestPointOnSegment(p, c, a);
      if (p3.DistanceTo(p) < best.DistanceTo(p)) best = p3;
      return best;
    }

    /// <summary>Ray origin + s*dir against triangle abc (Moller-Trumbore); s is the ray parameter of the hit.</summary>
    internal static bool RayHitsTriangle(Point3d origin, Vector3d dir, Point3d a, Point3d b, Point3d c, out double s)
    {
      s = 0.0;
      Vector3d e1 = b - a, e2 = c - a;
      Vector3d h = Vector3d.CrossProduct(dir, e2);
      double det = e1 * h;
      double scale = e1.Length * e2.Length * dir.Length;
      if (Math.Abs(det) <= 1e-14 * scale) return false; // ray parallel to the triangle
      double inv = 1.0 / det;
      Vector3d sv = origin - a;
      double u = (sv * h) * inv;
      if (u < 0.0 || u > 1.0) return false;
      Vector3d q = Vector3d.CrossProduct(sv, e1);
      double v = (dir * q) * inv;
      if (v < 0.0 || u + v > 1.0) return false;
      s = (e2 * q) * inv;
      return true;
    }
  }
}

namespace Rhino.Geometry.Intersect
{
  public static class Intersection
  {
    /// <summary>Intersects a (straight-segment) curve with the faces of a Brep. Parts of the curve lying in a face
    /// (within <paramref name="tolerance"/>) come back as overlap curves; crossings and touches as points.</summary>
    public static bool CurveBrep(Curve curve, Brep brep, double tolerance, out Curve[] overlapCurves, out Point3d[] intersectionPoints)
    {
      overlapCurves = new Curve[0];
      intersectionPoints = new Point3d[0];
      if (curve == null || brep == null) return false;
      double tol = Math.Max(tolerance, 1e-12);

      List<Curve> overlaps = new List<Curve>();
      List<Point3d> points = new List<Point3d>();
      foreach (Line seg in curve.GetSegmentsInternal())
      {
        Point3d A = seg.From, B = seg.To;
        Vector3d AB = B - A;
        List<double[]> intervals = new List<double[]>();
        List<double> hits = new List<double>();
        foreach (Point3d[] t in brep.triangles)
        {
          Vector3d n = Vector3d.CrossProduct(t[1] - t[0], t[2] - t[0]);
          if (!n.Unitize()) continue;
          double d0 = (A - t[0]) * n, d1 = (B - t[0]) * n;
          if (Math.Abs(d0) <= tol && Math.Abs(d1) <= tol)
          {
            double t0, t1;
            if (ClipToTriangle(A, AB, t, n, tol, out t0, out t1)) intervals.Add(new[] { t0, t1 });
            continue;
          }
          if ((d0 > tol && d1 > tol) || (d0 < -tol && d1 < -tol)) continue;
          double s;
          if (Math.Abs(d0) <= tol) s = 0.0;
          else if (Math.Abs(d1) <= tol) s = 1.0;
          else s = d0 / (d0 - d1);
          Point3d p = A + s * AB;
          if (GeoUtil.ClosestPointOnTriangle(p, t[0], t[1], t[2]).DistanceTo(p) <= tol) hits.Add(s);
        }

        // merge overlapping parameter intervals into overlap curves
        double len = AB.Length;
        double ptol = len > 0 ? tol / len : 0.0;
        intervals.Sort((x, y) => x[0].CompareTo(y[0]));
        List<double[]> merged = new List<double[]>();
        foreach (double[] iv in intervals)
        {
          if (merged.Count > 0 && iv[0] <= merged[merged.Count - 1][1] + ptol)
            merged[merged.Count - 1][1] = Math.Max(merged[merged.Count - 1][1], iv[1]);
          else merged.Add(new[] { iv[0], iv[1] });
        }
        foreach (double[] iv in merged)
        {
          if ((iv[1] - iv[0]) * len > tol) overlaps.Add(new LineCurve(A + iv[0] * AB, A + iv[1] * AB));
          else hits.Add(0.5 * (iv[0] + iv[1]));
        }

        foreach (double s in hits)
        {
          bool inOverlap = false;
          foreach (double[] iv in merged)
            if ((iv[1] - iv[0]) * len > tol && s >= iv[0] - ptol && s <= iv[1] + ptol) { inOverlap = true; break; }
          if (inOverlap) continue;
          Point3d p = A + s * AB;
          bool dup = false;
          foreach (Point3d q in points) if (q.DistanceTo(p) <= tol) { dup = true; break; }
          if (!dup) points.Add(p);
        }
      }
      overlapCurves = overlaps.ToArray();
      intersectionPoints = points.ToArray();
      return true;
    }

    /// <summary>Clips A + s*AB, s in [0,1], to the triangle (all in one plane with unit normal n); false if nothing is left.</summary>
    private static bool ClipToTriangle(Point3d A, Vector3d AB, Point3d[] t, Vector3d n, double tol, out double s0, out double s1)
    {
      s0 = 0.0; s1 = 1.0;
      for (int k = 0; k < 3; k++)
      {
        Point3d p = t[k], q = t[(k + 1) % 3];
        Vector3d m = Vector3d.CrossProduct(n, q - p); // points into the triangle
        double ml = m.Length;
        if (ml == 0.0) return false;
        m = m / ml;
        double f0 = (A - p) * m + tol; // inside when f0 + s*df >= 0
        double df = AB * m;
        if (Math.Abs(df) < 1e-300)
        {
          if (f0 < 0.0) return false;
          continue;
        }
        double s = -f0 / df;
        if (df > 0) s0 = Math.Max(s0, s); else s1 = Math.Min(s1, s);
        if (s0 > s1) return false;
      }
      return true;
    }
  }
}

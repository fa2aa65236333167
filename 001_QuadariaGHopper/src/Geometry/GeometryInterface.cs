/*
 * Converts between Rhino geometry types and the model's own vectors, points, transforms, boxes,
 * lines, planes and polylines, and filters model elements against a set of breps. Each Convert
 * copies coordinates component by component, and compound types are converted through their member
 * points and vectors. InsideBrep keeps a brep list and a model, and looks up node positions in the
 * model's node array by index. It converts those positions to Rhino points and tests them for
 * containment, or, for general elements, also tests the segment between the first two nodes for
 * intersection. An empty brep list makes every element count as inside.
 */
using System;
using System.Collections.Generic;

using Quadaria.Geometry;
using Rhino.Geometry;

using Mesh = Rhino.Geometry.Mesh;
using Point3 = Quadaria.Geometry.Point3;
using Vector3 = Quadaria.Geometry.Vector3;
using Line = Rhino.Geometry.Line;
using Plane = Rhino.Geometry.Plane;
using BoundingBox = Rhino.Geometry.BoundingBox;

namespace Quadaria.GHopper.Geometry
{
  public static class GeometryExtensions
  {
    public static Quadaria.Geometry.Vector3 Convert(this Rhino.Geometry.Vector3d vec)
    {
      return new Quadaria.Geometry.Vector3(vec.X, vec.Y, vec.Z);
    }

    public static Quadaria.Geometry.Vector3 Convert(this Rhino.Geometry.Vector3f vec)
    {
      return new Quadaria.Geometry.Vector3(vec.X, vec.Y, vec.Z);
    }

    public static Rhino.Geometry.Vector3d Convert(this Vector3 v)
    {
      return new Rhino.Geometry.Vector3d(v.X, v.Y, v.Z);
    }

    public static Quadaria.Geometry.Point3 Convert(this Rhino.Geometry.Point3d poi)
    {
      return new Quadaria.Geometry.Point3(poi.X, poi.Y, poi.Z);
    }

    public static Quadaria.Geometry.Point3 Convert(this Point3f poi)
    {
      return new Quadaria.Geometry.Point3(poi.X, poi.Y, poi.Z);
    }

    public static Rhino.Geometry.Point3d Convert(this Point3 v)
    {
      return new Rhino.Geometry.Point3d(v.X, v.Y, v.Z);
    }

    /// <summary>
    /// Builds the whole list at call time, so the source is enumerated once and not lazily.
    /// </summary>
    public static IEnumerable<Rhino.Geometry.Point3d> Convert(this IEnumerable<Point3> v)
    {
      var ret = new List<Rhino.Geometry.Point3d>();
      foreach (var point in v)
      {
        ret.Add(point.Convert());
      }
      return ret;
    }

    public static Quadaria.Geometry.Transform3 Convert(this Rhino.Geometry.Transform xform)
    {
      // The true argument makes Rhino emit the 16 matrix entries in row-major order, as
      // single-precision floats.
      return new Quadaria.Geometry.Transform3(xform.ToFloatArray(true));
    }

    public static Quadaria.Geometry.BoundingBox3 Convert(this Rhino.Geometry.BoundingBox box)
    {
      return new Quadaria.Geometry.BoundingBox3(box.Min.Convert(), box.Max.Convert());
    }

    public static Rhino.Geometry.BoundingBox Convert(this Quadaria.Geometry.BoundingBox3 box)
    {
      return new Rhino.Geometry.BoundingBox(box.Min.Convert(), box.Max.Convert());
    }

    public static Rhino.Geometry.Line Convert(this Quadaria.Geometry.Line3 line)
    {
      return new Rhino.Geometry.Line(line.PointAtStart.Convert(), line.PointAtEnd.Convert());
    }

    public static Quadaria.Geometry.Line3 Convert(this Rhino.Geometry.Line line)
    {
      return new Quadaria.Geometry.Line3(line.From.Convert(), line.To.Convert());
    }

    public static Quadaria.Geometry.Plane3 Convert(this Rhino.Geometry.Plane plane)
    {
      // Only the origin and the X and Y axes are passed, so each side rebuilds its Z axis from
      // them.
      return new Quadaria.Geometry.Plane3(plane.Origin.Convert(), plane.XAxis.Convert(), plane.YAxis.Convert());
    }

    public static Rhino.Geometry.Plane Convert(this Quadaria.Geometry.Plane3 p)
    {
      return new Rhino.Geometry.Plane(p.Origin.Convert(), p.XAxis.Convert(), p.YAxis.Convert());
    }

    public static Rhino.Geometry.PolylineCurve Convert(this Quadaria.Geometry.PolyLine3 p)
    {
      List<Rhino.Geometry.Point3d> pts = new List<Point3d>();
      // Points keep their order, so a closed polyline whose last point repeats the first stays
      // closed in Rhino.
      foreach (Point3 pt in p.Points) pts.Add(pt.Convert());
      return new Rhino.Geometry.PolylineCurve(pts);
    }
  }


  /// <summary>
  /// Helper class for the checking whether an element is within a brep.
  /// </summary>
  [System.Serializable]
  public class InsideBrep : IInsideBrep
  {
    /// <summary>
    /// Breps tested against; an empty list disables filtering in every IsInside overload.
    /// </summary>
    private IReadOnlyList<Brep> breps_;
    /// <summary>
    /// Supplies node positions, looked up by the indices that elements carry.
    /// </summary>
    private Quadaria.Models.Model model_;

    public InsideBrep(IReadOnlyList<Brep> breps, Quadaria.Models.Model model)
    {
      breps_ = breps;
      model_ = model;
    }

    /// <summary>
    /// Checks whether any of the nodes with the given indices lies inside one of the breps.
    /// </summary>
    public bool IsInside(IReadOnlyList<int> node_inds)
    {
      // With no breps there is nothing to filter against, so every query passes.
      if (breps_.Count == 0) return true;
      // One node inside any brep is enough; tolerance 1e-8 with strictlyIn false means points on
      // the surface also count as inside.
      foreach (var brep in breps_)
      {
        foreach (var ni in node_inds)
        {
          if (brep.IsPointInside(model_.nodes[ni].pos.Convert(), 0.00000001, false))
          {
            return true;
          }
        }
      }
      return false;
    }

    /// <summary>
    /// Checks whether the element lies inside one of the breps or intersects it.
    /// </summary>
    public bool IsInside(Quadaria.Elements.ModelElement elem)
    {
      if (breps_.Count == 0) return true;
      // Nodes are tested first; the segment check that follows catches elements that pass through
      // a brep while both end nodes lie outside.
      if (IsInside(elem.node_inds)) return true;
      
      // Only the first two node indices are used, so the element must have at least two nodes.
      var crv = new LineCurve(model_.nodes[elem.node_inds[0]].pos.Convert(), model_.nodes[elem.node_inds[1]].pos.Convert());
      foreach (var brep in breps_)
      {
        Curve[] ints;
        Point3d[] pts;
        Rhino.Geometry.Intersect.Intersection.CurveBrep(crv, brep, 0.00000001,
          out ints, out pts);
        // Only intersection points decide the result; the overlap curves returned in ints are not
        // checked.
        if (pts.Length > 0) return true;
      }

      return false;
    }
    
    /// <summary>
    /// Straight-line elements get only the node test, without the segment intersection used for
    /// general elements.
    /// </summary>
    public bool IsInside(Quadaria.Elements.ModelElementStraightLine elem)
    {
      if (breps_.Count == 0) return true;
      return IsInside(elem.node_inds);
    }
  }
}

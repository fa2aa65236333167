/*
 * Turns lines into beams by snapping each line end onto a point set held in a spatial tree. The
 * given nodes are inserted into the tree, and so are the line ends when new_nodes is set and
 * limit_dist is not negative. tree.order reduces these to the output points, and each line then
 * looks up its two ends in the tree. A line is dropped if both ends land on the same point, or,
 * with remove_dup, if it repeats an earlier end pair; both cases are counted in info.
 */
using System.Collections.Generic;
using Quadaria.Geometry;
using Quadaria.Utilities;

namespace Quadaria.Elements.Deprecated
{
  public class LineToBeam_1_Deprecated
  {
    public static void solve(
      List<Point3> in_nodes,
      List<Line3> in_curves,
      bool new_nodes,
      bool remove_dup,
      double limit_dist,
      List<string> in_ids,
      out List<Point3> out_points,
      out List<BuilderBeam> out_beams,
      out string info)
    {
      // destillate geometry
      int numRemDup = 0;
      int numRemSmall = 0;
      out_beams = new List<BuilderBeam>();
      info = "";
      // Capacity covers every node plus both ends of every curve, the most that can be inserted
      // below.
      priletix.NKDTree tree = new priletix.NKDTree(in_nodes.Count + in_curves.Count * 2);
      Dictionary<int[], int> endPointsToBeam = new Dictionary<int[], int>(in_curves.Count, new IntArr2EqualityComparer());
      for (int i = 0; i < in_nodes.Count; i++)
      {
        Point3 p = in_nodes[i];
        tree.insert(p.X, p.Y, p.Z);
      }
      if (new_nodes && limit_dist >= 0)
      {
        for (int i = 0; i < in_curves.Count; i++)
        {
          Point3 p = in_curves[i].PointAtStart;
          tree.insert(p.X, p.Y, p.Z);
          p = in_curves[i].PointAtEnd;
          tree.insert(p.X, p.Y, p.Z);
        }
      }
      // order receives limit_dist and the number of given nodes; the indices it returns pick the
      // tree points copied into out_points, which the indices from snapIndex later address.
      priletix.VectInt new_point_inds = tree.order(limit_dist, in_nodes.Count);
      out_points = new List<Point3>(new_point_inds.Count);
      foreach (int ind in new_point_inds)
      {
        // is forth and back but recreating points exactly is necessary for order to work
        out_points.Add(new Point3(tree.point(ind)));
      }

      for (int c = 0; c < in_curves.Count; c++)
      {
        int[] ends = new int[2];

        Point3[] p = new Point3[2];
        p[0] = in_curves[c].PointAtStart;
        p[1] = in_curves[c].PointAtEnd;

        for (int i = 0; i < 2; i++)
        {
          // isNear yields -1 when no tree point lies within limit_dist; a non-negative limit then
          // skips the line, while a negative limit appends the raw end as a new output point.
          ends[i] = tree.isNear(p[i].X, p[i].Y, p[i].Z, limit_dist);
          if (ends[i] == -1)
          {
            if (limit_dist >= 0) continue;
            ends[i] = out_points.Count;
            out_points.Add(p[i]);
          }
          else
          {
            ends[i] = tree.snapIndex(ends[i]);
          }
        }

        // skip lines with an end that has no node
        if (ends[0] == -1 || ends[1] == -1) continue;

        // check if too short
        if (ends[0] == ends[1])
        {
          // Both ends snapped to one point, so the beam would have zero length.
          numRemSmall++;
          continue;
        }

        // check for duplicates
        if (remove_dup)
        {
          // The smaller index goes first, so a line from point 5 to point 2 gives the key {2,5},
          // the same as a line from 2 to 5, and counts as a duplicate.
          var iarr = new int[] { System.Math.Min(ends[0], ends[1]), System.Math.Max(ends[0], ends[1]) };
          if (endPointsToBeam.ContainsKey(iarr))
          {
            numRemDup++;
            continue;
          }
          else
          {
            endPointsToBeam[iarr] = out_beams.Count;
          }
        }

        // add finally to lists
        BuilderBeam new_beam = new BuilderBeam(out_points[ends[0]], out_points[ends[1]]);
        // Ids are matched by curve position; curves past the end of in_ids keep the beam's default
        // id.
        if (c < in_ids.Count) new_beam.id = in_ids[c];
        out_beams.Add(new_beam);
      }

      info += "Number of duplicate beams removed: " + numRemDup + "\n"
        + "Number of beams removed with length < LDist: " + numRemSmall;
    }
  }
}

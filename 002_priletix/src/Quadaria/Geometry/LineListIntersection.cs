using System;
using System.Collections.Generic;

namespace Quadaria.Geometry
{
  /// <summary>
  /// Helper class: PrioPoint is used in the process
  /// of finding the intersections of a list of 3D lines.
  /// PrioPoint represents the start and the end points of
  /// a 3D line (id= line index).  
  /// Class PrioPoint implements std::cmp of C++.
  /// </summary>
  class PrioPoint : IComparable<PrioPoint>
  {
    public static double EPS = 1e-6;
    public Point3 vertex;
    public int line_index;

    public PrioPoint(Point3 vtx, int line_index)
    {
      this.vertex = vtx;
      this.line_index = line_index;
    }

    /// <summary>
    /// X values within EPS count as equal, and then Y decides. Z is never compared. E.g. (1.0, 5)
    /// and (1.0000005, 2) differ by 5e-7 in X, so the second sorts first.
    /// </summary>
    public int CompareTo(PrioPoint pt)
    {
      double dif = vertex.X - pt.vertex.X;

      if (Math.Abs(dif) < EPS)
      {
        if (vertex.Y < pt.vertex.Y)
          return -1;
        else
          if (vertex.Y > pt.vertex.Y)
          return 1;
      }
      else
      {
        if (vertex.X < pt.vertex.X)
          return -1;
        else
          if (vertex.X > pt.vertex.X)
          return 1;
      }

      return 0;
    }
  }// end of class PrioPoint

  public static class Line3Line3Intersection
  {
    /// <summary>
    /// Find intersections within a set of 3D lines.
    /// </summary>
    /// <param name="lines">3D line list</param>
    /// <param name="ldist">3D line distance criteria
    /// of approximity/nearness in units of length.
    /// Minimum distance of two skew lines: Given by
    /// the 3D line distance ldist.</param>
    /// <returns>
    /// A list of points of intersection of 3D line.
    /// First result item: List, one for ever 3D line of
    /// the given 3D line list, of not yet merged lists
    /// of 3D line segments.
    /// Second result item: List of 3D points of intersection,
    /// two for each of the intersections of the 3D lines in
    /// the first result item, one each per intersection fragment 
    /// of the involved lines. They share the same index in their
    /// lists (line_segments_list, intersections).
    /// </returns>
    public static Tuple<List<List<Line3>>, List<Point3>> solve(List<Line3> lines, double ldist)
    {
      // epx serves both as the X shift below and as the squared-distance limit for shared
      // endpoints, i.e. a distance of 1e-3.
      double epx2 = 1.0e-6, epx = epx2;
      
      // calculated intersections
      List<Point3> isecs = new List<Point3>();
      // fragmented lines
      List<List<double>> ratios = new List<List<double>>();

      // A negative ldist acts as its magnitude.
      ldist = Math.Abs(ldist);

      // ordering vertices along x-axis
      List<PrioPoint> prio_list = new List<PrioPoint>(lines.Count * 2);

      // available nodes to consider
      Dictionary<int, int> nodes = new Dictionary<int, int>(prio_list.Count);

      for (int i = 0; i < lines.Count; i++)
      {
        Point3 start = lines[i].PointAtStart;
        Point3 end = lines[i].PointAtEnd;

        // smooth out the bugs when points lay along x-axis within 
        // arithmetic precision 
        double dif = start.X - end.X;
        // Moves the two ends apart along X, so every line's ends differ in X by more than EPS and
        // never compare equal in the sort. Each line therefore has a distinct opening and closing
        // point.
        if (dif < 0)
        {
          start.X -= epx;
          end.X += epx;
        }
        else
        {
          start.X += epx;
          end.X -= epx;
        }

        prio_list.Add(new PrioPoint(start, i));
        prio_list.Add(new PrioPoint(end, i));

        ratios.Add(new List<double>(10));
      }

      prio_list.Sort();

      // Sweep along X: a line's first point opens it and tests it against every line currently
      // open, and its second point closes it. Only lines with overlapping X ranges are ever
      // tested.
      foreach (PrioPoint pt in prio_list)
      {
        int pt_i = pt.line_index;

        // if node is available, remove it from queue, else add it and go on
        if (nodes.ContainsKey(pt_i))
        {
          nodes.Remove(pt_i);
        }
        else
        {
          // new node which is not after an other node (that would
          // ever happen if already examined)
          int ctnodes = nodes.Count;
          int[] nentries = new int[ctnodes];
          nodes.Values.CopyTo(nentries, 0);
          Line3 l1 = lines[pt_i];
          double l1_len = l1.Length;
          // A line shorter than ldist is never opened, so it takes part in no test and is returned
          // uncut.
          if (l1_len < ldist) continue;
          Point3 pt_a = l1.PointAtStart;
          Point3 pt_b = l1.PointAtEnd;
          Vector3 p1p0 = pt_b - pt_a;
          for (int i = 0; i < ctnodes; i++)
          {
            int l0_i = nentries[i];
            Line3 l0 = lines[l0_i];
            double l0_len = l0.Length; 
            if (l0_len < ldist) continue;

            Point3 pt_c = l0.PointAtStart;
            Point3 pt_d = l0.PointAtEnd;
            Vector3 p3p2 = pt_d - pt_c, p1p3 = pt_a - pt_c;
            double p1p3p3p2 = p1p3 * p3p2;
            double p3p2p1p0 = p3p2 * p1p0;
            double p1p3p1p0 = p1p3 * p1p0;
            double p3p2p3p2 = p3p2 * p3p2;
            double p1p0p1p0 = p1p0 * p1p0;

            // according to wikipedia article about 3D line intersection
            if (Math.Abs(p1p0p1p0 * p3p2p3p2 - p3p2p1p0 * p3p2p1p0) < epx2)
            {
              // co-planar case
              double mu_b1 = 0, mu_b2 = 0, dist_sq = 0;

              // point a is the closest
              dist_sq = (pt_a.X - pt_c.X) * (pt_a.X - pt_c.X) + (pt_a.Y - pt_c.Y) * (pt_a.Y - pt_c.Y) + (pt_a.Z - pt_c.Z) * (pt_a.Z - pt_c.Z);
              if (dist_sq < epx)
              {
                mu_b1 = 0;
                mu_b2 = 0;
              }
              else
              {
                // point b is the closest
                dist_sq = (pt_a.X - pt_d.X) * (pt_a.X - pt_d.X) + (pt_a.Y - pt_d.Y) * (pt_a.Y - pt_d.Y) + (pt_a.Z - pt_d.Z) * (pt_a.Z - pt_d.Z);
                if (dist_sq < epx)
                {
                  mu_b1 = 0;
                  mu_b2 = 1;
                }
                else
                {
                  // point c is the closest
                  dist_sq = (pt_b.X - pt_c.X) * (pt_b.X - pt_c.X) + (pt_b.Y - pt_c.Y) * (pt_b.Y - pt_c.Y) + (pt_b.Z - pt_c.Z) * (pt_b.Z - pt_c.Z);
                  if (dist_sq < epx)
                  {
                    mu_b1 = 1;
                    mu_b2 = 0;
                  }
                  else
                  {
                    // point d is closest
                    dist_sq = (pt_b.X - pt_d.X) * (pt_b.X - pt_d.X) + (pt_b.Y - pt_d.Y) * (pt_b.Y - pt_d.Y) + (pt_b.Z - pt_d.Z) * (pt_b.Z - pt_d.Z);
                    if (dist_sq < epx)
                    {
                      mu_b1 = 1;
                      mu_b2 = 1;
                    }
                    else
                    {
                      // wan't found
                      continue;
                    }
                  }
                }
              }

              // ccx1 is pt_a or pt_b and ccx2 is pt_c or pt_d, so the ratios are 0 or 1. The cut
              // they cause yields a zero-length piece that the length filter below drops.
              Point3 ccx1 = new Point3(pt_a + mu_b1 * p1p0);
              Point3 ccx2 = new Point3(pt_c + mu_b2 * p3p2);
              double dst = ccx1.DistanceTo(ccx2);

              if (dst < ldist)
              {
                ratios[pt_i].Add(mu_b1);
                ratios[l0_i].Add(mu_b2);

                isecs.Add(ccx1);
                isecs.Add(ccx2);
              }
            }
            else
            {
              double p1p3p1p0p3p2 = p1p3p1p0 * p3p2p3p2;
              double p1p3p3p2p1p0 = p1p3p3p2 * p3p2p1p0;

              // mu_a and mu_b locate the closest points on the two infinite lines, with 0 at the
              // start and 1 at the end.
              double mu_n = p1p3p3p2p1p0 - p1p3p1p0p3p2;
              double mu_d = p1p0p1p0 * p3p2p3p2 - p3p2p1p0 * p3p2p1p0;
              double mu_a = mu_n / mu_d;
              double mu_b = (p1p3p3p2 + mu_a * p3p2p1p0) / (p3p2p3p2);

              // The tolerance is ldist converted to a ratio, e.g. ldist 0.01 on a line of length 2
              // accepts mu_a in [-0.005, 1.005].
              double eps = ldist / l1_len;
              if (mu_a > 1 + eps) continue; // second check for precession (mu_a is a ratio 0..1)
              if (mu_a < -eps) continue;  // second check for precession (mu_a is a ratio 0..1)
              eps = ldist / l0_len;
              if (mu_b > 1 + eps) continue; // second check for precession (mu_b is a ratio 0..1)
              if (mu_b < -eps) continue;  // second check for precession (mu_b is a ratio 0..1)

              Point3 c1 = new Point3(pt_a + mu_a * p1p0);
              Point3 c2 = new Point3(pt_c + mu_b * p3p2);
              double dist = c1.DistanceTo(c2);

              if (dist < ldist)
              {
                // Ratios and points are added in pairs (new line first, open line second), so
                // isecs grows by two per hit.
                ratios[pt_i].Add(mu_a);
                ratios[l0_i].Add(mu_b);

                isecs.Add(c1);
                isecs.Add(c2);
              }
            }
          }// end of check intersections loop

        // Opened only after testing, so a line is never tested against itself.
        nodes.Add(pt_i, pt_i);
        }
      }// of double ended double closed stack loop

      // One entry per input line, in input order. Lines without hits are returned whole.
      List<List<Line3>> new_lines_list = new List<List<Line3>>();
      for (int i = 0; i < ratios.Count; i++)
      {
        List<double> lst = ratios[i];
        int ctlst = lst.Count;

        // if there are no intersections on line i just add line i
        if (ctlst == 0)
        {
          new_lines_list.Add(new List<Line3> { lines[i] });
          continue;
        }

        // Cuts at the sorted ratios. Pieces shorter than ldist are dropped, so repeated ratios or
        // cuts at 0 or 1 add no pieces.
        lst.Sort();
        Point3 pa = lines[i].PointAtStart, pb = lines[i].PointAtEnd;
        Vector3 pdif = pb - pa;
        var new_lines = new List<Line3>();
        new_lines_list.Add(new_lines);

        Point3 pos2 = pa;
        Point3 pos3 = pa + pdif * lst[0];
        Line3 sl = new Line3(pos2, pos3);

        // assume that new lines are not the same as they where before cutting
        if (sl.Length >= ldist)
        {
          new_lines.Add(sl);
        }

        pos2 = pos3;
        for (int n = 1; n < ctlst; n++)
        {
          pos3 = pa + pdif * lst[n];
          sl = new Line3(pos2, pos3);
          // assume that new lines are not the same as they where before cutting
          if (sl.Length >= ldist)
          {
            new_lines.Add(sl);
          }
          pos2 = pos3;
        }

        sl = new Line3(pos2, pb);
        // assume that new lines are not the same as they where before cutting
        if (sl.Length >= ldist)
        {
          new_lines.Add(sl);
        }

      }

      // Item1 holds the pieces of each line. Item2 holds the hit points, two per hit.
      Tuple<List<List<Line3>>, List<Point3>> lines_isecs_pair = 
        new Tuple<List<List<Line3>>, List<Point3>>(new_lines_list, isecs);
      return lines_isecs_pair;
    }

  }
}

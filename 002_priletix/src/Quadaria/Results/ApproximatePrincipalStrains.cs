using System;
using System.Collections.Generic;
using System.Linq;
using Quadaria.Geometry;
using Quadaria.Models;
using priletix;
using Model = Quadaria.Models.Model;


namespace Quadaria.Results 
{
  public static class ApproximatePrincipalStrains
  {
    /// <summary>
    /// Estimates in-plane strain from the three nearest nodes of each query point, using the
    /// displacements between the two models; points with degenerate triangles are skipped, so the
    /// outputs may be shorter than points.
    /// </summary>
    public static void solve(
      Model model, 
      Model def_model,
      List<Point3> points,
      double scale,
      out List<Vector3> vt1_dirs,  // principal direction corresponding to the maximum eigenvalue
      out List<Vector3> vt2_dirs) // principal direction corresponding to the minimum eigenvalue
    {
      vt1_dirs = new List<Vector3>();
      vt2_dirs = new List<Vector3>();

      // build the model for both states configuration
      model = model.Clone();
      model.fe2model();
      def_model = def_model.Clone();
      def_model.fe2model();

      // build a nearest-neighbors search tree 
      NKDTree points_tree = new NKDTree();
      List<Vector3> disps = new List<Vector3>();
      List<Point3> pos = new List<Point3>();

      // Nodes are paired by index, so both models must number their shared nodes the same way.
      int n_nodes = (model.nodes.Count < def_model.nodes.Count) ? model.nodes.Count : def_model.nodes.Count;

      for (int i = 0; i < n_nodes; ++i)
      {
        // add the nodes of the structure to the tree
        Point3 n_pos = model.nodes[i].pos;
        points_tree.insert(n_pos.X, n_pos.Y, n_pos.Z);
        
        // nodal cartesian displacements
        disps.Add(def_model.nodes[i].pos - model.nodes[i].pos);

        // save the original positions of the nodes
        pos.Add(model.nodes[i].pos);
      }
      points_tree.order();

      if (pos.Count == 0) return;

      for (int p = 0; p < points.Count; ++p)
      {
        Point3 point = points[p];

        // find the three nodes with the smallest distance to the given point
        List<int> ids = find_neighbors(point, points_tree, pos);

        // strains along the three edges of the triangle
        Vector3 t1 = pos[ids[1]] - pos[ids[0]];
        double l1 = t1.Length;
        if (l1 == 0)
          continue;
        t1.Unitize();
        Vector3 L1 = disps[ids[1]] - disps[ids[0]];
        // Engineering strain along an edge: relative displacement projected on the unit edge,
        // divided by its length.
        double epsx1 = (L1 * t1) / l1;

        Vector3 t2 = pos[ids[2]] - pos[ids[0]];
        double l2 = t2.Length;
        if (l2 == 0)
          continue;
        t2.Unitize();
        Vector3 L2 = disps[ids[2]] - disps[ids[0]];
        double epsx2 = (L2 * t2) / l2;

        Vector3 t3 = pos[ids[2]] - pos[ids[1]];
        double l3 = t3.Length;
        if (l3 == 0)
          continue;
        t3.Unitize();
        Vector3 L3 = disps[ids[2]] - disps[ids[1]];
        double epsx3 = (L3 * t3) / l3;

        // Sum of the three nodal displacements, used only to orient the output vectors.
        Vector3 member = disps[ids[0]] + disps[ids[1]] + disps[ids[2]];

        Vector3 c_prod = Vector3.CrossProduct(t1, t2);
        if (c_prod.IsTiny(1e-12))
          continue;

        c_prod.Unitize();

        Vector3 n1 = c_prod;
        Vector3 t0 = Vector3.CrossProduct(n1, t1);

        // components of the edge directions in the local system spanned by t1 and t0
        double x0 = t1 * t2;
        double y0 = t0 * t2;
        double x1 = t1 * t3;
        double y1 = t0 * t3;

        double y0_2 = y0 * y0;
        double x1_2 = x1 * x1;
        double y1_2 = y1 * y1;
        double x0_2 = x0 * x0;

        // y0 or y1 of zero makes these infinite; the collinearity checks guard this only up to a
        // tolerance.
        double denom0 = 1 / y0;
        double denom1 = 1 / y1 / (-y0 * x1 + x0 * y1);

        // strain tensor in the local system
        double eps_xx = epsx1;
        double eps_xy = -denom1 * denom0 * (epsx3 * y0_2 - y0_2 * x1_2 * epsx1 - epsx2 * y1_2 + y1_2 * x0_2 * epsx1) / 2;
        double eps_yy = denom1 * (-epsx2 * x1 * y1 + y1 * epsx1 * x1 * x0_2 + y0 * x0 * epsx3 - y0 * epsx1 * x0 * x1_2) * denom0;

        // Mohr's circle: phi is twice the principal angle; lambda0 and lambda1 are the principal
        // strains.
        double phi = Math.Atan2(2 * eps_xy, eps_xx - eps_yy);
        double tr_A = (eps_xx + eps_yy) * 0.5;
        double dif_A = (eps_xx - eps_yy) * 0.5 * Math.Cos(phi);
        double dif_B = eps_xy * Math.Sin(phi);
        double lambda0 = tr_A + dif_A + dif_B;
        double lambda1 = tr_A - dif_A - dif_B;

        double theta = 0.5 * phi;

        // Ensures lambda0 is the larger eigenvalue.
        if (lambda0 < lambda1)
        {
          double tmp = lambda0;
          lambda0 = lambda1;
          lambda1 = tmp;
          theta += Math.PI;
        }

        t1.Rotate(theta, n1);
        t0 = Vector3.CrossProduct(t1, n1);

        Vector3 out_v1 = t1 * lambda0 * scale;
        Vector3 out_v2 = t0 * lambda1 * scale;
        // Flips the sign so each vector points along the mean displacement.
        if ((out_v1 * member) < 0) out_v1 = -out_v1;
        if ((out_v2 * member) < 0) out_v2 = -out_v2;

        vt1_dirs.Add(out_v1);
        vt2_dirs.Add(out_v2);
      }
    }

    //helper function
    private static List<int> find_neighbors(Point3 point, NKDTree points_tree, List<Point3> pos)
    {
      // Grows the search one neighbour at a time while the first, second and farthest nodes are
      // nearly collinear, up to 20.
      int num_pos = 3; //basic number of near neighbours

      VectInt ids;
      while (true)
      {
        // find the nearest neigbours of the point
        ids = points_tree.nNearest(point.X, point.Y, point.Z, num_pos);
        if (ids.Count < num_pos) break;

        // test, whether the triangle spanned by these three so far found points 
        // is “real“ and not three-colinear
        var l1 = pos[ids[1]] - pos[ids[0]];
        l1.Unitize();
        var l2 = pos[ids[num_pos - 1]] - pos[ids[0]];
        l2.Unitize();
        var n_s = Vector3.CrossProduct(l1, l2);

        // if the points are nearly colinear the cross product is close to 0
        if (n_s.IsTiny((double)(1e-12)))
        {
          // if the three points are in one line, we test the next three points
          num_pos +=1;
          if (num_pos == 21) break;
        }
        else
        {
          break;
        }
      }
      // now we write down the results
      
      List<int> result = new List<int>();
      // if we could not find three real points, we return three times the same point: 
      if (ids.Count < num_pos)
      {
        // Three identical indices give a zero-length edge, so solve skips this point.
        result.Add(0);
        result.Add(0);
        result.Add(0);
      }
      else //we found three points
      {
        result.Add(ids[0]);
        result.Add(ids[1]);
        result.Add(ids[ids.Count - 1]);
      }
      return result;
    }
  }
}

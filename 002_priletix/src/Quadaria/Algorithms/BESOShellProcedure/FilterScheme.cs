/*
 * Smooths per-face values over a mesh in two passes. First each vertex gets a distance-weighted
 * average of the characteristicValue of the faces around it. Then each face center gathers the
 * vertices that mesh.rNearestVertices returns for radius rmin and averages their values with
 * weights that fall off toward rmin and are raised to the power rexp. The radius can be set late:
 * a negative rmin is replaced by the characteristic element length in
 * setCharacteristicElementLength. That call has to happen before smoothedFaceProps for the
 * replacement to take effect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quadaria.Utilities.KMesh;
using priletix;
using Vec3d = Quadaria.Utilities.KMesh.Vec3d;
using Mesh = Quadaria.Utilities.KMesh.Mesh;

namespace Quadaria.Algorithms.BESOShellProcedure
{
  public class FilterScheme
  {
    private double rmin_;
    protected double rexp_;

    public double rmin
    {
      get { return rmin_; }
    }

    public FilterScheme(double rmin, double rexp)
    {
      rmin_ = rmin;
      rexp_ = rexp;
    }

    /// <summary>
    /// Overwrites rmin only while it is negative, so a caller can pass a negative radius to mean
    /// "use the element length". A non-negative radius given to the constructor is kept.
    /// </summary>
    public void setCharacteristicElementLength(double c_elem_len)
    {
      if (rmin_ < 0.0) rmin_ = c_elem_len;
    }

    public virtual List<double> smoothedFaceProps(Mesh mesh)
    {
      // smoothed vertex properties
      List<double> smoothed_vtx_props = new List<double>(mesh.Vertices.Count);
      // The first pass fills one value per vertex, in vertex order, so smoothed_vtx_props[v_ind]
      // can be indexed by vertex index in the second pass.
      for (int v_ind = 0; v_ind < mesh.Vertices.Count; ++v_ind)
      {
        int n_connected = 0;
        double total_dist = 0;
        Vec3d orig = mesh.Vertices[v_ind].pos;

        foreach (int f_ind in mesh.vertToFaceInds(v_ind))
        {
          ++n_connected;
          total_dist += (orig - mesh.Faces[f_ind].center(mesh)).Length();
        }

        double smoothed_val = 0.0;
        foreach (int f_ind in mesh.vertToFaceInds(v_ind))
        {
          double weight = 1.0;
          // With n faces the weights (1 - d_i/total)/(n-1) add up to (n - 1)/(n - 1) = 1. For two
          // faces at distances 1 and 3 (total 4), the weights are 0.75 and 0.25, so the nearer
          // face counts more. A vertex with a single face takes that face's value unchanged.
          if (n_connected != 1)
          {
            double dist = (orig - mesh.Faces[f_ind].center(mesh)).Length();
            weight = ((1 - (dist / total_dist)) / (n_connected - 1));
          }

          smoothed_val += mesh.Faces[f_ind].characteristicValue * weight;
        }
        smoothed_vtx_props.Add(smoothed_val);
      }

      // smooth the smoothed face props
      List<double> smoothed_face_props = new List<double>(mesh.Faces.Count);
      for (int f_ind = 0; f_ind < mesh.Faces.Count; ++f_ind)
      {
        Vec3d orig = mesh.Faces[f_ind].center(mesh);
        HashSet<int> vcts = new HashSet<int>(mesh.rNearestVertices(orig, rmin_));
        double total_weight = 0.0;
        foreach (int v_ind in vcts)
        {
          // The weight is rmin minus the distance, so closer vertices get larger weights. Dividing
          // by the sum normalises the weights. For example, vertices with rmin - d = 1 and 3 get
          // 0.25 and 0.75 when rexp is 1. For any other rexp the powered weights no longer add up
          // to 1.
          double dist = rmin_ - (mesh.Vertices[v_ind].pos - orig).Length();
          total_weight += dist;
          
        }
        double val = 0;
        foreach (int v_ind in vcts)
        {
          double dist = rmin_ - (mesh.Vertices[v_ind].pos - orig).Length();
          val += (Math.Pow(dist / total_weight, rexp_) * smoothed_vtx_props[v_ind]);
        }

        smoothed_face_props.Add(val);
      }

      return smoothed_face_props;
    }
  }
}

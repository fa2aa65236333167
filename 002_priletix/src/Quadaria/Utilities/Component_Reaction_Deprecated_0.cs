/*
 * Collects support reactions for every load case after checking that results exist. Each support's
 * translational and rotational reactions are returned in its own local frame, while the
 * per-load-case sums are in global coordinates. Outputs are indexed by load case, then support,
 * and pos holds each support node's undisplaced position in the same support order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using priletix;
using Model = Quadaria.Models.Model;
using Quadaria.Geometry;
using Quadaria.Elements;
using Quadaria.Supports;

using Quadaria.Models;

namespace Quadaria.Utilities
{
  // computes resulting forces and moments at model supports
  public class Component_Reaction_Deprecated_0
  {
    #region public methods
    public static void solve
      (Model model,
      out List<Point3> pos, out List<List<Vector3>> forces, out List<List<Vector3>> moments,
      out List<Vector3> sum_forces, out List<Vector3> sum_moments)
    {
      model.check_results_availability();

      sum_forces = new List<Vector3>(model.numLC);
      sum_moments = new List<Vector3>(model.numLC);
      forces = new List<List<Vector3>>(model.numLC);
      moments = new List<List<Vector3>>(model.numLC);
      for (int lc = 0; lc < model.numLC; lc++)
      {
        List<Vector3> sups_trans = new List<Vector3>(model.supports.Count);
        List<Vector3> sups_rot = new List<Vector3>(model.supports.Count);
        sum_forces.Add(new Vector3());
        sum_moments.Add(new Vector3());
        foreach (Support sup in model.supports)
        {
          Vector3 reaction_trans = sup.transReactForceLocal(model, lc);
          Vector3 reaction_rot = sup.rotReactForceLocal(model, lc);
          sups_trans.Add(reaction_trans);
          sups_rot.Add(reaction_rot);

          // Reactions in different frames cannot be added directly, so supports with their own
          // coordinate system are transformed to global before summing.
          if (sup.hasLocalCoosys)
          {
            sum_forces[lc] += sup.local_coosys.transformToGlobal(reaction_trans);
            sum_moments[lc] += sup.local_coosys.transformToGlobal(reaction_rot);
          }
          else
          {
            sum_forces[lc] += reaction_trans;
            sum_moments[lc] += reaction_rot;
          }
        }
        forces.Add(sups_trans);
        moments.Add(sups_rot);
      }

      pos = new List<Point3>(model.supports.Count);
      foreach (Support sup in model.supports)
      {
        pos.Add(model.nodes[sup.node_ind].pos);
      }
    }
    #endregion
  }
}

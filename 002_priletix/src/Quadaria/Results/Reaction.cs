using System;
using System.Collections.Generic;
using System.Linq;

using Quadaria.Utilities;
using Quadaria.Supports;
using Quadaria.Geometry;
using Quadaria.Models;

namespace Quadaria.Results
{
  /// <summary>
  /// Subprogram for requesting the bearing reactions of a model.
  /// </summary>
  public static class Reaction
  {
    /// <summary>
    /// Returns the bearing nodes and the reaction forces/moments in these nodes
    /// in a model. The index 'lc_ind' determines the load case.
    /// </summary>
    /// <param name="model">
    /// A 'Quadaria.Models.Model'
    /// </param>
    /// <param name="lc_ind">
    /// The index of the load case that evaluated the reactions.
    /// </param>
    /// <returns name="pos">
    /// A 'List[Quadaria.Geometry.Point3]', the position of the bearing nodes.
    /// </returns>
    /// <returns name="forces">
    /// A 'List[Quadaria.Geometry.Vector3]', the reaction force values in
    /// the bearing nodes in the local coordinate system of the support
    /// conditions.
    /// </returns>
    /// <returns name="moments">
    /// A 'List[Quadaria.Geometry.Vector3]', the reaction moment values in
    /// the bearing nodes in the local coordinate system of the support
    /// conditions.
    /// </returns>
    /// <returns name="sum_forces">
    /// A 'Quadaria.Geometry.Vector3', sum over all reaction forces.
    /// </returns>
    /// <returns name="sum_moments">
    /// A 'Quadaria.Geometry.Vector3', sum over all reaction moments.
    /// </returns>
    public static void solve(
        Quadaria.Models.Model model,
        int lc_ind, 
        out List<Point3> pos, 
        out List<Vector3> forces,
        out List<Vector3> moments,
        out Vector3 sum_forces,
        out Vector3 sum_moments) {
      model.check_results_availability();
      model.check_loadcase_index(lc_ind);

      // The list entries stay in the local support system, while the sums are always global.
      forces = new List<Vector3>(model.supports.Count);
      moments = new List<Vector3>(model.supports.Count);
      sum_forces = new Vector3(0,0,0);
      sum_moments = new Vector3(0,0,0);
      foreach (Support _s in model.supports) {
        Vector3 F = _s.transReactForceLocal(model, lc_ind);
        Vector3 M = _s.rotReactForceLocal(model, lc_ind);
        forces.Add(F);
        moments.Add(M);
        // Local reactions are turned to global before summing, because adding vectors from
        // different frames would give a meaningless total.
        if (_s.hasLocalCoosys) {
          sum_forces = sum_forces + _s.local_coosys.transformToGlobal(F);
          sum_moments = sum_moments + _s.local_coosys.transformToGlobal(M);
        } else {
          sum_forces = sum_forces + F;
          sum_moments = sum_moments + M;
        }
      }

      // Positions are added in the same support order, so pos[i] matches forces[i] and moments[i].
      pos = new List<Point3>(model.supports.Count);
      foreach (Support _supp in model.supports)
        pos.Add(model.nodes[_supp.node_ind].pos);
    }
  }
}

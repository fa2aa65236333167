using System;
using System.Collections.Generic;

using Quadaria.Elements;
using Quadaria.Geometry;
using Quadaria.Models;

namespace Quadaria.Results
{
  /// <summary>
  /// Collects cross-sectional force resultants.
  /// </summary>
  public static class ShellForcesLocal {
    /// <summary>
    /// Collects cross-sectional force resultants.
    /// </summary>
    /// <param name="model">
    /// A 'Quadaria.Models.Model'
    /// </param>
    /// <param name="elem_ids">
    /// The element ids indexes to element ids to be targeted.
    /// </param>
    /// <param name="lc_num"> index of load case to be taken into account. </param>
    /// <returns name="nxx">
    /// 'List[List[Double]]', the 1st dimension iterates over the elements
    /// 'elem_ids', the 2nd over the different section points.
    /// </returns>
    /// <returns name="nyy">
    /// 'List[List[Double]]', see 'Nxx'
    /// </returns>
    /// <returns name="nxy">
    /// 'List[List[Double]]', see 'Nxx'
    /// </returns>
    /// <returns name="mxx">
    /// 'List[List[Double]]', see 'Nxx'
    /// </returns>
    /// <returns name="myy">
    /// 'List[List[Double]]', see 'Nxx'
    /// </returns>
    /// <returns name="mxy">
    /// 'List[List[Double]]', see 'Nxx'
    /// </returns>
    public static void solve(
      Quadaria.Models.Model model,
      List<string> elem_ids,
      int lc_num,
      out List<List<double>> nxx, out List<List<double>> nyy, out List<List<double>> nxy,
      out List<List<double>> mxx, out List<List<double>> myy, out List<List<double>> mxy,
      out List<List<double>> vx, out List<List<double>> vy) {
      // These placeholders are thrown away because result() reassigns every out parameter below.
      if (model.febmodel == null || !model.febmodel.displacementsReady()) {
        throw new Exception("There are no calculated results available for " +
          "the model. Did you forget to calculate the model?");
      }

      nxx = new List<List<double>>();
      nyy = new List<List<double>>();
      nxy = new List<List<double>>();
      mxx = new List<List<double>>();
      myy = new List<List<double>>();
      mxy = new List<List<double>>();
      vx = new List<List<double>>();
      vy = new List<List<double>>();

      // The visitor gathers per element for load case lc_num; the results come back in the order
      // the elements were visited.
      ShellsLocalCrossSectionForces visitor = new ShellsLocalCrossSectionForces(model, lc_num);
      visitor.VisitElements(elem_ids);
      // result() returns the values in the order n, v, m, which differs from the parameter order
      // of solve; the names map them correctly.
      visitor.result(out nxx, out nyy, out nxy, out vx, out vy, out mxx, out myy, out mxy);
    }
  }
}

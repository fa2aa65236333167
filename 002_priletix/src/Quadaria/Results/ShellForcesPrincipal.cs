using System;
using System.Collections.Generic;

using Quadaria.Elements;
using Quadaria.Geometry;
using Quadaria.Models;

namespace Quadaria.Results
{
  /// <summary>
  /// Collects principal cross-section force resultants for the given elements, either with default
  /// state weighting or for one load case.
  /// </summary>
  public static class ShellForcesPrincipal {
    /// <summary>
    /// Collects cross-sectional force resultants.
    /// </summary>
    /// <param name="model">
    /// A 'Quadaria.Models.Model'
    /// </param>
    /// <param name="elem_ids">
    /// The element ids indexes to element ids to be targeted.
    /// </param>
    /// <returns name="N1">
    /// 'List[List[Double]]', the 1st dimension iterates over the elements
    /// 'elem_ids', the 2nd over the different section points.
    /// </returns>
    /// <returns name="N2">
    /// 'List[List[Double]]', see 'N1'
    /// </returns>
    /// <returns name="V1">
    /// 'List[List[Double]]', see 'N1'
    /// </returns>
    /// <returns name="V2">
    /// 'List[List[Double]]', see 'N1'
    /// </returns>
    /// <returns name="M1">
    /// 'List[List[Double]]', see 'N1'
    /// </returns>
    /// <returns name="M2">
    /// 'List[List[Double]]', see 'N1'
    /// </returns>
    public static void solve(
      Quadaria.Models.Model model, 
      List<string> elem_ids,
      out List<List<double>> N1, out List<List<double>> N2,
      out List<List<double>> V1, out List<List<double>> V2,
      out List<List<double>> M1, out List<List<double>> M2) {
      if (model.febmodel == null || !model.febmodel.displacementsReady()) {
        throw new Exception("There are no calculated results available for " +
          "the model. Did you forget to calculate the model?");
      }

      // This overload passes no load case, so the visitor uses its own default weighting.
      ShellsPrincipalCrossSectionForces visitor =
        new ShellsPrincipalCrossSectionForces(model);
      visitor.VisitElements(elem_ids);
      visitor.result(out N1, out N2, out V1, out V2, out M1, out M2);
    }
    public static void solve(
      Quadaria.Models.Model model,
      List<string> elem_ids,
      int lc_num,
      out List<List<double>> N1, out List<List<double>> N2,
      out List<List<double>> V1, out List<List<double>> V2,
      out List<List<double>> M1, out List<List<double>> M2) {
      if (model.febmodel == null || !model.febmodel.displacementsReady()) {
        throw new Exception("There are no calculated results available for " +
          "the model. Did you forget to calculate the model?");
      }

      // Same as the first overload but restricted to load case lc_num.
      ShellsPrincipalCrossSectionForces visitor =
        new ShellsPrincipalCrossSectionForces(model, lc_num);
      visitor.VisitElements(elem_ids);
      visitor.result(out N1, out N2, out V1, out V2, out M1, out M2);
    }
  }
}

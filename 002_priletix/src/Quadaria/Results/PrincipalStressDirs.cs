using Quadaria.Geometry;
using Quadaria.Models;
using System;
using System.Collections.Generic;
using priletix;

namespace Quadaria.Results
{
  /// <summary>
  /// Subprogram for collecting descretized principal stress directions.
  /// </summary>
  public static class PrincipalStressDirs {
    /// <summary>
    /// Collecting descretized directions of principal stress.
    /// </summary>
    /// <param name="model">
    /// A 'Quadaria.Models.Model'.
    /// </param>
    /// <param name="layer_ind"> 'int', layer index of the shell element.</param>
    /// <param name="layer_pos">
    /// 'double', the layer position within a shell element.
    /// 'a' is the bottom and 'b' the top of the shell element.
    /// If the position value lies in 'a' < layer_pos < 'b',
    /// the result is evaluated by interpolating between layer positions.
    /// Otherwise the layer position which is closer to 'layer_pos' is taken.
    /// </param>
    /// <param name="superimp_factors">
    /// A 'List[Real]', re-weighting of state superimposition, see:
    /// 'IModel.superimposeStates()'.
    /// </param>
    /// <returns name="princ_origins">
    /// 'List[Point3]', origins of principal resultant stress directions.
    /// </returns>
    /// <returns name="princ_vec1s">
    /// 'List[Vector3]', first principal stress directions.
    /// </returns>
    /// <returns name="princ_vec2s">
    /// 'List[Vector3]', second principal stress directions.
    /// </returns>
    /// <returns name="princ_val1s">
    /// 'List[Double]', first principal stress.
    /// </returns>
    /// <returns name="princ_val2s">
    /// 'List[Double]', second principal stress.
    /// </returns>
    public static void solve(
      Quadaria.Models.Model model,
      int layer_ind, 
      double layer_pos,
      VectReal superimp_factors,
      out List<Point3> princ_origins,
      out List<Vector3> princ_vec1s, out List<Vector3> princ_vec2s,
      out List<double> princ_val1s, out List<double> princ_val2s
      ) {

      // The default results of the collection call below depend on the model's state factors,
      // which is why they are temporarily replaced.
      if (model.febmodel == null || !model.febmodel.displacementsReady()) {
        throw new Exception("There are no calculated results available for " +
          "the model. Did you forget to calculate the model?");
      }

      VectReal tmp_var = model.superimpFacsStates;
      model.superimpFacsStates = superimp_factors;

      princ_origins = new List<Point3>();
      princ_vec1s = new List<Vector3>();
      princ_vec2s = new List<Vector3>();
      princ_val1s = new List<double>();
      princ_val2s = new List<double>();

      // The two trailing flags are passed to collectPrincStress; their meaning is defined there.
      model.dp.collectPrincStress(model, layer_ind,
          princ_origins, princ_vec1s, princ_vec2s, princ_val1s, princ_val2s, layer_pos,
          false, true);

      // The caller's factors are restored only on normal return.
      model.superimpFacsStates = tmp_var;
    }
  }
}

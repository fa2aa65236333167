using Quadaria.Geometry;
using Quadaria.Models;
using System;
using System.Collections.Generic;
using priletix;

namespace Quadaria.Results
{
  /// <summary>
  /// Collects membrane force, moment and shear resultant directions and values for the selected
  /// shell elements.
  /// </summary>
  public static class PrincipalForcesDirs {
    /// <summary>
    /// Collects the descretized directions of principal resultant
    /// stress and principal resultant moment.
    /// </summary>
    /// <param name="model">
    /// A 'Quadaria.Models.Model'
    /// </param>
    /// <param name="elem_id">
    /// 'String', a descriptor string for a subset of shell elements.
    /// An empty string stands for all shell elements.
    /// </param>
    /// <param name="superimp_factors">
    /// A 'List[Real]', re-weighting of state superimposition, see:
    /// 'IModel.superimposeStates()'.
    /// </param>
    /// <returns name="princ_origins">
    /// 'List[Point3]', origins of principal resultant stress and moment directions.
    /// </returns>
    /// <returns name="princ_n1_vec">
    /// 'List[Vector3]', first principal resultant stress directions.
    /// </returns>
    /// <returns name="princ_n2_vec">
    /// 'List[Vector3]', second principal resultant stress directions.
    /// </returns>
    /// <returns name="princ_m1_vec">
    /// 'List[Vector3]', first principal resultant moment directions.
    /// </returns>
    /// <returns name="princ_m2_vec">
    /// 'List[Vector3]', second principal resultant moment directions.
    /// </returns>
    /// <returns name="v1_vec">
    /// 'List[Vector3]', shearing force in 1-direction
    /// </returns>
    /// <returns name="v2_vec">
    /// 'List[Vector3]', shearing force in 2-direction
    /// </returns>
    /// <returns name="princ_n1_val">
    /// 'List[Double]', first principal stress.
    /// </returns>
    /// <returns name="princ_n2_val">
    /// 'List[Double]', second principal stress.
    /// </returns>
    /// <returns name="princ_m1_val">
    /// 'List[Double]', first principal moment.
    /// </returns>
    /// <returns name="princ_m2_val">
    /// 'List[Double]', second principal moment.
    /// </returns>
    public static void solve(
      Quadaria.Models.Model model,
      string elem_id,
      VectReal superimp_factors,
      out List<Point3> princ_origins,
      out List<Vector3> princ_n1_vec, out List<Vector3> princ_n2_vec,
      out List<Vector3> princ_m1_vec, out List<Vector3> princ_m2_vec,
      out List<Vector3> v1_vec, out List<Vector3> v2_vec,
      out List<double> princ_n1_val, out List<double> princ_n2_val,
      out List<double> princ_m1_val, out List<double> princ_m2_val) {
      // Unlike IsoLines, this throws even when no result tags would need calculated results.
      if (model.febmodel == null || !model.febmodel.displacementsReady()) {
        throw new Exception("There are no calculated results available for " +
          "the model. Did you forget to calculate the model?");
      }

      // The model's state factors are swapped in for the duration of the call and restored at the
      // end; if a collection call throws, the swapped factors stay in place.
      VectReal tmp_var = model.superimpFacsStates;
      model.superimpFacsStates = superimp_factors;

      princ_origins = new List<Point3>();
      princ_m1_vec = new List<Vector3>();
      princ_m2_vec = new List<Vector3>();
      princ_n1_vec = new List<Vector3>();
      princ_n2_vec = new List<Vector3>();
      v1_vec = new List<Vector3>();
      v2_vec = new List<Vector3>();
      princ_m1_val = new List<double>();
      princ_m2_val = new List<double>();
      princ_n1_val = new List<double>();
      princ_n2_val = new List<double>();
      List<double> v1_val = new List<double>(), v2_val = new List<double>();

      // elements selected by the connectivity pattern 'elem_id'
      List<int> elem_ind = model.element_selector.select(elem_id); 

      // Layer index 0 is the centroid layer; all three resultants are evaluated there.
      int layer_ind = 0; // use centroid stress
      model.dp.collectPrincResultants(model, layer_ind, elem_ind,
        princ_origins, princ_n1_vec, princ_n2_vec, princ_n1_val, princ_n2_val,
        SurfaceResultTag.nRes);
      // Every collection call refills the origins, so they are cleared in between and only the
      // origins from the last (shear) call are returned. The n, m and v lists therefore line up
      // only if each call yields the same origins.
      princ_origins.Clear();
      model.dp.collectPrincResultants(model, layer_ind, elem_ind,
        princ_origins, princ_m1_vec, princ_m2_vec, princ_m1_val, princ_m2_val,
        SurfaceResultTag.mRes);
      princ_origins.Clear();
      // The shear values go into the locals v1_val and v2_val and are not returned.
      model.dp.collectPrincResultants(model, layer_ind, elem_ind,
        princ_origins, v1_vec, v2_vec, v1_val, v2_val,
        SurfaceResultTag.vRes);

      model.superimpFacsStates = tmp_var;
    }
  }
}

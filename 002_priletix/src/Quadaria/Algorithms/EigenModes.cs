/*
 * Solves eigenforms on a clone of the model with its loads cleared. When max_iter is positive, the
 * number of load cases is first set to shapes_num, and the solver then runs over the requested
 * mode range. Afterwards the load cases are synchronised, and at most shapes_num eigenvalues are
 * returned with the result type set to eigen modes.
 */
using priletix;
using System;
using System.Collections.Generic;
using Quadaria.Utilities;
using Model = Quadaria.Models.Model;

namespace Quadaria.Algorithms
{
  public static class EigenModes
  {
    public static void solve(
      Model in_model,
      int from_shape_ind,
      int shapes_num,
      int max_iter,
      double eps,
      int sign,
      out List<double> eigen_vals,
      out Model model,
      out string msg)
    {
      msg = "";
      eigen_vals = new List<double>();
      model = in_model.Clone();
      model.deepCloneFEModel();
      model.clearLoads();
      // Mode indices start at 1; the check comes after cloning, so a bad index throws only once
      // the clone exists.
      if (from_shape_ind < 1)
        throw new Exception("First index of eigen-modes has to be larger than 0. You chose " + from_shape_ind.ToString());
      Response response = (Response) null;
      Eigenform eigenform = (Eigenform) null;
      VectReal vectReal = new VectReal();
      if (max_iter > 0)
      {
        double q = 1.0;
        // One load case per requested mode, set before the solver is built on the FE model.
        model.setNumberOfLoadcases(shapes_num);
        eigenform = new Eigenform(model.febmodel, from_shape_ind, from_shape_ind + shapes_num - 1, max_iter, eps, sign, q);
        model.febmodel.touch();
        response = new Response((priletix.Deform) eigenform);
        Utils.handleError(response.updateMemberForces(), (priletix.Deform) eigenform);
        vectReal = eigenform.eigenvalues();
      }
      model.syncNumberOfLoadcases();
      // Copies no more than shapes_num values; with no solve the list stays empty.
      for (int index = 0; index < Math.Min(vectReal.Count, shapes_num); ++index)
        eigen_vals.Add(vectReal[index]);
      model.result_type = "EigenMode";
      GC.KeepAlive((object) vectReal);
      GC.KeepAlive((object) eigenform);
      GC.KeepAlive((object) response);
    }
  }
}

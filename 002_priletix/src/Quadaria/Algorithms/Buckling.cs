/*
 * Computes buckling load factors on a clone of the model. A second-order deformation is solved
 * first so member forces are updated. Then, when max_iter is positive, a buckling solver runs for
 * the requested mode range, and at most shapes_num of its load factors are copied out. The
 * returned model has its FE model deep-cloned and its result type set to buckling modes.
 */
using priletix;
using Quadaria.Utilities;
using System;
using System.Collections.Generic;

namespace Quadaria.Algorithms
{
  public static class Buckling
  {
    public static void solve(
      Models.Model in_model,
      int from_shape_ind,
      int shapes_num,
      int max_iter,
      double eps,
      int sign,
      out List<double> load_factors,
      out Models.Model model,
      out string msg)
    {
      msg = "";
      load_factors = new List<double>();
      model = in_model.Clone();
      model.deepCloneFEModel();
      // Mode indices start at 1, e.g. from_shape_ind 2 with shapes_num 3 asks for modes 2 to 4.
      if (from_shape_ind < 1)
        throw new Exception("First index of buckling-modes has to be larger than 0. You chose " + from_shape_ind.ToString());
      DeformThII pDef1 = new DeformThII(model.febmodel);
      Response response = new Response((Deform) pDef1);
      Utils.handleError(response.updateMemberForces(), (priletix.Deform) pDef1);
      double q = 1.0;
      priletix.Buckling buckling = (priletix.Buckling) null;
      VectReal vectReal = new VectReal();
      // With max_iter of zero or less no buckling solve happens and load_factors stays empty.
      if (max_iter > 0)
      {
        buckling = new priletix.Buckling(model.febmodel, from_shape_ind, from_shape_ind + shapes_num - 1, max_iter, eps, sign, q);
        model.febmodel.touch();
        response = new Response((Deform) buckling);
        Utils.handleError(response.updateMemberForces(), (priletix.Deform) buckling);
        vectReal = buckling.loadFactors();
      }
      model.syncNumberOfLoadcases();
      // Copies no more than shapes_num factors even if the solver returns more.
      for (int index = 0; index < Math.Min(vectReal.Count, shapes_num); ++index)
        load_factors.Add(vectReal[index]);
      model.result_type = "BucklingMode";
      // Keeps these objects from being collected before this point, so none is finalized while the
      // method still uses them.
      GC.KeepAlive((object) vectReal);
      GC.KeepAlive((object) buckling);
      GC.KeepAlive((object) pDef1);
      GC.KeepAlive((object) response);
    }
  }
}

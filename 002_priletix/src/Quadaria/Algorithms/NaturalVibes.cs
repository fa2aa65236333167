/*
 * Computes natural vibration modes on a clone of the model with its loads cleared. When max_iter
 * is positive, the solver runs for the requested mode range with the given scaling. If disp is
 * non-empty it is passed as R for an extra set of participation factors. Frequencies, modal masses
 * and 3D participation factors are capped at shapes_num, while the R factors are copied in full,
 * and the result type is set to vibration modes.
 */
using priletix;
using Quadaria.Geometry;
using Quadaria.Utilities;
using Model = Quadaria.Models.Model;
using System;
using System.Collections.Generic;

namespace Quadaria.Algorithms
{
  public static class NaturalVibes
  {
    public static void solve(
      Model in_model,
      int from_shape_ind,
      int shapes_num,
      int max_iter,
      double eps,
      List<double> disp,
      EigenShapesScalingType scaling,
      out List<double> nat_frequencies,
      out List<double> modal_masses,
      out List<Vector3> participation_facs,
      out List<double> participation_facs_disp,
      out Model model)
    {
      model = in_model.Clone();
      model.deepCloneFEModel();
      model.clearLoads();
      // Mode indices start at 1.
      if (from_shape_ind < 1)
        throw new Exception("First index of vibration-modes has to be larger than 0. You chose " + from_shape_ind.ToString());
      priletix.NaturalVibe naturalVibe = (priletix.NaturalVibe) null;
      Response response = (Response) null;
      VectReal vectReal1 = new VectReal();
      VectReal vectReal2 = new VectReal();
      if (max_iter > 0)
      {
        // Sign is fixed at 1 here.
        int sign = 1;
        naturalVibe = new priletix.NaturalVibe(model.febmodel, from_shape_ind, from_shape_ind + shapes_num - 1, max_iter, eps, sign, 1.0);
        naturalVibe.setResultScaling((int) scaling);
        // An empty disp leaves R unset on the solver.
        if (disp.Count != 0)
          naturalVibe.set_R(new VectReal((IEnumerable<double>) disp));
        response = new Response((priletix.Deform) naturalVibe);
        Utils.handleError(response.updateMemberForces(), (priletix.Deform) naturalVibe);
        vectReal1 = naturalVibe.naturalFrequencies();
        vectReal2 = naturalVibe.partCoeff_R();
      }
      model.syncNumberOfLoadcases();
      participation_facs_disp = new List<double>();
      // Every entry is copied, with no cap at shapes_num.
      foreach (double pLoad in vectReal2)
        participation_facs_disp.Add(pLoad);
      // Without a solve these are empty, so all output lists stay empty.
      VectReal vectReal3 = naturalVibe != null ? naturalVibe.modalMass() : new VectReal();
      VectVec3d vectVec3d = naturalVibe != null ? naturalVibe.partCoeff() : new VectVec3d();
      modal_masses = new List<double>(vectReal3.Count);
      participation_facs = new List<Vector3>(vectVec3d.Count);
      nat_frequencies = new List<double>();
      // The loop bound comes from the modal masses, and frequencies and participation factors are
      // read at the same index.
      for (int index = 0; index < Math.Min(vectReal3.Count, shapes_num); ++index)
      {
        nat_frequencies.Add(vectReal1[index]);
        modal_masses.Add(vectReal3[index]);
        participation_facs.Add(new Vector3(vectVec3d[index].x(), vectVec3d[index].y(), vectVec3d[index].z()));
      }
      model.result_type = "VibeMode";
      GC.KeepAlive((object) vectReal1);
      GC.KeepAlive((object) naturalVibe);
      GC.KeepAlive((object) response);
    }
  }
}

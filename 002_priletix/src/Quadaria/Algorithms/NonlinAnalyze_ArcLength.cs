/*
 * Runs an arc-length nonlinear analysis on a clone of the model. It builds a fixed-width text
 * table from the per-step solution info and collects the load factors of converged steps. For each
 * load case it records the largest displacement and the elastic energy. Last, it updates the model
 * from the second-order FE results.
 */
using priletix;
using System;
using System.Collections.Generic;
using Quadaria.Utilities;
using Model = Quadaria.Models.Model;

namespace Quadaria.Algorithms
{
  public static class NonlinAnalyze_ArcLength
  {
    public static void solve(
      Model in_model,
      int n_load_steps,
      double init_loadfac,
      int max_equi_iter,
      int target_equi_iter,
      double equi_tol,
      int max_load_inc,
      out List<double> lc_max_disp,
      out List<double> lc_elastic_energy,
      out List<double> lambdas,
      out string info,
      out Model out_model)
    {
      out_model = in_model.Clone();
      out_model.deepCloneFEModel();
      // Adaptive load stepping is always on.
      bool adapt_load_step = true;
      // A zero initial load factor is replaced by 0.2.
      if (init_loadfac == 0.0)
        init_loadfac = 0.2;
      ArcLength arcLength = new ArcLength(out_model.febmodel, n_load_steps, equi_tol, max_equi_iter, target_equi_iter, max_load_inc, init_loadfac, adapt_load_step);
      Response response = new Response((Deform) arcLength);
      Utils.handleError(response.updateMemberForces(), (priletix.Deform) arcLength);
      lambdas = new List<double>();
      info = "    Factor |      Step |      Iter | Disp.Err. | Force Err. \n";
      info = info + "------------------------------------------------------------\n";
      VectSolutionInfo solutionInfo = arcLength.solutionInfo();
      foreach (SolutionInfo solutionInfo1 in solutionInfo)
      {
        List<string> stringList = new List<string>();
        stringList.Add(solutionInfo1.load_fac.ToString("0.000E+00"));
        // Steps are shown 1-based; the "#" format prints zero as an empty string, so a step with 0
        // iterations shows a blank cell.
        stringList.Add((solutionInfo1.load_step_ind + 1).ToString("#"));
        stringList.Add(solutionInfo1.n_iter.ToString("#"));
        stringList.Add(solutionInfo1.disp_err_rel.ToString("0.000E+00"));
        stringList.Add(solutionInfo1.force_err_rel.ToString("0.000E+00"));
        foreach (string str in stringList)
          info = info + str.PadLeft(10, ' ') + " |";
        info += "\n";
        // Only steps whose overall error is below equi_tol give a factor to lambdas.
        if (solutionInfo1.overall_err < equi_tol)
          lambdas.Add(solutionInfo1.load_fac);
      }
      lc_max_disp = new List<double>();
      lc_elastic_energy = new List<double>();
      // Load cases are counted from the input model, while displacements and energies are read
      // from the solved clone.
      for (int lc = 0; lc < in_model.numLC; ++lc)
      {
        double num1 = response.maxDisplacement(lc);
        lc_max_disp.Add(num1);
        EnergyVisitor energyVisitor = new EnergyVisitor(out_model.febmodel, out_model.febmodel.state(lc), lc);
        energyVisitor.visit(out_model.febmodel);
        double num2 = energyVisitor.elasticEnergy();
        lc_elastic_energy.Add(num2);
      }
      // The model update runs after the energies have been read from the FE model.
      out_model.fe2model_update_NII();
      out_model.result_type = "LoadInc";
      GC.KeepAlive((object) arcLength);
      GC.KeepAlive((object) response);
    }
  }
}

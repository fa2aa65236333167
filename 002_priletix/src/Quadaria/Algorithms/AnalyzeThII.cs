/*
 * Runs a DeformThII solve on a deep copy of the input model and reports results for each load
 * case. solve clones the model and its FE model, then builds DeformThII and Response on the copy.
 * It reports solver errors and assembles a warning text from the rigid body mode count, the
 * negative eigenvalue count and the convergence status. For each load case it collects maximum
 * displacement, dead weight and elastic energy into three lists aligned by load case index.
 * Finally it writes the FE solution back into the copied model's elements.
 */
using System.Collections.Generic;
using System.Linq;
using System;
using Quadaria.Models;
using Quadaria.Results;
using Quadaria.Supports;
using Quadaria.Utilities;
using Quadaria.Loads;
using Quadaria.Elements;
using Quadaria.CrossSections;
using Quadaria.Geometry;

namespace Quadaria.Algorithms
{
  public static class AnalyzeThII
  {
    public static void solve(
        Quadaria.Models.Model in_model,
        int lc_nii,
        double rtol,
        int max_iter,
        bool nii_lt0,
        out List<double> lc_max_disp,
        out List<double> lc_gravity_force,
        out List<double> lc_elastic_energy,
        out Quadaria.Models.Model model,
        out string warning)
    {
      warning = "";

      // Iteration limits below one are raised to one, so 0 or -5 both give a single iteration.
      max_iter = max_iter < 1 ? 1 : max_iter;

      lc_max_disp = new List<double>();
      lc_gravity_force = new List<double>();
      lc_elastic_energy = new List<double>();
      model = in_model.Clone();
      model.deepCloneFEModel();

      // Constructed after deepCloneFEModel, so it works on the copied FE model held by model.
      priletix.DeformThII deform = new priletix.DeformThII(model.febmodel, lc_nii, rtol, max_iter, nii_lt0);
      priletix.Response response = new priletix.Response(deform);

      // Handle Errors of LSA
      Utilities.Utils.handleError(response.updateMemberForces(), deform);

      // Handle and write warnings
      if (deform.nKinematicModes() > 0)
      {
        if (deform.nKinematicModes() == 1)
        { warning += "There is 1 rigid body mode in the system."; }
        else
        { warning += "There are " + deform.nKinematicModes().ToString() + " rigid body modes in the system."; }

        string warning_hint = " This means some parts can move freely without causing deformation.\n" 
          + " Try to use the \'Eigen Modes\'-component and activate the display of local coordinate axes:" 
          + " The first eigen-mode will be the rigid body motion.\n" 
          + " If this does not help, check whether you have a pinned support directly attached to a hinge." 
          + " A hinge introduces an extra node which may cause the problem.\n" 
          + " When analyzing a flat shell structure one has to lock the rotation perpendicular to the plate in at least one node.\n";

        warning += warning_hint;
      }

      if (deform.nNegEigenvalues() > 0)
      {
        // Each negative eigenvalue is reported as one buckling mode; this only adds to the
        // warning, and the results are still collected.
        int mode_nr = deform.nNegEigenvalues();
        if (mode_nr == 1)
        { warning += "The structural system buckles under the given loads in 1 mode. "; }
        else
        { warning += "The structural system buckles under the given loads " +
           "in " + mode_nr.ToString() + " modes. "; }
        warning += "Reduce the compressive normal forces.\n\n";
      }

      if (!deform.converged())
      {
        var conver = Quadaria.Utilities.UnitsConversionFactories.Conv();
        // The reported error is deform.equiError() and the tolerance is rtol, both labelled with
        // the length unit of the current unit conversion.
        warning +=
            "Displacement increments did not converge: "
            + "The Euclidean norm of the difference of the nodal displacements for the last two iterations was "+ deform.equiError().ToString() 
            + conver.m().unitB+". The target tolerance is " + rtol.ToString()+ conver.m().unitB+".\n\n";
      }
      // Reset before the loop so that maxDisp ends as the largest value over all load cases, e.g.
      // per-case maxima of 0.01 and 0.03 give 0.03; with no load cases it stays 0.
      model.maxDisp = 0;
      for (int lc_i = 0; lc_i < model.numLC; ++lc_i)
      {
        // get the maxDispls
        double max_disp = response.maxDisplacement(lc_i);
        model.maxDisp = Math.Max(model.maxDisp, max_disp);
        lc_max_disp.Add(max_disp);
        //get the gravity
        double gravity_force = deform.deadWeight(lc_i);
        lc_gravity_force.Add(gravity_force);
        //get the elasticEnergy
        priletix.EnergyVisitor ev = new priletix.EnergyVisitor(model.febmodel, model.febmodel.state(lc_i), lc_i);
        ev.visit(model.febmodel);

        double eE = ev.elasticEnergy();
        lc_elastic_energy.Add(eE);

      }
      // update the elements of model with the solution.
      model.fe2model_update_NII();
      model.result_type = "LoadCase";

      // Keeps the solver wrappers reachable up to here, so they are not finalized while the loop
      // and the write-back still use results computed through them.
      GC.KeepAlive(deform);
      GC.KeepAlive(response);
    } // end of solve
  }
}

/*
 * Computes axial and bending deformation energy for the selected elements in a single load case.
 * After the results and the load-case index are checked, a clone of the model is converted with
 * fe2model. An EnergyVisitor then walks the clone's finite element model for lc_ind, and each
 * selected element reads its two energy lists from that visitor, so visit must run before the
 * loop.
 */
using System;
using System.Collections.Generic;
using Quadaria.Utilities;
using Quadaria.Geometry;
using Quadaria.Models;
using priletix;
using Model = Quadaria.Models.Model;

namespace Quadaria.Results
{
  public static class DeformEnergy
  {
    public static void solve(Model model_in, int lc_ind, List<String> ret_elem_ids,
                              out List<List<Double>> axial_def_energy, out List<List<Double>> bending_def_energy)
    {
      model_in.check_results_availability();
      model_in.check_loadcase_index(lc_ind);

      axial_def_energy      = new List<List<Double>>();
      bending_def_energy    = new List<List<Double>>();

      // deep copy of the model
      Model model = model_in.Clone() as Model;
      // make sure that the fe_model of the copy contains the lines
      model.fe2model();

      List<Int32> ret_elem_ind = model.element_selector.select(ret_elem_ids);

      EnergyVisitor ev = new EnergyVisitor(model.febmodel, model.febmodel.state(lc_ind), lc_ind);
      ev.visit(model.febmodel);
      foreach(Int32 i in ret_elem_ind)
      {
        List<Double> axial, bending;
        model.elems[i].deformationEnergy(model, ev, out axial, out bending);
        axial_def_energy.Add(axial);
        bending_def_energy.Add(bending);
      }
    }
  }
}

/*
 * Computes axial and bending deformation energies per load case for selected elements, working on
 * a converted clone of the model. If member forces are missing after fe2model, the lists stay
 * empty. Otherwise an energy visitor runs over the whole finite element model for each load case,
 * and each selected element reads its energies from it. Results are indexed by load case, then
 * selected element, then the element's own entries.
 */
using System.Collections.Generic;

using priletix;
using Model = Quadaria.Models.Model;
using Quadaria.Geometry;
using Quadaria.Elements;
using Quadaria.Models;


namespace Quadaria.Utilities
{
  // computes the axial and bending deformation energies for load case
  public class DeformEnergy_1_OBSOLETE
  {
    #region public methods
    public static void solve
      (Model model_in, List<string> ret_elem_ids, out List<List<List<double>>> axial_def_energy,
      out List<List<List<double>>> bending_def_energy)
    {
      axial_def_energy = new List<List<List<double>>>();
      bending_def_energy = new List<List<List<double>>>();

      // The finite element conversion runs on the clone, not on model_in.
      Model model = model_in.Clone();
      model.fe2model();

      if (model.febmodel == null || !model.febmodel.memberForcesReady())
        return;
      List<int> selected_elem_inds = model.element_selector.select(ret_elem_ids);

      for (int lc = 0; lc < model.numLC; lc++)
      {
        var axs = new List<List<double>>();
        var bens = new List<List<double>>();

        EnergyVisitor vi = new EnergyVisitor(model.febmodel, model.febmodel.state(lc), lc);
        vi.visit(model.febmodel); // also computes fourierdisplacements
        foreach (int elem_ind in selected_elem_inds)
        {
          List<double> elem_axs, elem_bends;
          model.elems[elem_ind].deformationEnergy(model, vi, out elem_axs, out elem_bends);
          axs.Add(elem_axs);
          bens.Add(elem_bends);
        }

        axial_def_energy.Add(axs);
        bending_def_energy.Add(bens);
      }
    }
    #endregion
  }
}

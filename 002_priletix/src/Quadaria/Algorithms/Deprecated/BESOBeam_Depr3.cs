/*
 * Runs a BESODesigner optimisation that switches elements of a cloned model on and off. solve
 * copies the model, its elements and its FE model, and marks non-shell elements that are already
 * inactive as inactive in the FE model. It then builds Deform and Response and configures the
 * designer with the chosen load cases and factors. addBESOElements registers the element groups
 * the designer may change. After optimize, the final FE activation is copied onto cloned model
 * elements, and the per-step activation histories, final activation states, weight distribution
 * and maximum displacement are returned as managed lists.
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

namespace Quadaria.Algorithms.Deprecated
{
  public class BESOBeam_Depr3
  {
    public static void solve(
        Quadaria.Models.Model in_model,
        List<string> elem_ids,
        List<int> load_case_inds,
        double mass_ratio,
        int n_mass_iter,
        int n_max_iter,
        double tenfac,
        double comfac,
        double shefac,
        double momfac,
        double stepfac,
        double mindist,
        double cutrate,
        out List<List<bool>> history,
        out List<bool> model_activation_state,
        out List<double> weights,
        out double max_disp,
        out Quadaria.Models.Model model)
    {
      model = in_model.Clone();
      model.cloneElements();
      model.deepCloneFEModel();

      var eliminated_systems = TenComEliminator.elementsToBeProcessed(model, elem_ids);

      priletix.VectInt ll_inds = new priletix.VectInt();
      // Each requested load case index is checked against the model before it is handed to the
      // designer.
      foreach (int i in load_case_inds)
      { model.check_loadcase_index(i); ll_inds.Add(i); }
      // Values of 1.0 or more are rejected before any solver object is built.
      if (cutrate >= 1.0)
      {
        throw new Exception("WLimit >= 1 means that all elements will be set inactive after last iteration.");
      }

      // set all inactive elements to inactive for the priletix-model, but ignore shells
      foreach (Quadaria.Elements.ModelElement elem in model.elems)
      {
        if (!elem.is_active)
        {
          // Shells are left as they are here, matching addBESOElements, which never registers
          // shells.
          if (!(elem is ModelShell))
            model.febmodel.element(elem.fe_id).setInactive();
        }
      }

      // prepare the static problem
      priletix.Deform deform = new priletix.Deform(model.febmodel);
      priletix.Response response = new priletix.Response(deform);

      // if that kind of optimiztion is possible prepare the problem
      priletix.BESODesigner BESO = new priletix.BESODesigner(response, ll_inds,
              tenfac, comfac, shefac, momfac, mass_ratio, n_mass_iter, n_max_iter);
      BESO.pilgrimStepFactor(stepfac);
      BESO.minElemDistance(mindist);
      BESO.minElemWeightRatio(cutrate);
      addBESOElements(elem_ids, model, BESO);

      // optimize
      try
      {
        BESO.optimize();
        max_disp = BESO.maxDisplacement();
      }
      catch
      {
        throw new Exception("Singular stiffness matrix: Can not solve static system. " +
          "Make sure that boundary conditions are set so that the structure can not " +
          "move in rigid body modes. It could also be a result of the " +
          "ESO/BESO procedure.");
      }

      // update the Model
      List<Quadaria.Elements.ModelElement> nm_eles = new List<Quadaria.Elements.ModelElement>(model.elems.Count);
      // Each element is cloned and given the activation its FE element ended with; then the whole
      // list is replaced, so the flag is set on the clone rather than on the listed element.
      for (int i = 0; i < model.elems.Count; ++i)
      {
        Quadaria.Elements.ModelElement nm_ele = model.elems[i].Clone();
        nm_ele.is_active = model.febmodel.element(nm_ele.fe_id).isActive();
        nm_eles.Add(nm_ele);
      }
      model.elems = nm_eles;

      // write the history lists into the history
      history = new List<List<bool>>(BESO.numberOfHistories());
      // One bool list per stored history step, copied entry by entry from the native vector.
      for (int i = 0; i < BESO.numberOfHistories(); ++i)
      {
        priletix.VectBool vec_activation = BESO.history(i);
        List<bool> lst_activation = new List<bool>(vec_activation.Count);
        foreach (bool i_value in vec_activation)
        { lst_activation.Add(i_value); }
        history.Add(lst_activation);
      }

      // parse the current state of the model
      model_activation_state = new List<bool>(model.elems.Count);
      foreach (Quadaria.Elements.ModelElement elem in model.elems)
      {
        model_activation_state.Add(elem.is_active);
      }

      // write the weights
      priletix.VectReal vec_weights = BESO.weightsDitribution();
      weights = new List<double>(vec_weights.Count);
      foreach (double val in vec_weights)
      { weights.Add(val); }


      // Keeps the native-backed wrappers reachable until the results have been copied out above.
      GC.KeepAlive(ll_inds);
      GC.KeepAlive(BESO);
      GC.KeepAlive(deform);
      GC.KeepAlive(response);
    } // end of solve

    /// <summary>
    /// Registers groups in one of three ways. With no ids, every non-shell element becomes its own
    /// group. With one id, each non-shell element it selects becomes its own group. With several
    /// ids, each id becomes one group holding all its non-shell elements; for example, ids A and B,
    /// where A selects three beams, give two groups, the first with three members. In that last
    /// case a group is added even when its id selects only shells.
    /// </summary>
    protected static void addBESOElements(List<string> elem_ids, Quadaria.Models.Model model, priletix.BESODesigner BESO)
    {
      if (elem_ids.Count == 0)
      {
        for (int i = 0; i < model.elems.Count; ++i)
        {
          if (!(model.elems[i] is ModelShell))
          {
            priletix.BESOGroup BESOgroup = new priletix.BESOGroup();
            // The wrapper is marked as not owning its native object, so collecting it does not
            // delete the group after it has been handed to the designer.
            BESOgroup.swigCMemOwn = false;
            priletix.BESOElem BESOel = new priletix.BESOElem(model.febmodel.element(model.elems[i].fe_id));
            BESOel.swigCMemOwn = false;
            BESOgroup.add(BESOel);
            BESO.add(BESOgroup);
          }
        }
      }
      else if (elem_ids.Count == 1)
      {
        List<int> ids = model.element_selector.select(elem_ids[0]);
        foreach (int id in ids)
        {
          if (!(model.elems[id] is ModelShell))
          {
            priletix.BESOGroup BESOgroup = new priletix.BESOGroup();
            BESOgroup.swigCMemOwn = false;
            priletix.BESOElem BESOel = new priletix.BESOElem(model.febmodel.element(model.elems[id].fe_id));
            BESOel.swigCMemOwn = false;
            BESOgroup.add(BESOel);
            BESO.add(BESOgroup);
          }
        }
      }
      else
      {
        foreach (string s in elem_ids)
        {
          priletix.BESOGroup BESOgroup = new priletix.BESOGroup();
          BESOgroup.swigCMemOwn = false;
          List<int> ids = model.element_selector.select(s);
          foreach (int id in ids)
          {
            if (!(model.elems[id] is ModelShell))
            {
              priletix.BESOElem BESOel = new priletix.BESOElem(model.febmodel.element(model.elems[id].fe_id));
              BESOel.swigCMemOwn = false;
              BESOgroup.add(BESOel);
            }
          }
          BESO.add(BESOgroup);
        }
      }
    }
  }
}

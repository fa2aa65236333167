/*
 * Computes shell utilization per finite element for the selected model elements and load cases. It
 * requires calculated displacements, updates member forces and computes member actions for the
 * chosen load cases. It then evaluates each finite element of a selected shell with an elastic
 * cross-section state, collecting one utilization list per shell. If member forces are still not
 * ready, it returns an empty result.
 */
using System;
using System.Collections.Generic;

using priletix;
using Model = Quadaria.Models.Model;
using Quadaria.Geometry;
using Quadaria.Elements;
using Quadaria.Models;
using Quadaria.Results;
using Quadaria.Loads;
using Quadaria.Supports;

using Quadaria.CrossSections;

namespace Quadaria.Utilities
{
  // solves the Eurocode member utilization for shells
  public class Component_Utilization_Shell_0_Deprecated
  {
    #region public methods
    public static void solve
      (Model model,
      List<string> ret_elem_ids,
      int ret_lc_ind,
      out UtilizationResults_Shell model_util,
      out string msg)
    {
      msg = "";
      if (model.febmodel == null || !model.febmodel.displacementsReady())
      {
        throw new Exception("There are no calculated results available for the model." +
          " Did you forget to calculate the model?");
      }

      Deform dform = new Deform(model.febmodel);
      Response resp = new Response(dform);
      resp.updateMemberForces();

      // define list of result which should be return
      model_util = new UtilizationResults_Shell();
      if (!model.febmodel.memberForcesReady()) return;

      // define vaiable if just one loadcase should be taken into account
      int lc_start = 0, lc_end = model.numLC;
      // A negative load case index selects all load cases; any other index must be below numLC and
      // selects that single case.
      if (!(ret_lc_ind < 0))
      {
        if (ret_lc_ind >= model.numLC)
        {
          throw new Exception("Loadcase index " + ret_lc_ind.ToString()
            + " is out of range.");
        }
        lc_start = ret_lc_ind;
        lc_end = ret_lc_ind + 1;
      }

      // computes the according member actions
      priletix.VectInt complc = new VectInt();
      for (int lc_i = lc_start; lc_i < lc_end; lc_i++)
        complc.Add(lc_i);
      priletix.ActionVisitor af = new priletix.ActionVisitor(model.febmodel, complc, 0);
      af.visit(model.febmodel.elements());

      // define PRILETIX-object within dBucklingLength is defined
      priletix.BucklingLength bucklen = new priletix.BucklingLength(model.febmodel);

      // visit each selected element and solve Eurocode check
      List<int> fe_inds = model.element_selector.select(ret_elem_ids);
      // Inactive elements add no entry at all, while non-shell elements add a default one. Entries
      // therefore line up with fe_inds only when every selected element is active.
      foreach (int fe_ind in fe_inds)
      {
        if (!model.elems[fe_ind].is_active)
        {
          continue;
        }
        ModelShell model_shell = model.elems[fe_ind] as ModelShell;
        if (model_shell == null)
        {
          model_util.addDefault();
        }
        else
        {
          // compute material factor epsilon
          double epsilon
            = Math.Sqrt(235000.0 / model.elems[fe_ind].crosec.material.fy(0));
          bool elem_can_buckle = model_shell.canBuckle;
          List<double> utilization = new List<double>();
          // Each model shell spans finite element indices from fe_ind_begin up to, but not
          // including, fe_ind_end, giving one utilization per finite element.
          for (int fe_index = model_shell.fe_ind_begin;
              fe_index < model_shell.fe_ind_end; fe_index++)
          {
            priletix.VectElem fe_els = new priletix.VectElem();
            priletix.Element fe = model.febmodel.element(fe_index);
            fe_els.Add(fe);
            priletix.ElementCroSec crosec = fe.crosec();
            priletix.CroSecState cstate = new priletix.ElasticCroSecState_EC3(fe_els, elem_can_buckle);
            double elem_shell_util = cstate.utilization(af, bucklen, crosec);
            utilization.Add(elem_shell_util);
            // prevent garbage collection
            GC.KeepAlive(fe_els);
            // Keeps these objects reachable until after the utilization call has used them,
            // together with fe_els above.
            GC.KeepAlive(crosec);
            GC.KeepAlive(cstate);
          }
          model_util.util.Add(utilization);
        }
      }

      // prevent garbage collection
      GC.KeepAlive(bucklen);
      // The objects shared by all elements likewise stay reachable until every element has been
      // evaluated.
      GC.KeepAlive(af);
      GC.KeepAlive(resp);
      GC.KeepAlive(dform);
    }
    #endregion
  }
}

/*
 * Reads six section-force components at points along the selected elements, for one load case or
 * for all of them. Unlike the readers that clone the model, it writes the result spacing settings
 * straight onto the passed model and writes the saved values back after the loops, so after a
 * normal return the caller sees them unchanged. The output nests as model_state[load
 * case][element][point][component], and each innermost list holds stat.force(0) through
 * stat.force(5).
 */
using System;
using System.Collections.Generic;
using Quadaria.Utilities;
using Quadaria.Geometry;
using Quadaria.Models;
using Quadaria.Elements;
using priletix;
using Model = Quadaria.Models.Model;

namespace Quadaria.Results
{
  public static class BeamForces
  {
    public static void solve(Model model, 
                             List<String> ret_elem_ids,
                             int ret_lc_ind,
                             double max_res_dist, int max_res_num,
                             out List<List<List<List<Double>>>> model_state)
    {
      model.check_results_availability();

      // backup old settings
      double backup_max_sect_len = model.dp.basic.maxSectLength;
      int backup_element_sect_n = model.dp.beam.elementSectNumber;
      // edit settings
      model.dp.basic.maxSectLength = max_res_dist;
      model.dp.beam.elementSectNumber = max_res_num;

      model_state = new List<List<List<List<double>>>> (model.numLC);

      // Quadaria/Grasshopper index of load cases
      int lb = 0;
      int ub = model.numLC;
      // A negative ret_lc_ind means all load cases; any other value limits the loop to that one
      // index, which check_loadcase_index tests before it is used.
      if (ret_lc_ind >= 0)
      {
        lb = ret_lc_ind;
        ub = ret_lc_ind + 1;
      }

      List<Int32> ret_elem_ind = model.element_selector.select(ret_elem_ids);

      for (int lc = lb; lc < ub; lc++)
      {
        model.check_loadcase_index(lc);

        List<List<List<double>>> tmp_model_state = new List<List<List<double>>>(model.numLC);

        foreach (Int32 i in ret_elem_ind)
        {
          ModelElement elem = model.elems[i];

          ElementStates elem_stats = elem.getElementStates(model, lc + model.numLC, false);

          List<List<double>> tmp_elem_state = new List<List<double>>(elem_stats.nStates());

          foreach (PointState stat in elem_stats.states)
          {
            List<double> tmp_node_state = new List<double>(6);
            // Exactly six components are read for each point, in index order 0 to 5.
            for (int ci = 0; ci < 6; ci++)
            {
              tmp_node_state.Add(stat.force(ci));
            }
            tmp_elem_state.Add(tmp_node_state);
          }
          tmp_model_state.Add(tmp_elem_state);
        }
        model_state.Add(tmp_model_state);
      }
      // restore settings
      model.dp.basic.maxSectLength = backup_max_sect_len;
      model.dp.beam.elementSectNumber = backup_element_sect_n;
    }
  }
}

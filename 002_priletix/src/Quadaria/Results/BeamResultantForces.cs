/*
 * Collects one resultant normal force, shear force and moment for each selected straight-line
 * element, for one load case or for all of them. The section settings are changed on the passed
 * model while the loops run and are restored afterwards. N, V and M are each indexed [load
 * case][element] and are filled in step, so the same position refers to the same element in all
 * three.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quadaria.Utilities;
using Quadaria.Geometry;
using Quadaria.Models;
using Quadaria.Elements;
using priletix;
using Model = Quadaria.Models.Model;

namespace Quadaria.Results
{
  public static class BeamResultantForces
  {
    public static void solve(Model model, 
                             List<String> ret_elem_ids, int ret_lc_ind, 
                             double max_res_dist, int max_res_num, 
                             out List<List<Double>> N, out List<List<Double>> V, out List<List<Double>> M)
    {
      model.check_results_availability();

      N = new List<List<Double>>(model.numLC);
      V = new List<List<Double>>(model.numLC);
      M = new List<List<Double>>(model.numLC);

      // backup old settings
      double backup_max_sect_len = model.dp.basic.maxSectLength;
      int backup_element_sect_n = model.dp.beam.elementSectNumber;
      // edit settings
      model.dp.basic.maxSectLength = max_res_dist;
      model.dp.beam.elementSectNumber = max_res_num;

      // Quadaria/Grasshopper index of load cases
      int lb = 0;
      int ub = model.numLC;
      if (ret_lc_ind >= 0)
      {
        lb = ret_lc_ind;
        ub = ret_lc_ind + 1;
      }

      List<Int32> ret_elem_ind = model.element_selector.select(ret_elem_ids);

      for (int lc = lb; lc < ub; lc++)
      {
        model.check_loadcase_index(lc);

        List<double> tmp_N = new List<double>(model.elems.Count);
        List<double> tmp_V = new List<double>(model.elems.Count);
        List<double> tmp_M = new List<double>(model.elems.Count);

        foreach (Int32 i in ret_elem_ind)
        {
          ModelElement elem = model.elems[i];
          // Selected elements that are not ModelElementStraightLine are skipped, so list positions
          // count only the straight-line elements. For example, selecting a line, a non-line
          // element and a line yields two entries, and index 1 refers to the third selection.
          if (elem is ModelElementStraightLine)
          {
            Double n, v, m;
            elem.resultantCroSecForces(model, lc + model.numLC, out n, out v, out m);
            tmp_N.Add(n);
            tmp_V.Add(v);
            tmp_M.Add(m);
          }
        }
        N.Add(tmp_N);
        V.Add(tmp_V);
        M.Add(tmp_M);
      }
      // restore settings
      model.dp.basic.maxSectLength = backup_max_sect_len;
      model.dp.beam.elementSectNumber = backup_element_sect_n; 
    }
  }
}

/*
 * Collects global translational and rotational displacements at points along the selected
 * elements, for one load case or for all of them. The input model is cloned and converted with
 * fe2model, and the result spacing settings are written to the clone rather than to model_in. For
 * each load case and each selected element, getElementStates yields point states. The global
 * translation and rotation vectors of those states are copied into trans[lc][element][point] and
 * rot[lc][element][point], so both outputs share that nesting.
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
  public static class BeamDisplacements
  {
    public static void solve(
                              Model model_in, 
                              List<String> ret_elem_ids,                              
                              int ret_lc_ind,
                              double max_res_dist, 
                              int results_n,
                              out List<List<List<Vector3>>> trans,
                              out List<List<List<Vector3>>> rot)
    {     

      model_in.check_results_availability();
      
      trans = new List<List<List<Vector3>>>();
      rot = new List<List<List<Vector3>>>();

      // deep copy of the model
      Model model = model_in.Clone() as Model;
      // make sure that the fe_model of the copy contains the lines
      model.fe2model();
      model.dp.basic.maxSectLength = max_res_dist;
      model.dp.beam.elementSectNumber = results_n;

      // Quadaria/Grasshopper index of load cases
      int lb = 0;
      int ub = model.numLC;
      // A negative ret_lc_ind selects every load case from 0 to numLC - 1; any other value selects
      // only that one. For example, ret_lc_ind = 2 gives lb = 2 and ub = 3, so each output gets a
      // single entry.
      if (ret_lc_ind >= 0)
      {
        lb = ret_lc_ind;
        ub = ret_lc_ind + 1;
      }

      List<Int32> ret_elem_ind = model.element_selector.select(ret_elem_ids);

      for (int lc = lb; lc < ub; lc++)
      {
        model.check_loadcase_index(lc);

        List<List<Vector3>> tmp_trans = new List<List<Vector3>>();
        List<List<Vector3>> tmp_rot = new List<List<Vector3>>();

        foreach(Int32 i in ret_elem_ind)
        {
          List<Vector3> tmp_trans_1 = new List<Vector3>();
          List<Vector3> tmp_rot_1 = new List<Vector3>();

          // The load-case index handed to getElementStates is lc + numLC, not lc; the other beam
          // result readers pass the same offset.
          ElementStates elem_stats = model.elems[i].getElementStates(model, lc + model.numLC, false);
          Element elem = model.febmodel.element(model.elems[i].fe_id);
          CooSys elem_local_cs = model.febmodel.state(lc).elemState(elem.id_num()).coosys();

          foreach (PointState stat in elem_stats.states)
          {
            Vec3d f_trans = stat.dispTransGlobal();
            Vector3 trans_vec = new Vector3(f_trans.x(), f_trans.y(), f_trans.z());
            tmp_trans_1.Add(trans_vec);
            Vec3d f_rot = stat.dispRotGlobal();
            Vector3 rot_vec = new Vector3(f_rot.x(), f_rot.y(), f_rot.z());
            tmp_rot_1.Add(rot_vec);
          }
          tmp_trans.Add(tmp_trans_1);
          tmp_rot.Add(tmp_rot_1);
        }
        trans.Add(tmp_trans);
        rot.Add(tmp_rot);
      }
    }
  }
}

/*
 * Prepares every mesh load in a load list for the model, in parallel. Each MeshLoad entry is
 * replaced by its clone, so the caller's originals are left unchanged. A shared dictionary guarded
 * by a static lock makes sure the model loads for each distinct ModelUnitLoads key are computed by
 * only one thread. The costly calculateModelLoads call runs outside the lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quadaria.Geometry;
using Quadaria.Utilities;
using Quadaria.Elements;
using Quadaria.Nodes;
using System.Threading.Tasks;

namespace Quadaria.Loads {
  using priletix;
  using Node = Quadaria.Nodes.Node;

  public class MeshLoadBuilder {
    private List<ModelElement> elems_ = new List<ModelElement>();
    private NKDTreeDupli nodes_tree_;
    private ItemSelector elem_id2ind_ = new ItemSelector();
    private List<Node> nodes_;
    protected double limit_dist_ = 0;

    public Dictionary<ModelUnitLoads, ModelUnitLoads>
      model_unit_mesh_loads = new Dictionary<ModelUnitLoads, ModelUnitLoads>();

    public MeshLoadBuilder(NKDTreeDupli nodes_tree,
      List<Node> nodes, List<ModelElement> elems, ItemSelector elem_id2ind,
      double limit_dist) {
      nodes_tree_ = nodes_tree;
      nodes_ = nodes;
      elems_ = elems;
      elem_id2ind_ = elem_id2ind;
      limit_dist_ = limit_dist;
    }

    public void InitMeshUnitLoads(List<Load> loads)
    {
      try {
        // Each task writes only its own index of loads, so the writes never overlap.
        Parallel.For(0, loads.Count, i => this.calculateMeshUnitLoad(i, loads, model_unit_mesh_loads));
      } catch(AggregateException ae) {
        // Only the first inner exception's message survives; the rest are dropped.
        throw new Exception(ae.InnerException.Message);
      }
    }

    /// <summary>
    /// Static, so every builder in the process shares this lock.
    /// </summary>
    private static readonly object _locker = new object();

    void calculateMeshUnitLoad(int load_ind, List<Load> loads,
      Dictionary<ModelUnitLoads, ModelUnitLoads> model_unit_mesh_loads) {
      if (loads[load_ind] is MeshLoad) {
        // The clone holds its own ModelUnitLoads copy. Whether two clones count as one key depends
        // on the equality of ModelUnitLoads.
        MeshLoad ml = (MeshLoad)loads[load_ind].Clone();
        loads[load_ind] = ml;

        ModelUnitLoads mul = ml.model_unit_loads;
        bool calc_ml;
        lock (_locker) {
          // Checking and inserting under one lock means only one thread claims a given key.
          calc_ml = !model_unit_mesh_loads.ContainsKey(mul);
          if (calc_ml)
            model_unit_mesh_loads[mul] = mul;
        }
        if (calc_ml)
          mul.calculateModelLoads(nodes_tree_, limit_dist_, nodes_, elems_, elem_id2ind_);
      }
    }


  }
}

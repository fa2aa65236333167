/*
 * Returns global translational and rotational displacements of every node for every load case,
 * after checking that results exist. Both outputs are indexed by load case, then node in
 * model.nodes order, with each Vec3d copied into a Vector3.
 */
using System.Collections.Generic;

using priletix;
using Node = Quadaria.Nodes.Node;
using Model = Quadaria.Models.Model;
using Quadaria.Geometry;
using Quadaria.Elements;
using Quadaria.Models;

using Quadaria.Nodes;

namespace Quadaria.Utilities
{
  // computes nodal displacements
  public class NodalDisp_Deprecated_1
  {
    #region public methods
    public static void Solve(Model model, out List<List<Vector3>> trans, out List<List<Vector3>> rotat)
    {
      model.check_results_availability();

      trans = new List<List<Vector3>>();
      rotat = new List<List<Vector3>>();
      for (int lc = 0; lc < model.numLC; lc++)
      {
        var transnodal = new List<Vector3>();
        var rotnodal = new List<Vector3>();
        foreach (Node node in model.nodes)
        {
          // Each node's state is fetched by its ind from the load case state.
          NodeState ns = model.febmodel.state(lc).nodeState(node.ind);
          Vec3d tmp = ns.disp_trans_global();
          transnodal.Add(new Vector3(tmp.x(), tmp.y(), tmp.z()));
          tmp = ns.disp_rotat_global();
          rotnodal.Add(new Vector3(tmp.x(), tmp.y(), tmp.z()));
        }
        trans.Add(transnodal);
        rotat.Add(rotnodal);
      }
    }
    #endregion
  }
}

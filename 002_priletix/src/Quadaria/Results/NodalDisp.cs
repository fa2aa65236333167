using System.Collections.Generic;

using Quadaria.Utilities;
using Quadaria.Supports;
using Quadaria.Geometry;
using Quadaria.Models;

namespace Quadaria.Results
{
  /// <summary>
  /// Subprogram for requesting the nodal displacements of a model.
  /// </summary>
  public static class NodalDisp
  {
    /// <summary>
    /// Collects the x,y,z displacement and rotation vectors
    /// covering the nodes of the model. The index 'lc_ind' determines the 
    /// load case.
    /// </summary>
    /// <param name="model">
    /// A 'Quadaria.Models.Model'
    /// </param>
    /// <param name="lc_ind">
    /// The index of the load case that evaluated displacement.
    /// </param>
    /// <returns name="trans">
    /// A List[Vector3], translational displacement values global
    /// cosy.
    /// </returns>
    /// <returns name="rotat">
    /// A List[Vector3], rotational displacement values global
    /// cosy.
    /// </returns>
    public static void solve(
        Quadaria.Models.Model model,
        int lc_ind,
        out List<Vector3> trans,
        out List<Vector3> rotat) {
      // Both checks run before the lists exist, so a failed check leaves nothing half filled.
      model.check_results_availability();
      model.check_loadcase_index(lc_ind);

      trans = new List<Vector3>();
      rotat = new List<Vector3>();

      // The output follows the order of model.nodes; each node's state is looked up by its ind,
      // not by its list position.
      foreach (Quadaria.Nodes.Node n in model.nodes) {
        priletix.NodeState s = model.febmodel.state(lc_ind).nodeState(n.ind);
        // Translation and rotation are both global vectors and are written to lists with matching
        // indexes.
        priletix.Vec3d disp = s.disp_trans_global();
        trans.Add(new Vector3(disp.x(), disp.y(), disp.z()));
        disp = s.disp_rotat_global();
        rotat.Add(new Vector3(disp.x(), disp.y(), disp.z()));
      }
    }
  }
}

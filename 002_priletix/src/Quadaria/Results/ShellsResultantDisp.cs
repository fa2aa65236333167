/*
 * Colors each visible, active shell by resultant nodal displacement on its displaced shape. It
 * copies the shell mesh and moves vertex i to the displaced position of the i-th shell node. The
 * vertex value is the square root of that node's squared displacement, combined with the model's
 * superposition factors.
 */
using System;

using priletix;
using Model = Quadaria.Models.Model;
using Quadaria.Geometry;
using Quadaria.Elements;
using Quadaria.Models;
using System.Windows.Forms;
using Quadaria.Utilities;

namespace Quadaria.Results
{
  public class ShellsResultantDisp : ElementsResultantDisp
  {
    #region constructors
    public ShellsResultantDisp(Model model, int layer_ind, ResultsRenderLimits render_lims)
      : base(model, layer_ind, render_lims)
    { }
    #endregion

    #region overrides
    public override void VisitShell(ModelShell shell)
    {
      if (!shell.is_visible || !shell.is_active) return;
      IMesh res_mesh = shell.mesh.DuplicateMesh();
      res_mesh.ClearVertexColors();
      _meshes.Add(res_mesh);

      int i = 0;
      foreach (int node_ind in shell.node_inds)
      {
        double res_dis = Math.Sqrt(model.febmodel.statesCollection().squaredNodalDisplacement(
          model.nodes[node_ind].ind, model.superimpFacsStates));

        _res_values.Add(res_dis);
        res_mesh.SetVertex(i++, model.nodes[node_ind].pos_disp);
      }
    }
    #endregion
  }
}

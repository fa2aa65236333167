/*
 * Draws the utilization of each visible, active shell as a colored, displaced copy of its mesh,
 * with values shown as percent through a factor of 100. Each node takes whichever result, from z =
 * 1 or z = -1, has the larger magnitude, and keeps that result's sign. Node values and vertices
 * follow node_inds order.
 */
using System;
using Quadaria.Geometry;
using Quadaria.Elements;
using priletix;
using Quadaria.Utilities;

namespace Quadaria.Results
{
  public class ShellsUtilisationMesh : ColoredMeshResultsVisitor
  {
    protected SurfaceResultTag _res_tag;
    protected double _z_rel;

    public ShellsUtilisationMesh(
      Models.Model model, int layer_ind, ResultsRenderLimits render_lims, SurfaceResultTag tag, double z
    ) : base(
      model, layer_ind, 100,
      "utilization",
      INIReader.Instance().asString("legend_utilization_number_fmt", "{0,9:0.0}%"),
      render_lims
    )
    {
      _color_scheme = "shell_utilization_legend_colors";
      _res_tag = tag;
      _z_rel = z;
    }

    public override void VisitShell(ModelShell shell)
    {
      if (!shell.is_visible || !shell.is_active) return;

      IMesh dispShell = shell.mesh.DuplicateMesh();
      // Clears colors copied from the shell mesh so that only result coloring applies.
      dispShell.ClearVertexColors();

      ShellMesh shellm = shell.feMesh(model);

      _l_header = "utilization";
      _l_factor = 100;

      ValueDistributionType dist_t = Utils.valueDistributionType(
        INIReader.Instance().asString(
          "nodal_mesh_results_from_elements", "average"));
      VectReal vec1 = shellm.nodalScalarResult(
        model.febmodel, _res_tag, 1, model.superimpFacsStates, _layer_ind, dist_t);
      VectReal vec2 = shellm.nodalScalarResult(
        model.febmodel, _res_tag, -1, model.superimpFacsStates, _layer_ind, dist_t);
      foreach (int n in shell.node_inds) {
        int fem_ind = shellm.meshInd(n);
        // E.g. 0.4 on top and -0.7 on the bottom give -0.7; equal magnitudes take the bottom
        // value.
        double val = Math.Abs(vec1[fem_ind]) > Math.Abs(vec2[fem_ind]) ? vec1[fem_ind] : vec2[fem_ind];
        _res_values.Add(val);
      }

      int im = 0;
      foreach (int n in shell.node_inds) {
        dispShell.SetVertex(im++, model.nodes[n].pos_disp);
      }
      _meshes.Add(dispShell);
    }
  }
}

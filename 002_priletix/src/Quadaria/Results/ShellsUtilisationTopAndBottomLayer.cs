using System;
using System.Collections.Generic;
using System.Linq;

using priletix;
using Model = Quadaria.Models.Model;
using Quadaria.CrossSections;
using Quadaria.Elements;
using Quadaria.Geometry;
using Quadaria.Loads;
using Quadaria.Models;
using Quadaria.Supports;
using Quadaria.Utilities;

namespace Quadaria.Results
{
  public class ShellsUtilisationTopAndBottomLayer : ColoredMeshResultsVisitor
  {
    #region constructors
    /// <summary>
    /// A length factor of 100 turns the utilization ratio into the percentage shown by the default
    /// format; for example, 0.85 becomes 85.0%.
    /// </summary>
    public ShellsUtilisationTopAndBottomLayer(Model model, int layer_ind, ResultsRenderLimits render_lims)
      : base(model, layer_ind, 100,
      "utilization", INIReader.Instance().asString("legend_utilization_number_fmt", "{0,9:0.0}%"),
      render_lims)
    {
      _color_scheme = "shell_utilization_legend_colors";
    }
    #endregion

    #region overrides
    public override void VisitBeam(ModelBeam beam)
    { }

    public override void VisitTruss(ModelTruss truss)
    { }

    public override void VisitShell(ModelShell shell)
    {
      if (!shell.is_visible || !shell.is_active) return;
      List<double> height = new List<double>(shell.mesh.Vertices.Count);
      List<double> eccent = new List<double>(shell.mesh.Vertices.Count);
      List<int> num_items = new List<int>(shell.mesh.Vertices.Count);
      for (int i = 0; i < shell.mesh.Vertices.Count; i++)
      {
        height.Add(0D);
        eccent.Add(0D);
        num_items.Add(0);
      }

      IMesh mesh = shell.mesh.DuplicateMesh();

      for (int f = 0; f < shell.mesh.Faces.Count; f++)
      {
        // Reads the requested layer of every face directly, so each face's cross-section must have
        // at least _layer_ind + 1 layers.
        ShellLayer layer = ((CroSec_Shell)shell.crosec).elem_crosecs[f].layers[_layer_ind];

        double thickness = layer.height;
        double eccentricity = layer.eccent;
        height[shell.mesh.Faces[f].A] += thickness;
        height[shell.mesh.Faces[f].B] += thickness;
        height[shell.mesh.Faces[f].C] += thickness;
        eccent[shell.mesh.Faces[f].A] += eccentricity;
        eccent[shell.mesh.Faces[f].B] += eccentricity;
        eccent[shell.mesh.Faces[f].C] += eccentricity;
        num_items[shell.mesh.Faces[f].A]++;
        num_items[shell.mesh.Faces[f].B]++;
        num_items[shell.mesh.Faces[f].C]++;
      }
      for (int v = 0; v < shell.mesh.Vertices.Count; v++)
      {
        if (num_items[v] == 0) continue;
        // Twice the count gives the average half thickness, so the surfaces sit half a layer above
        // and below the eccentric midplane.
        height[v] /= 2 * num_items[v];
        eccent[v] /= num_items[v];
      }
      // How element results become nodal values is read from the INI file, defaulting to
      // averaging.
      ValueDistributionType res_val_dist_type
        = Quadaria.Utilities.Utils.valueDistributionType(
        INIReader.Instance().asString("nodal_mesh_results_from_elements", "average"));

      // Draws the bottom and top faces of one shell layer on the displaced shape, colored by
      // signed utilization. Height and eccentricity are averaged per vertex, and the displaced
      // nodes are shifted along their normals for each side. For each side, a nodal utilization
      // vector from the finite element shell mesh supplies one value per node.
      ShellMesh fe_mesh = shell.feMesh(model);
      List<Quadaria.Geometry.Vector3> normals = shell.dispNormalVectors(model);

      for (int sign = -1; sign < 2; sign += 2)
      {
        // The same sign that offsets the surface is passed to the result query, so each side pairs
        // with the value computed for that sign.
        VectReal u_nodal
          = fe_mesh.nodalScalarResult(
          model.febmodel, priletix.SurfaceResultTag.util_signed, sign, model.superimpFacsStates,
          _layer_ind, res_val_dist_type);

        IMesh res_layer_mesh = mesh.DuplicateMesh();
        for (int c = 0; c < shell.node_inds.Count; c++)
        {
          // The nodal result vector follows the finite element mesh, so vertex c reads its mesh index.
          _res_values.Add(u_nodal[fe_mesh.meshInd(shell.node_inds[c])]);
          Point3 new_vertex = model.nodes[shell.node_inds[c]].pos_disp
            + (sign * height[c] + eccent[c]) * normals[c];
          res_layer_mesh.SetVertex(c, new_vertex);
        }
        // The bottom surface, added first, is flipped to reverse its orientation relative to the
        // top.
        if (sign == -1)
        {
          res_layer_mesh.Flip(true, true, true);
        }

        _meshes.Add(res_layer_mesh);
      }
    }
    #endregion
  }
}

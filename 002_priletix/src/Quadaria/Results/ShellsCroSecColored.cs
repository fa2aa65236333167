/*
 * Draws the bottom and top faces of one shell layer at displaced positions, colored by the layer's
 * thickness. For each visible, active shell, it averages layer height and eccentricity over the
 * faces touching each vertex. It then offsets the displaced nodes along their normals by minus and
 * plus half the height, plus the eccentricity. For each side it adds one mesh and one value per
 * node.
 */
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
  public class ShellsCroSecColored : ColoredMeshResultsVisitor
  {
    #region constructors
    public ShellsCroSecColored(Model model, int layer_ind, ResultsRenderLimits render_lims)
      : base(
      model, layer_ind,
      UnitsConversionFactories.Conv().cm().toUnit(1),
      "thickness" + UnitsConversionFactories.Conv().cm().unitB,
      INIReader.Instance().asString("legend_resdisp_number_fmt", "{0,9:0.00e+00}"),
      render_lims)
    {
      // Picks the thickness palette instead of the inherited default scheme.
      _color_scheme = "thickness_legend_colors";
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

      CroSec_Shell shellcro = shell.crosec as CroSec_Shell;
      InfiniteList<CroSec_Shell_ElemData> elem_layers = shellcro.elem_crosecs;

      for (int f = 0; f < shell.mesh.Faces.Count; f++)
      {
        CroSec_Shell_ElemData layers_data = elem_layers[f];
        // Faces whose cross-section has too few layers do not contribute, so vertices touched only
        // by such faces keep zero height and eccentricity.
        if (layers_data.layers.Count <= _layer_ind) continue;

        ShellLayer layer = layers_data.layers[_layer_ind];
        double thickness = layer.height;
        double eccentricity = layer.eccent;
        for (int fp = 0; fp < 3; fp++)
        {
          int vertex_index = shell.mesh.Faces[f][fp];

          height[vertex_index] += thickness;
          eccent[vertex_index] += eccentricity;
          num_items[vertex_index] += 1;
        }
      }

      for (int v = 0; v < shell.mesh.Vertices.Count; v++)
      {
        if (num_items[v] == 0) continue;
        // Dividing by twice the count gives the average half thickness. For example, faces of
        // thickness 0.2 and 0.3 at one vertex give 0.5/4 = 0.125.
        height[v] /= 2 * num_items[v];
        eccent[v] /= num_items[v];
      }

      IMesh mesh = shell.mesh.DuplicateMesh();
      List<Quadaria.Geometry.Vector3> normals = shell.dispNormalVectors(model);

      // sign runs -1 then +1, so the bottom surface comes first in _meshes and its values come
      // before those of the top surface.
      for (int sign = -1; sign < 2; sign += 2)
      {
        IMesh res_layer_mesh = mesh.DuplicateMesh();
        for (int c = 0; c < shell.node_inds.Count; c++)
        {
          // Doubling the half thickness stores the full averaged thickness. Node position c also
          // indexes the per-vertex height, eccentricity and normals.
          _res_values.Add(height[c] * 2);
          Point3 new_vertex = model.nodes[shell.node_inds[c]].pos_disp
            + (sign * height[c] + eccent[c]) * normals[c];
          res_layer_mesh.SetVertex(c, new_vertex);
        }
        if (sign == -1)
        {
          // Flipping the bottom copy reverses its orientation relative to the top surface.
          res_layer_mesh.Flip(true, true, true);
        }

        _meshes.Add(res_layer_mesh);
      }
    }
    #endregion
  }
}

/*
 * Produces a displaced, colored shell mesh of a nodal scalar result at relative height _z_rel and
 * layer _layer_ind. The legend is first set up for strain, and each visit switches the header and
 * factor to stress for the sig1, sig2 and sigV_signed tags. The min and max are taken over both
 * faces, z = -1 and z = 1, so the color range spans the whole thickness, while the drawn values
 * come from _z_rel. Node values and vertices are written in node_inds order so they line up.
 */
using Quadaria.Geometry;
using Quadaria.Elements;
using priletix;
using Quadaria.Utilities;

namespace Quadaria.Results
{
  public class ShellsPrincipalSigEpsMesh : ColoredMeshResultsVisitor
  {
    protected SurfaceResultTag _res_tag;
    protected double _z_rel;

    public ShellsPrincipalSigEpsMesh(
      Models.Model model, int layer_ind, ResultsRenderLimits render_lims,
      SurfaceResultTag tag, double z_rel
    ) : base(
      model, layer_ind,
      UnitsConversionFactories.Conv().mystrain().toUnit(1),
      "strain" + UnitsConversionFactories.Conv().mystrain().unitB,
      INIReader.Instance().asString("legend_strain_number_fmt", "{0,9:0.00e+00}"),
      render_lims
    )
    {
      _res_tag = tag;
      _z_rel = z_rel;
      // Only the three stress tags get their own color scheme; other tags keep whatever the base
      // class set.
      switch(_res_tag) {
      case SurfaceResultTag.sig1:
        _color_scheme = "shell_sig1_legend_colors";
        break;
      case SurfaceResultTag.sig2:
        _color_scheme = "shell_sig2_legend_colors";
        break;
      case SurfaceResultTag.sigV_signed:
        _color_scheme = "shell_sigV_legend_colors";
        break;
      }
    }

    public override void VisitShell(ModelShell shell) {
      if (!shell.is_visible || !shell.is_active) return;

      // A new mesh built from the shell's mesh is moved, leaving the shell's own vertices as they
      // are.
      Mesh3 dispShell = new Mesh3(shell.mesh);

      ShellMesh shellm = shell.feMesh(model);

      if ((_res_tag == SurfaceResultTag.sig1) ||
          (_res_tag == SurfaceResultTag.sig2) ||
          _res_tag == SurfaceResultTag.sigV_signed) {
        _l_header = "stress" + UnitsConversionFactories.Conv().kN_cm2().unitB;
        _l_factor = UnitsConversionFactories.Conv().kN_cm2().toUnit(1);
      }
      // How element results are spread to nodes comes from the INI setting, with "average" as the
      // default.
      ValueDistributionType dist_t = Utils.valueDistributionType(
        INIReader.Instance().asString(
          "nodal_mesh_results_from_elements", "average"));
      // get min and max results value
      double z = -1;
      // Two passes with z = -1 and then z = 1; _min_res and _max_res keep accumulating across
      // shells.
      for(int i = 0; i < 2; i++) {
        VectReal vec = shellm.nodalScalarResult(
          model.febmodel, _res_tag, z, model.superimpFacsStates, _layer_ind, dist_t);
        for(int j = 0; j < vec.Count; j++) {
          _min_res = (_min_res < vec[j]) ? _min_res : vec[j];
          _max_res = (_max_res > vec[j]) ? _max_res : vec[j];
        }
        z += 2;
      }
        
      VectReal res_vec = shellm.nodalScalarResult(
        model.febmodel, _res_tag, _z_rel, model.superimpFacsStates, _layer_ind, dist_t);
      foreach(int n in shell.node_inds) {
        // meshInd maps the model node to its index in the finite-element result vector.
        _res_values.Add(res_vec[shellm.meshInd(n)]);
      }

      int im = 0;
      foreach(int n in shell.node_inds) {
        Point3 pt = model.nodes[n].pos_disp;
        dispShell.SetVertex(im++ , pt);
      }
      _meshes.Add(dispShell);
    }
  }
}

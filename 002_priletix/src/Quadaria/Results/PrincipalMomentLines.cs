using Quadaria.Geometry;
using Quadaria.Models;
using System;
using System.Collections.Generic;
using priletix;

namespace Quadaria.Results
{
  /// <summary>
  /// Subprograms for tracing principal moment stream lines.
  /// </summary>
  public static class PrincipalMomentLines {
    /// <summary>
    /// Collects strings of discrete approximate principal moment stream lines.
    /// </summary>
    /// <param name="model">
    /// A 'Quadaria.Models.Model'.
    /// </param>
    /// <param name="lines">
    /// A 'List[Quadaria.Geometry.Line3]', the lines where the stream lines
    /// are started.
    /// </param>
    /// <param name="dLtol">
    /// 'double', the distance tolerance, which is used during stream line tracing.
    /// Should be smaller than any model feature. Shouldn't be to small to keep the
    /// tracing numerically convergent.
    /// </param>
    /// <param name="dAtol">
    /// 'double', if the angle between two consecutive line segments is
    /// smaller than 'dAtol', then the segments are consolidated to
    /// a single longer segment. It should not be too small to keep
    /// the tracing numerically convergent. Introducing too large
    /// consolidation tolerances results however in straight lines,
    /// which do not reflect the moment stream lines.
    /// </param>
    /// <param name="max_iter">
    /// 'int', the max. no. iterations allowed for consolidating.
    /// line segments.
    /// </param>
    /// <param name="superimp_factors">
    /// A 'List[Double]', re-weighting of state superimposition, see:
    /// 'IModel.superimposeStates()'.
    /// </param>
    /// <returns name="princ_lines_res">
    /// 'List[List[List[List[Line3]]]]'. The nested lists 'princ_lines_res'
    /// represents a structured raw dump of a collection of lists of lines.
    /// The first index iterates over the two in-plane principal
    /// moment stream line species (= 2).
    /// The second index iterates over the 'lines' where the stream lines start.
    /// The third index iterates over the different stream lines
    /// of the same principal moment species starting at that line.
    /// The innermost list is populated with the subsequent
    /// individual 'Line3' instances that make up a stream line.
    /// </returns>
    public static void solve(
      Quadaria.Models.Model model,
      List<Line3> lines,
      double dLtol,
      double dAtol,
      int max_iter,
      VectReal superimp_factors,
      out List<List<List<List<Line3>>>> princ_lines_res) {
      // Field 0 holds the first and field 1 the second principal curvature direction, which
      // matches the outer index of the result.
      List<Surface3DVecEvalStrategy> res_strat =
        new List<Surface3DVecEvalStrategy>();
      res_strat.Add(
        new Surface3dFirstPrincipalKapa(0));
      res_strat.Add(
        new Surface3dSecondPrincipalKapa(0));

      principal_lines(model, lines, dLtol, dAtol, max_iter,
                      superimp_factors,
                      res_strat, out princ_lines_res);
    }

    /// <summary>
    /// Shared tracer for principal directions: one output list per strategy, then per seed line,
    /// then per flow path.
    /// </summary>
    public static void principal_lines(
      Quadaria.Models.Model model,
      List<Line3> lines,
      double dLtol,
      double dAtol,
      int max_iter,
      VectReal superimp_factors,
      List<Surface3DVecEvalStrategy> res_strat,
      out List<List<List<List<Line3>>>> res) {
      if (model.febmodel == null || !model.febmodel.displacementsReady()) {
        throw new Exception("There are no calculated results available for " +
          "the model. Did you forget to calculate the model?");
      }

      ShellMesh global_shell_mesh = new ShellMesh();
      for (int i = 0; i < model.febmodel.numberOfTriMeshes(); ++i)
        global_shell_mesh.add(model.febmodel.triMesh(i));
      global_shell_mesh.finalizeConstruction();

      res = new List<List<List<List<Line3>>>>();

      VectVec3d nodalDisplacements = global_shell_mesh.nodalVectorResult(
        model.febmodel,
        SurfaceResultTag.displaced_position,
        model.superimpFacsDisplacements);
      // The stream allows up to 500 discontinuity crossings and uses a tolerance scaled to the
      // model, for example a characteristic length of 10 gives 1e-9.
      TriStream stream = new TriStream(global_shell_mesh.mesh(),
        nodalDisplacements, 500, model.characteristicLength() * 1e-10, dAtol);
      // The vector fields are added in strategy order, so stream field j belongs to res_strat[j]
      // and res[j].
      for (int i = 0; i < res_strat.Count; i++) {
        VectVec3d nodalPrincipalForceDirections = new VectVec3d();
        nodalPrincipalForceDirections =
          global_shell_mesh.nodalPrincipalResult(model.febmodel,
            res_strat[i], superimp_factors);
        stream.addNodalVecs(nodalPrincipalForceDirections);
        List<List<List<Line3>>> _princ_lines_res =
          new List<List<List<Line3>>>();
        res.Add(_princ_lines_res);
      }
      foreach (Line3 line in lines) {
        Vec3d start_vec = line.PointAtStart.vec3d;
        Vec3d end_vec = line.PointAtEnd.vec3d;
        // Each trace overwrites the stream's flow paths, so they are copied out before the next
        // field is traced.
        for (int j = 0; j < res_strat.Count; j++) {
          List<List<Line3>> _princ_fp_l_res = new List<List<Line3>>();
          res[j].Add(_princ_fp_l_res);
          bool ascending = true;
          stream.traceNodalDirections(j, start_vec, end_vec,
                                      dLtol, max_iter, ascending);
          for (int i = 0; i < stream.numberOfFlowPaths(); ++i) {
            VectFlowPathPos fp = stream.flowpath(i);
            // A flow path with a single point gives an empty list; one with no points would make
            // the capacity -1 and throw.
            List<Line3> fp_line = new List<Line3>(fp.Count - 1);
            for (int n = 0; n < fp.Count - 1; ++n) {
              Vec3d _pos_fp = fp[n].pos_disp;
              Vec3d _pos_fp_next = fp[n + 1].pos_disp;
              Point3 pos_fp_n = new Point3(_pos_fp.x(), _pos_fp.y(), _pos_fp.z());
              Point3 pos_fp_n_next = new Point3(_pos_fp_next.x(), _pos_fp_next.y(), _pos_fp_next.z());
              Line3 vec_fp_l = new Line3(pos_fp_n, pos_fp_n_next);
              fp_line.Add(vec_fp_l);
            }
            _princ_fp_l_res.Add(fp_line);
          }
        }
      }
      // Keeps the merged mesh reachable until tracing is done.
      GC.KeepAlive(global_shell_mesh);
    }
  }
}

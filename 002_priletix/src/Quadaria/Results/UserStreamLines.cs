using Quadaria.Geometry;
using Quadaria.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using priletix;
using Quadaria.Results;

namespace Quadaria.Results
{
  /// <summary>
  /// Traces stream lines of a vector field given per node by the caller.
  /// </summary>
  public static class UserStreamLines
  {
    /// <summary>
    /// Collects user defined stream lines.
    /// </summary>
    /// <param name="model">
    /// A 'Quadaria.Models.Model'.
    /// </param>
    /// <param name="in_vecs">
    /// A 'List[Vector3]', the nodal vectors. The number of vectors is equal to 
    /// the number of nodes, where the interpolated streamlines are calculated.
    /// If 'in_vecs' > the index of a mesh vertex, the 'last(in_vecs)-value' is used.
    /// </param>
    /// <param name="lines">
    /// A 'List[Quadaria.Geometry.Line3]', the lines where the stream lines are started.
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
    /// which do not reflect the stream lines.
    /// </param>
    /// <param name="max_iter">
    /// 'int', the max. no. iterations allowed for consolidating.
    /// line segments.
    /// </param>
    /// <returns name="out_stream_lines">
    /// 'List[List[List[Line3]]]'
    /// The first dimension iterates over the 'lines'.
    /// The second dimension iterates along the no. flow paths that originate at one
    /// of the 'lines'. The innermost dimension lays out the 'Line3' objects
    /// arranged in flow path order.
    /// </returns>
    public static void solve(
      Quadaria.Models.Model model,
      List<Quadaria.Geometry.Vector3> in_vecs,
      List<Quadaria.Geometry.Line3> lines,
      double dLtol,
      double dAtol,
      int max_iter,
      out List<List<List<Quadaria.Geometry.Line3>>> out_stream_lines) {
      // Created before the early return, so an empty in_vecs yields an empty list.
      out_stream_lines = new List<List<List<Quadaria.Geometry.Line3>>>();

      ShellMesh global_shell_mesh = new ShellMesh();
      for (int i = 0; i < model.febmodel.numberOfTriMeshes(); ++i)
        global_shell_mesh.add(model.febmodel.triMesh(i));
      global_shell_mesh.finalizeConstruction();

      // collect all 'in_vecs' vecs into 'VectVec3d'
      if (in_vecs.Count == 0) return;
      VectVec3d node_vecs = new VectVec3d(global_shell_mesh.numberOfVertexes());
      Quadaria.Geometry.Vector3 last_in_vec = in_vecs[in_vecs.Count - 1];
      // Converted once so that all excess vertexes share the fallback vector.
      Vec3d last_in_vec_as_Vec3d = new Vec3d(last_in_vec.X, last_in_vec.Y, last_in_vec.Z);
      for (int i = 0; i < global_shell_mesh.numberOfVertexes(); i++) {
        // determine mesh vertex index and check against 'in_vecs'
        int inn_ind = global_shell_mesh.vertex(i).ind();
        // The same fallback as the user iso lines: indexes beyond the list reuse the last vector.
        if (inn_ind < in_vecs.Count) {
          Quadaria.Geometry.Vector3 v = in_vecs[inn_ind];
          node_vecs.Add(new Vec3d(v.X, v.Y, v.Z));
        } else {
          node_vecs.Add(last_in_vec_as_Vec3d);
        }
      }

      VectVec3d nodalDisplacements = global_shell_mesh.nodalVectorResult(
        model.febmodel,
        SurfaceResultTag.displaced_position,
        model.superimpFacsDisplacements);

      // A fixed absolute tolerance of 1e-08 is used here instead of one scaled by model size as in
      // the principal lines.
      TriStream stream = new TriStream(global_shell_mesh.mesh(),
        nodalDisplacements, 500, 1e-08, dAtol);

      stream.addNodalVecs(node_vecs);
      foreach (Quadaria.Geometry.Line3 line in lines) {
        Point3 start = line.PointAtStart;
        Point3 end = line.PointAtEnd;
        Vec3d start_vec = new Vec3d(start.X, start.Y, start.Z);
        Vec3d end_vec = new Vec3d(end.X, end.Y, end.Z);
        List<List<Quadaria.Geometry.Line3>> _out_lines;
        _out_lines = new List<List<Quadaria.Geometry.Line3>>();
        out_stream_lines.Add(_out_lines);
        bool ascending = true;
        // Field 0 is the only vector field; each call replaces the flow paths from the previous
        // line.
        stream.traceNodalDirections(0, start_vec, end_vec,
                                    dLtol, max_iter, ascending);
        for (int i = 0; i < stream.numberOfFlowPaths(); ++i) {
          VectFlowPathPos fp = stream.flowpath(i);
          // A flow path with no points would make the capacity negative and throw.
          List<Quadaria.Geometry.Line3> fp_lines = new List<Quadaria.Geometry.Line3>(fp.Count - 1);
          for (int j = 0; j < fp.Count - 1; ++j) {
            Vec3d _pos_fp = fp[j].pos_disp;
            Vec3d _pos_fp_1 = fp[j + 1].pos_disp;
            Point3 pos_fp = new Point3(_pos_fp.x(), _pos_fp.y(), _pos_fp.z());
            Point3 pos_fp_1 = new Point3(_pos_fp_1.x(), _pos_fp_1.y(), _pos_fp_1.z());
            Quadaria.Geometry.Line3 poly_line = new Quadaria.Geometry.Line3(pos_fp, pos_fp_1);
            fp_lines.Add(poly_line);
          }
          _out_lines.Add(fp_lines);
        }
      }
      // Keeps the native-backed displacement and stream objects reachable until the copying ends.
      GC.KeepAlive(nodalDisplacements);
      GC.KeepAlive(stream);
    }
  }
}

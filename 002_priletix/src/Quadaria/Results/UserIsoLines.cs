using Quadaria.Geometry;
using Quadaria.Elements;
using Quadaria.Loads;
using Quadaria.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using priletix;

namespace Quadaria.Results
{
  /// <summary>
  /// Traces iso lines of a scalar field given per node by the caller instead of a computed result.
  /// </summary>
  public static class UserIsoLines
  {
    /// <summary>
    /// Collects user defined iso lines.
    /// </summary>
    /// <param name="model">
    /// A 'Quadaria.Models.Model'.
    /// </param>
    /// <param name="in_vals">
    /// A 'List[Double]', the nodal values. The number of values is equal to 
    /// the number of nodes, where the interpolated iso lines are calculated.
    /// If 'in_vals' > the index of a mesh vertex, then the 'last(in_vals)-value' is used.
    /// </param>
    /// <param name="lines">
    /// A 'List[Quadaria.Geometry.Line3]', the lines where the iso-values are evaluated.
    /// </param>
    /// <param name="dLtol">
    /// 'double', the distance tolerance, which is used during stream line tracing.
    /// Should be smaller than any model feature. Shouldn't be to small to keep the
    /// tracing numerically convergent.
    /// </param>
    /// <param name="smooth">
    /// 'Bool', 'True' is for interpolated nice smooth iso lines, 'False' for
    /// unsorted jittery lines, which represent the raw results as obtained
    /// from the finite element calculation. The later setting may be useful
    /// for debugging.
    /// </param>
    /// <param name="max_iter">
    /// 'int', the max. no. iterations.
    /// </param>
    /// <returns name="iso_lines">
    /// 'List[List[List[PolyLine3]]]'
    /// The first dimension iterates over the 'lines'.
    /// The second dimension iterates along the number of flow paths.
    /// The innermost dimension collects the 'PolyLine3' objects that make
    /// up a flow path.
    /// </returns>
    /// <returns name="iso_values">
    /// 'List[List[Double]]',
    /// The first dimension iterates over the 'lines'.
    /// The second dimension lays out the result value following the results of
    /// the iso lines organized in the same fashion in 'iso_lines'.
    /// </returns>
    public static void solve(
      Quadaria.Models.Model model,
      List<double> in_vals,
      List<Quadaria.Geometry.Line3> lines,
      double dLtol,
      bool smooth,
      int max_iter,
      out List<List<List<Quadaria.Geometry.PolyLine3>>> iso_lines,
      out List<List<double>> iso_values) {
      // The outputs are created first, so an empty in_vals returns empty lists rather than null.
      iso_lines = new List<List<List<Quadaria.Geometry.PolyLine3>>>();
      iso_values = new List<List<double>>();

      ShellMesh global_shell_mesh = new ShellMesh();
      for (int i = 0; i < model.febmodel.numberOfTriMeshes(); ++i)
        global_shell_mesh.add(model.febmodel.triMesh(i));
      global_shell_mesh.finalizeConstruction();
      
      // collect all 'in_vals' vals into 'VectReal'
      if (in_vals.Count == 0) return;
      // The argument is passed to the VectReal constructor; values are then added in vertex order,
      // which the stream expects.
      VectReal node_vals = new VectReal(global_shell_mesh.numberOfVertexes());
      double last_in_val = in_vals[in_vals.Count - 1]; 
      for (int i = 0; i < global_shell_mesh.numberOfVertexes(); i++) {
        // determine mesh vertex index and check against 'in_vals'
        int inn_ind = global_shell_mesh.vertex(i).ind();
        // Vertexes whose index goes past the given values take the last value, for example 3
        // values and vertex index 7 use in_vals[2].
        if (inn_ind < in_vals.Count) {
          node_vals.Add(in_vals[inn_ind]);
        } else {
          node_vals.Add(last_in_val);
        }
      }

      VectVec3d nodalDisplacements = global_shell_mesh.nodalVectorResult(
        model.febmodel,
        SurfaceResultTag.displaced_position,
        model.superimpFacsDisplacements);

      // This stream uses the default constructor settings, so there is no discontinuity crossing
      // and no consolidation here; dLtol and max_iter go unused.
      TriStream stream = new TriStream(
        global_shell_mesh.mesh(),
        nodalDisplacements);

      stream.addNodalScals(node_vals);
      foreach (Quadaria.Geometry.Line3 line in lines) {
        List<double> _iso_values;
        List<List<PolyLine3>> _iso_lines;
        IsoLines.Create_iso_line(line, stream, smooth,
                                 out _iso_values, out _iso_lines);
        iso_values.Add(_iso_values);
        iso_lines.Add(_iso_lines);
      }
    }
  }
}

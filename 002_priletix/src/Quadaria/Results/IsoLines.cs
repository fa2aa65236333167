using System;
using System.Collections.Generic;

using priletix;

using Quadaria.Utilities;
using Quadaria.Models;
using Quadaria.Geometry;

namespace Quadaria.Results
{
  /// <summary>
  /// Subprograms for collecting iso lines of shell stress results.
  /// </summary>
  public static class IsoLines {
    /// <summary>
    /// Collects iso lines of shell results.
    /// </summary>
    /// <param name="model">
    /// A 'Quadaria.Models.Model'
    /// </param>
    /// <param name="layer_pos">
    /// 'double', the layer position within a shell element. 
    /// 'a' is the bottom and 'b' the top of the shell element.
    /// If the position value lies in 'a' < layer_pos < 'b', 
    /// the result is evaluated by interpolating between layer positions.
    /// Otherwise the layer position whichis closer to 'layer_pos' is taken.
    /// </param>
    /// <param name="_res_tags">
    /// A 'List[SurfaceResultTag]', the result types to be evaluated.
    /// </param>
    /// <param name="lines">
    /// A 'List[Quadaria.Geometry.Line3]', the lines where the iso-values are evaluated.
    /// </param>
    /// <param name="values">
    /// A 'List[Double]', the iso-values to be evaluated.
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
    /// <param name="superimp_factors">
    /// A 'List[Real], re-weighting of state superimposition, see:
    /// 'IModel.superimposeStates()'.
    /// </param>
    /// <returns name="iso_lines_results">
    /// 'List[List[List[List[PolyLine3]]]]'
    /// 'The first dimension is the number of result tags,
    /// 'the second the number of result types (= 'values' + 'lines').
    /// The third dimension iterates along the number of flow paths.
    /// The innermost dimension collects the 'PolyLine3' objects that make
    /// up a flow path.
    /// </returns>
    /// <returns name="iso_values_results">
    /// 'List[List[List[Double]]]',
    /// 'The first dimension is the number of result tags,
    /// 'the second the number of result types (= values.Length + lines.Length).
    /// 'The third dimension lays out the result value following the results of
    /// 'the iso lines organized in the same fashion in 'iso_lines_results'.
    /// </returns>
    public static void Solve(
      Quadaria.Models.Model model,
      double layer_pos,
      List<SurfaceResultTag> _res_tags,
      List<Quadaria.Geometry.Line3> lines,
      List<double> values,
      double dLtol,
      bool smooth, 
      VectReal superimp_factors,
      out List<List<List<List<PolyLine3>>>> iso_lines_results,
      out List<List<List<double>>> iso_values_results)
    {
      // Without a finite element model no result can be evaluated; without calculated results only
      // the thickness tag can be evaluated, and any other tag in the list aborts the whole call
      // before any result is built.
      if (model.febmodel == null)
        throw new Exception("There are no calculated results available " +
          "for the model. Did you forget to calculate the model?");
      if (!model.febmodel.displacementsReady()) {
        foreach (SurfaceResultTag t in _res_tags) {
          if (t != SurfaceResultTag.thickness)
            throw new Exception("There are no calculated results available " +
              "for the model. Did you forget to calculate the model?");
        }
      }

      // Merges all triangle meshes of the model into one mesh so that iso lines can run across the
      // borders of individual meshes; construction must be finalized before the mesh is queried.
      ShellMesh global_shell_mesh = new ShellMesh();
      for (int i = 0; i < model.febmodel.numberOfTriMeshes(); ++i)
        global_shell_mesh.add(model.febmodel.triMesh(i));
      global_shell_mesh.finalizeConstruction();

      iso_lines_results = new List<List<List<List<PolyLine3>>>>();
      iso_values_results = new List<List<List<double>>>();

      // A negative dLtol is read as a count of discontinuity crossings, for example dLtol = -3.7
      // allows 3 crossings; zero or a positive value allows none.
      int maxDiscontCrossing = 0;
      if (dLtol < 0) maxDiscontCrossing = (int)(-dLtol);
      // How nodal values are derived from element results comes from the INI setting and falls
      // back to "average" when the key is absent.
      ValueDistributionType valueDistributionType = Utils.valueDistributionType(
      INIReader.Instance().asString(
        "nodal_mesh_results_from_elements", "average"));
      foreach (SurfaceResultTag tag in _res_tags) {
        // The displaced positions do not depend on the tag, yet they are recomputed on every pass,
        // and a fresh stream is built for each tag.
        VectVec3d nodalDisplacements = global_shell_mesh.nodalVectorResult(
        model.febmodel,
        SurfaceResultTag.displaced_position,
        model.superimpFacsDisplacements);

        TriStream stream = new TriStream(global_shell_mesh.mesh(),
          nodalDisplacements, maxDiscontCrossing);
        // The scalar field is added as field 0, which is the index the tracing calls below read.
        stream.addNodalScals(global_shell_mesh.nodalScalarResult(model.febmodel,
          tag, layer_pos, superimp_factors, 0, valueDistributionType));

        List<List<double>> _iso_values = new List<List<double>>();
        List<List<List<PolyLine3>>> _iso_lines = new List<List<List<PolyLine3>>>();
        // Line-seeded results come first and value-seeded results after them, so the second index
        // runs over lines first, then over values.
        foreach (Line3 line in lines) {
          List<double> iso_values;
          List<List<PolyLine3>> iso_lines;
          Create_iso_line(line, stream, smooth, out iso_values, out iso_lines);
          _iso_values.Add(iso_values);
          _iso_lines.Add(iso_lines);
        }
        foreach (double value in values) {
          List<double> iso_values;
          List<List<PolyLine3>> iso_lines;
          Create_iso_line(value, stream, smooth, out iso_values, out iso_lines);
          _iso_values.Add(iso_values);
          _iso_lines.Add(iso_lines);
        }
        iso_lines_results.Add(_iso_lines);
        iso_values_results.Add(_iso_values);
      }
      // Keeps the merged mesh reachable until the end, because the stream built from its mesh is
      // still in use up to this point.
      GC.KeepAlive(global_shell_mesh);
    }

    /// <summary>
    /// Traces the iso lines of scalar field 0 that cross the segment from the start to the end of
    /// the line, in displaced coordinates.
    /// </summary>
    public static void Create_iso_line(
      Quadaria.Geometry.Line3 line,
      TriStream stream,
      bool smooth,
      out List<double> iso_value,
      out List<List<PolyLine3>> iso_line)
    {
      Point3 start = line.PointAtStart;
      Point3 end = line.PointAtEnd;
      Vec3d start_vec = new Vec3d(start.X, start.Y, start.Z);
      Vec3d end_vec = new Vec3d(end.X, end.Y, end.Z);
      iso_value = new List<double>();
      iso_line = new List<List<PolyLine3>>();

      VectReal values = stream.traceIsoLine(0, start_vec, end_vec);
      // Flow paths with fewer than two points are dropped, so the value list and the line list
      // stay aligned by index.
      for (int i = 0; i < stream.numberOfFlowPaths(); ++i) {
        List<PolyLine3> fp_lines = new List<PolyLine3>();
        VectFlowPathPos fp = stream.flowpath(i);

        // Smooth mode yields one polyline per flow path; raw mode yields one two-point polyline
        // per segment, so n points give n - 1 pieces.
        if (smooth) {
          // collect one 'polyline'
          List<Point3> points = new List<Point3>(fp.Count);
          for (int j = 0; j < fp.Count; ++j) {
            Vec3d _pos = fp[j].pos_disp;
            points.Add(new Point3(_pos.x(), _pos.y(), _pos.z()));
          }
          if (fp.Count > 1) {
            PolyLine3 poly_line = new PolyLine3(points);
            fp_lines.Add(poly_line);
          }
        }
        else {
          fp_lines.Capacity = fp.Count;
          for (int j = 0; j < fp.Count - 1; ++j) {
            Vec3d _pos_fp = fp[j].pos_disp;
            Vec3d _pos_fp_1 = fp[j + 1].pos_disp;
            Point3 pos_fp = new Point3(_pos_fp.x(), _pos_fp.y(), _pos_fp.z());
            Point3 pos_fp_1 = new Point3(_pos_fp_1.x(), _pos_fp_1.y(), _pos_fp_1.z());
            PolyLine3 poly_line = new PolyLine3(pos_fp, pos_fp_1);
            fp_lines.Add(poly_line);
          }
        }
        if (fp.Count > 1) {
          iso_value.Add(values[i]);
          iso_line.Add(fp_lines);
        }
      }
    }

    /// <summary>
    /// Traces every iso line at the given level of scalar field 0; it filters paths the same way as
    /// the line overload.
    /// </summary>
    static void Create_iso_line(
      double value,
      TriStream stream,
      bool smooth,
      out List<double> iso_value,
      out List<List<PolyLine3>> iso_line)
    {
      iso_value = new List<double>();
      iso_line = new List<List<PolyLine3>>();

      VectReal values = stream.traceIsoLine(0, value);
      for (int i = 0; i < stream.numberOfFlowPaths(); ++i) {
        List<PolyLine3> fp_lines = new List<PolyLine3>();
        VectFlowPathPos fp = stream.flowpath(i);

        if (smooth) {
          // collect one 'polyline'
          List<Point3> points = new List<Point3>(fp.Count);
          for (int j = 0; j < fp.Count; ++j) {
            Vec3d _pos = fp[j].pos_disp;
            points.Add(new Point3(_pos.x(), _pos.y(), _pos.z()));
          }
          if (fp.Count > 1) {
            PolyLine3 poly_line = new PolyLine3(points);
            fp_lines.Add(poly_line);
          }
        }
        else {
          fp_lines.Capacity = fp.Count;
          for (int j = 0; j < fp.Count - 1; ++j) {
            Vec3d _pos_fp = fp[j].pos_disp;
            Vec3d _pos_fp_1 = fp[j + 1].pos_disp;
            Point3 pos_fp = new Point3(_pos_fp.x(), _pos_fp.y(), _pos_fp.z());
            Point3 pos_fp_1 = new Point3(_pos_fp_1.x(), _pos_fp_1.y(), _pos_fp_1.z());
            PolyLine3 poly_line = new PolyLine3(pos_fp, pos_fp_1);
            fp_lines.Add(poly_line);
          }
        }
        if (fp.Count > 1) {
          iso_value.Add(values[i]);
          iso_line.Add(fp_lines);
        }
      }
    }
  }
}

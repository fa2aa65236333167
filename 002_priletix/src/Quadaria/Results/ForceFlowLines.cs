/*
 * Traces force flow lines over the shell meshes of a calculated model and returns them as chains
 * of line segments on the displaced geometry. A shell mesh is assembled from every triangle mesh
 * of the finite element model. Nodal flow directions are derived from the given direction vectors
 * and their search start points, and a TriStream is built over the displaced nodal positions. Each
 * input line supplies a start and an end point for tracing, and the resulting paths are stored as
 * res[input line][path][segment].
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quadaria.Utilities;
using Quadaria.Geometry;
using Quadaria.Models;
using priletix;
using Model = Quadaria.Models.Model;


// ForceFlowLines

namespace Quadaria.Results
{
  public static class ForceFlowLines
  {
    public static void Solve(
      Model model,
      double layer_pos,
      List<Vector3> in_force_dirs,
      List<Point3> in_force_dir_pos,
      List<Line3> lines,
      double max_sec_len,
      double dAtol,
      double theta,
      int max_iter,
      VectReal superimp_factors,
      out List<List<List<Line3>>> res
      )
    {
      // Check model results
      if ((model.febmodel == null) || (!model.febmodel.displacementsReady()))
        throw new Exception("There are no calculated results available for the model. Did you forget to calculate the model?");

      //Build ShellMesh
      ShellMesh mesh = new priletix.ShellMesh();
      for (int i = 0; i < model.febmodel.numberOfTriMeshes(); i++)
        mesh.add(model.febmodel.triMesh(i));
      mesh.finalizeConstruction();

      // When no positions are given, a single point at the origin is appended to the caller's own
      // list, so one direction is still passed on.
      if (in_force_dir_pos.Count == 0)
      {
        in_force_dir_pos.Add(new Point3());
      }

      VectVec3d flowdir = new priletix.VectVec3d(in_force_dirs.Count);
      VectVec3d local_search_start_pt = new priletix.VectVec3d(in_force_dirs.Count);

      for (int i = 0; i < in_force_dir_pos.Count; i++)
      {
        Point3 p = in_force_dir_pos[i];
        local_search_start_pt.Add(new Vec3d(p.X, p.Y, p.Z));
        // Positions beyond the number of directions reuse the last direction; for example, three
        // positions with one direction all get in_force_dirs[0].
        Int32 d_ind = in_force_dirs.Count > i ? i : in_force_dirs.Count - 1;
        Vector3 d = in_force_dirs[d_ind];
        flowdir.Add(new Vec3d(d.X, d.Y, d.Z));
      }

      //Create FlowDirResults
      VectVec3d nodalFlowDir = mesh.nodalFlowDirResult(model.febmodel, flowdir, local_search_start_pt, layer_pos, superimp_factors, theta);

      //Create VectorResults
      VectVec3d nodalDispPos = mesh.nodalVectorResult(model.febmodel, SurfaceResultTag.displaced_position, model.superimpFacsDisplacements);

      TriStream trace = new TriStream(
        mesh.mesh(), nodalDispPos,max_iter,
        model.characteristicLength()*1e-10,dAtol
        );

      trace.addNodalVecs(nodalFlowDir);

      res = new List<List<List<Line3>>>();
      foreach (Line3 line in lines)
      {
        Point3 start_pt = line.PointAtStart;
        Point3 end_pt = line.PointAtEnd;

        Vec3d start = new Vec3d(start_pt.X, start_pt.Y, start_pt.Z);
        Vec3d end = new Vec3d(end_pt.X, end_pt.Y, end_pt.Z);

        bool reset = false;

        trace.traceNodalDirections(0, start, end, max_sec_len, max_iter, reset);

        List<List<Line3>> ff = new List<List<Line3>>();

        for (int j = 0; j < trace.numberOfFlowPaths(); j++)
        {
          List<Line3> ff_path = new List<Line3>();
          VectFlowPathPos path = trace.flowpath(j);

          // A path of n points yields n - 1 segments between consecutive displaced positions; a
          // path with fewer than two points gives an empty list.
          for (int i = 0; i < path.Count - 1; i++)
          {
            Vec3d lpnt0 = path[i].pos_disp;
            Vec3d lpnt1 = path[i + 1].pos_disp;
            Point3 pnt0 = new Point3(lpnt0.x(),lpnt0.y(),lpnt0.z());
            Point3 pnt1 = new Point3(lpnt1.x(),lpnt1.y(),lpnt1.z());
            Line3 flowline = new Line3(pnt0, pnt1);
            ff_path.Add(flowline);
          }
          ff.Add(ff_path);
        }
        res.Add(ff);
      }
      // Keeps the mesh wrapper reachable up to this point, because trace was built from
      // mesh.mesh() and the garbage collector could otherwise reclaim the wrapper while tracing
      // runs.
      GC.KeepAlive(mesh);
    }
  }
}

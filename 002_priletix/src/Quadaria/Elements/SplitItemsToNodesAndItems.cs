using System;
using System.Collections.Generic;
using Quadaria.Geometry;
using Quadaria.Utilities;
using Quadaria.Elements;
using Quadaria.CrossSections;
using priletix;
using System.Drawing;

namespace Quadaria.Elements
{
    /// <summary>
    /// Creates a beam from two node indexes.
    /// </summary>
    public static class IndexToBeam
    {
        /// <summary>
        /// Solves the index to beam.
        /// </summary>
        /// <param name="in_ind_a">First in_ind.</param>
        /// <param name="in_ind_b">Second in_ind.</param>
        /// <param name="z_ori">The z ori.</param>
        /// <param name="in_color">The in_colour.</param>
        /// <param name="in_id">The in_id.</param>
        /// <param name="crosec">The crosec.</param>
        /// <param name="out_beam">The out_beam.</param>
        public static void solve(int in_ind_a, int in_ind_b, Vector3? z_ori, Color? in_color, string in_id, CroSec crosec, out BuilderBeam out_beam)
        {
            // Equal indexes produce no beam; the caller gets null.
            if (in_ind_a == in_ind_b)
            {
                out_beam = null;
                return;
            }

            out_beam = new BuilderBeam(in_ind_a, in_ind_b);
            out_beam.id = in_id;
            out_beam.color = in_color;
            if (z_ori != null)
            {
                double l = z_ori.Value.Length;
                // A zero orientation vector throws here, while LineToBeam ignores it.
                if (l == 0) { throw new Exception("Orientation vector of a beam has zero length"); }
                var writer = out_beam.Ori.Writer;
                // The orientation is normalized before it is stored.
                writer.ZOri = z_ori.Value / l;
                out_beam.Ori = writer.Reader;
            }
            if (crosec != null) out_beam.crosec = crosec;
        }
    }

    /// <summary>
    /// Functions for splitting Rhino curves and meshes.
    /// </summary>
    public static class LineToBeam
    {
        /// <summary>
        /// Take a series of Rhino Curves, find all nodes and remove all super set nodes
        /// </summary>
        /// <param name="in_nodes">the list of input nodes.</param>
        /// <param name="in_curves">the curves (lines) that define where beams are, in space.</param>
        /// <param name="new_nodes">if true, the end points of the curves are added as nodes.</param>
        /// <param name="in_z_oris">The z_oris.</param>
        /// <param name="in_ids">The ids i_s.</param>
        /// <param name="in_colours">The in_colours.</param>
        /// <param name="in_crosecs">The in_crosecs.</param>
        /// <param name="in_bending">The in_bending.</param>
        /// <param name="out_points">The out_points.</param>
        /// <param name="out_beams">The out_beams.</param>
        /// <param name="info">The information.</param>
        public static void solve(List<Point3> in_nodes,
           List<Line3> in_curves,
           bool new_nodes,
           bool remove_dup,
           double limit_dist,
           List<Vector3> in_z_oris,
           List<string> in_ids,
           List<Color> in_colours,
           List<CroSec> in_crosecs,
           bool in_bending,
           out List<Point3> out_points,
           out List<BuilderBeam> out_beams, out string info)
        {

            int remove_dupl = 0;
            int remove_up_nought = 0;
            out_beams = new List<BuilderBeam>();

            info = "";
            // Capacity covers every input node plus both ends of every curve.
            NKDTreeDupli kdtree = new NKDTreeDupli
                (in_nodes.Count + in_curves.Count * 2);
            // Keys are index pairs, so the comparer must compare contents, not array references.
            Dictionary<int[], int> duplicate = new Dictionary<int[], int>(in_curves.Count, new IntArr2EqualityComparer());

            // adding the nodes from in_nodes
            for (int i = 0; i < in_nodes.Count; i++)
            {
                Quadaria.Geometry.Point3 p = in_nodes[i];
                kdtree.insert(p.X, p.Y, p.Z);
            }

            // adding the line-ends
            if (new_nodes == true && limit_dist >= 0)
            {
                for (int i = 0; i < in_curves.Count; i++)
                {
                    Point3 p;
                    p = in_curves[i].PointAtStart;
                    kdtree.insert(p.X, p.Y, p.Z);
                    p = in_curves[i].PointAtEnd;
                    kdtree.insert(p.X, p.Y, p.Z);
                }
            }
            // Remove all but the first of each multiple of nodes
            // within the limit-distance. Warning: The branching points are preserved.
            VectInt sorted_distinct = kdtree.order(Math.Abs(limit_dist), in_nodes.Count);

            // Copy all remaining vertices into a new quadaria point3 array.
            out_points = new List<Point3>(sorted_distinct.Count);
            for (int i = 0; i < sorted_distinct.Count; i++)
            {
                Vec3d p = kdtree.point(sorted_distinct[i]);
                out_points.Add(new Point3(p.x(), p.y(), p.z()));
            }

            // crate the beams on the basis of node indexes extracted from
            // the end-points of in_curves
            for (int i = 0; i < in_curves.Count; i++)
            {
                int[] indx = new int[2];
                Point3[] end_point = new Point3[2];

                end_point[0] = in_curves[i].PointAtStart;
                end_point[1] = in_curves[i].PointAtEnd;

                for (int j = 0; j < 2; j++)
                {
                    // Curve ends are snapped back to the merged node list; indexes point into
                    // out_points.
                    indx[j] = kdtree.snapIndex_minConnect
                        (end_point[j].X, end_point[j].Y, end_point[j].Z);
                }

                // Both ends on one node means a zero-length beam, which is counted and dropped.
                if (indx[0] == indx[1])
                {
                    // beam without length
                    remove_up_nought++;
                    continue;
                }

                if (remove_dup == true)
                {
                    // The pair is ordered, so a reversed copy of a line counts as a duplicate.
                    int[] iii = new int[2] { Math.Min(indx[0], indx[1]), Math.Max(indx[0], indx[1]) };
                    if (duplicate.ContainsKey(iii))
                    {
                        remove_dupl++;
                        continue;
                    }
                    // Only the first beam per node pair is kept and later ones are skipped.
                    duplicate[iii] = out_beams.Count;
                }
                BuilderBeam b = new BuilderBeam(out_points[indx[0]], out_points[indx[1]]);
                // Per-curve lists may be shorter than the curve list; missing entries keep the
                // beam's defaults.
                if (i < in_ids.Count) b.id = in_ids[i];
                if (i < in_colours.Count) b.color = in_colours[i];
                if (i < in_z_oris.Count)
                {
                    Vector3 v = in_z_oris[i];
                    double l = v.Length;
                    // A zero vector is silently ignored here instead of raising an error.
                    if (Math.Abs(l) > double.Epsilon)
                    {
                        var writer = b.Ori.Writer;
                        writer.ZOri = v / l;
                        b.Ori = writer.Reader;
                    }
                }
                if (i < in_crosecs.Count)
                {
                    b.crosec = in_crosecs[i];
                }
                b.bending_stiff = in_bending;
                out_beams.Add(b);
            }
            info = info + "Number of duplicate beams removed: " + remove_dupl;
            info = info + "\nNumber of beams removed with identical start and end node: " + remove_up_nought;
        } // end of function
    }

    public static class MeshToShell
    {
        /// <summary>
        /// Take a series of Rhino Meshes, find all vertices and remove all superset nodes.
        /// </summary>
        /// <param name="in_nodes">The in_nodes.</param>
        /// <param name="in_meshes">The in_meshes.</param>
        /// <param name="limit_dist">The limit_dist.</param>
        /// <param name="in_ids">The in_ids.</param>
        /// <param name="in_colours">The in_colours.</param>
        /// <param name="in_crosecs">The in_crosecs.</param>
        /// <param name="out_points">The out_points.</param>
        /// <param name="out_shells">The out_shells.</param>
        /// <param name="logger">The logger.</param>
        public static void solve(List<Point3> in_nodes,
            List<Mesh3> in_meshes, double limit_dist,
            List<string> in_ids,
            List<Color> in_colours,
            List<CroSec> in_crosecs,

            out List<Point3> out_points,
            out List<BuilderShell> out_shells,
            out MessageLogger logger)
        {

            out_points = new List<Point3>();
            out_shells = new List<BuilderShell>();
            logger = new MessageLogger();

            // Sizes the tree for input nodes plus all vertices of non-null meshes; null meshes are
            // skipped everywhere.
            int vert_count = in_nodes.Count;
            for (int i = 0; i < in_meshes.Count; i++)
                if (in_meshes[i] != null) vert_count += in_meshes[i].Vertices.Count;
            NKDTreeDupli kdtree = new NKDTreeDupli(vert_count);

            // add all input nodes and mesh vertices to the kd-tree
            for (int i = 0; i < in_nodes.Count; i++)
            {
                Point3 p = in_nodes[i];
                kdtree.insert(p.X, p.Y, p.Z);
            }

            for (int i = 0; i < in_meshes.Count; i++)
            {
                if (in_meshes[i] == null) continue;
                Mesh3 m = in_meshes[i];
                for (int j = 0; j < m.Vertices.Count; j++)
                {
                    Point3 p = m.Vertices[j];
                    kdtree.insert(p.X, p.Y, p.Z);
                }
            }
            // cull all duplicate nodes.
            VectInt sorted_distinct = kdtree.order(limit_dist, in_nodes.Count);

            // Extract a Point3-array from what is remaining after removing duplicat nodes
            out_points = new List<Point3>(sorted_distinct.Count);
            for (int i = 0; i < sorted_distinct.Count; i++)
            {
                Vec3d p = kdtree.point(sorted_distinct[i]);
                out_points.Add(new Point3(p.x(), p.y(), p.z()));
            }

            // With a list of vertices in hand, generate the starting
            // vertex indexes for all meshes.
            for (int i = 0; i < in_meshes.Count; i++)
            {
                if (in_meshes[i] == null) continue;
                // The same one-tenth-of-squared-distance threshold as BuilderShell.snapElement.
                double limit_dist_sq = kdtree.limitDist() * kdtree.limitDist() * 0.1;
                MessageLogger gmsg = new MessageLogger();
                // Meshes are triangulated before cleaning, so shells hold triangles only.
                IMesh m = in_meshes[i].Triangulated();
                IMesh mnew;
                List<int> mloc2glo;
                mnew = m.Cleaned(limit_dist_sq, kdtree, out_points, out mloc2glo, gmsg);
                // Messages are collected per mesh and logged under that mesh's index.
                if (gmsg.hasMessage())
                {
                    logger.add("mesh with index " + i + ":");
                    logger.add(gmsg);
                }
                // A shell is added even if cleaning left no faces; snapElement deactivates it
                // later.
                BuilderShell s = new BuilderShell(mnew);
                if (i < in_ids.Count) s.id = in_ids[i];
                out_shells.Add(s);
                if (i < in_colours.Count) s.color = in_colours[i];
                if (i < in_crosecs.Count)
                {
                    s.crosec = in_crosecs[i];
                }
            }
        } // end of function solve
    }
}

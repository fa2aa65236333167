using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;
using Quadaria.Utilities;

namespace Quadaria.Geometry
{
    /// <summary>
    /// Mesh of triangles and quads with optional vertex normals and vertex colors.
    /// </summary>
    [Serializable]
    [DataContract]
    public class Mesh3 : IMesh
    {
        [DataMember] private List<Point3> vertices_;
        [DataMember] private List<Face3> faces_;
        [DataMember] private List<Vector3> normals_;
        [DataMember] private List<Color> colors_;

        #region constructors
        public Mesh3()
        {
            vertices_ = new List<Point3>();
            faces_ = new List<Face3>();
            normals_ = new List<Vector3>();
            colors_ = new List<Color>();
        }

        /// <summary>
        /// Empty mesh with room for the given numbers of vertices and faces.
        /// </summary>
        public Mesh3(int vertexCapacity, int faceCapacity)
        {
            vertices_ = new List<Point3>(Math.Max(vertexCapacity, 0));
            faces_ = new List<Face3>(Math.Max(faceCapacity, 0));
            normals_ = new List<Vector3>();
            colors_ = new List<Color>();
        }

        /// <summary>
        /// Deep copy of any mesh: vertices, faces, normals and vertex colors.
        /// </summary>
        public Mesh3(IMesh mesh)
        {
            if (mesh == null) throw new ArgumentNullException("mesh");
            vertices_ = new List<Point3>(mesh.Vertices);
            faces_ = new List<Face3>(mesh.Faces);
            normals_ = mesh.Normals == null ? new List<Vector3>() : new List<Vector3>(mesh.Normals);
            colors_ = mesh.VertexColors == null ? new List<Color>() : new List<Color>(mesh.VertexColors);
        }
        #endregion

        #region properties
        /// <summary>
        /// The vertex list itself (not a copy).
        /// </summary>
        public List<Point3> Vertices
        {
            get { return vertices_; }
        }

        /// <summary>
        /// The face list itself (not a copy).
        /// </summary>
        public List<Face3> Faces
        {
            get { return faces_; }
        }

        /// <summary>
        /// Vertex normals as computed by the last ComputeNormals, or empty.
        /// </summary>
        public List<Vector3> Normals
        {
            get { return normals_; }
        }

        /// <summary>
        /// One color per vertex, or empty.
        /// </summary>
        public List<Color> VertexColors
        {
            get { return colors_; }
        }

        IReadOnlyList<Point3> IReadonlyMesh.Vertices
        {
            get { return vertices_; }
        }

        IReadOnlyList<Face3> IReadonlyMesh.Faces
        {
            get { return faces_; }
        }
        #endregion

        #region construction
        /// <summary>
        /// Appends a vertex and returns its index.
        /// </summary>
        public int AddVertex(Point3 p)
        {
            vertices_.Add(p);
            return vertices_.Count - 1;
        }

        /// <summary>
        /// Appends a triangle and returns its index, or -1 for a negative vertex index.
        /// </summary>
        public int AddFace(int a, int b, int c)
        {
            return AddFace(a, b, c, c);
        }

        /// <summary>
        /// Appends a quad (a triangle if d == c) and returns its index, or -1 for a negative vertex
        /// index. Vertex indexes are not checked against the vertex count, so faces may be added
        /// before their vertices.
        /// </summary>
        public int AddFace(int a, int b, int c, int d)
        {
            if (a < 0 || b < 0 || c < 0 || d < 0) return -1;
            faces_.Add(new Face3(a, b, c, d));
            return faces_.Count - 1;
        }

        public bool SetVertex(int index, Point3 p)
        {
            if (index < 0 || index >= vertices_.Count) return false;
            vertices_[index] = p;
            return true;
        }

        public void AddVertexColor(Color color)
        {
            colors_.Add(color);
        }

        public void ClearVertexColors()
        {
            colors_.Clear();
        }
        #endregion

        #region copies
        public IMesh DuplicateMesh()
        {
            return new Mesh3(this);
        }

        public object Copy()
        {
            return new Mesh3(this);
        }
        #endregion

        #region face geometry
        /// <summary>
        /// True if all corner indexes of the face address existing vertices.
        /// </summary>
        private bool IsValidFace(Face3 f)
        {
            int n = vertices_.Count;
            return f.A >= 0 && f.A < n && f.B >= 0 && f.B < n
                && f.C >= 0 && f.C < n && f.D >= 0 && f.D < n;
        }

        /// <summary>
        /// Twice the vector area of the face (sum of the corner-A cross products of its triangles).
        /// </summary>
        private static Vector3 DoubleAreaVector(Point3 a, Point3 b, Point3 c)
        {
            return Vector3.CrossProduct(b - a, c - a);
        }

        public double faceArea(int index, out Vector3 normal)
        {
            Face3 f = faces_[index];
            Point3 a = vertices_[f.A], b = vertices_[f.B], c = vertices_[f.C];
            Vector3 n1 = DoubleAreaVector(a, b, c);
            double area = 0.5 * n1.Length;
            Vector3 n = n1;
            if (f.IsQuad)
            {
                Vector3 n2 = DoubleAreaVector(a, c, vertices_[f.D]);
                area += 0.5 * n2.Length;
                n = n1 + n2;
            }
            if (!n.Unitize()) n = new Vector3(0, 0, 0);
            normal = n;
            return area;
        }

        public Vector3 faceNormal(Face3 face)
        {
            if (!IsValidFace(face)) return new Vector3(0, 0, 0);
            Point3 a = vertices_[face.A], b = vertices_[face.B], c = vertices_[face.C];
            Vector3 n = DoubleAreaVector(a, b, c);
            if (face.IsQuad) n += DoubleAreaVector(a, c, vertices_[face.D]);
            if (!n.Unitize()) return new Vector3(0, 0, 0);
            return n;
        }

        /// <summary>
        /// Area centroid of the face; a quad is split into the triangles ABC and ACD. A face without
        /// area gives the mean of its corners.
        /// </summary>
        public Point3 faceCOG(int index)
        {
            Face3 f = faces_[index];
            Point3 a = vertices_[f.A], b = vertices_[f.B], c = vertices_[f.C];
            if (f.IsTriangle) return (a + b + c) / 3.0;

            Point3 d = vertices_[f.D];
            double w1 = DoubleAreaVector(a, b, c).Length;
            double w2 = DoubleAreaVector(a, c, d).Length;
            if (w1 + w2 == 0.0) return (a + b + c + d) / 4.0;
            Point3 c1 = (a + b + c) / 3.0;
            Point3 c2 = (a + c + d) / 3.0;
            return (c1 * w1 + c2 * w2) / (w1 + w2);
        }

        /// <summary>
        /// Mean length of the face edges (3 per triangle, 4 per quad; shared edges count once per
        /// face). 0 for a mesh without faces.
        /// </summary>
        public double characteristicFaceSize()
        {
            double sum = 0.0;
            int count = 0;
            foreach (Face3 f in faces_)
            {
                if (!IsValidFace(f)) continue;
                int nc = f.IsTriangle ? 3 : 4;
                for (int k = 0; k < nc; k++)
                {
                    sum += vertices_[f[k]].DistanceTo(vertices_[f[(k + 1) % nc]]);
                    count++;
                }
            }
            return count == 0 ? 0.0 : sum / count;
        }
        #endregion

        #region mesh operations
        /// <summary>
        /// Vertex normal = unitized sum of the unit normals of the faces that use the vertex. A vertex
        /// without faces (or with cancelling ones) gets a zero normal. Returns false if the mesh has
        /// no vertices or no faces.
        /// </summary>
        public bool ComputeNormals()
        {
            var normals = new List<Vector3>(vertices_.Count);
            for (int i = 0; i < vertices_.Count; i++) normals.Add(new Vector3(0, 0, 0));

            foreach (Face3 f in faces_)
            {
                if (!IsValidFace(f)) continue;
                Vector3 fn = faceNormal(f);
                normals[f.A] += fn;
                normals[f.B] += fn;
                normals[f.C] += fn;
                if (f.IsQuad) normals[f.D] += fn;
            }
            for (int i = 0; i < normals.Count; i++)
            {
                Vector3 n = normals[i];
                if (!n.Unitize()) n = new Vector3(0, 0, 0);
                normals[i] = n;
            }
            normals_ = normals;
            return vertices_.Count > 0 && faces_.Count > 0;
        }

        /// <summary>
        /// faceOrientation reverses the corner order of every face (ABC → ACB, ABCD → ADCB), which
        /// also reverses the computed face normals; vertexNormals negates the stored vertex normals.
        /// Face normals are not stored, so faceNormals alone changes nothing.
        /// </summary>
        public bool Flip(bool vertexNormals, bool faceNormals, bool faceOrientation)
        {
            if (vertexNormals)
            {
                for (int i = 0; i < normals_.Count; i++) normals_[i] = -normals_[i];
            }
            if (faceOrientation)
            {
                for (int i = 0; i < faces_.Count; i++)
                {
                    Face3 f = faces_[i];
                    faces_[i] = f.IsTriangle ? new Face3(f.A, f.C, f.B) : new Face3(f.A, f.D, f.C, f.B);
                }
            }
            return true;
        }

        /// <summary>
        /// Removes faces with out-of-range vertex indexes and vertices used by no face, and renumbers
        /// the rest in their previous order. Normals and colors follow their vertices when there is
        /// one per vertex; otherwise they are cleared. Returns true.
        /// </summary>
        public bool Compact()
        {
            int nv = vertices_.Count;
            var faces = new List<Face3>(faces_.Count);
            var used = new bool[nv];
            foreach (Face3 f in faces_)
            {
                if (!IsValidFace(f)) continue;
                faces.Add(f);
                used[f.A] = used[f.B] = used[f.C] = used[f.D] = true;
            }

            bool keepNormals = normals_.Count == nv;
            bool keepColors = colors_.Count == nv;
            var map = new int[nv];
            var vertices = new List<Point3>(nv);
            var normals = new List<Vector3>();
            var colors = new List<Color>();
            for (int i = 0; i < nv; i++)
            {
                if (!used[i])
                {
                    map[i] = -1;
                    continue;
                }
                map[i] = vertices.Count;
                vertices.Add(vertices_[i]);
                if (keepNormals) normals.Add(normals_[i]);
                if (keepColors) colors.Add(colors_[i]);
            }
            for (int i = 0; i < faces.Count; i++)
            {
                Face3 f = faces[i];
                faces[i] = new Face3(map[f.A], map[f.B], map[f.C], map[f.D]);
            }

            vertices_ = vertices;
            faces_ = faces;
            normals_ = normals;
            colors_ = colors;
            return true;
        }

        /// <summary>
        /// Copy in which every quad is split into two triangles along its shorter diagonal (AC on a
        /// tie). Vertices, normals and colors are copied unchanged.
        /// </summary>
        public IMesh Triangulated()
        {
            var res = new Mesh3(this);
            res.faces_ = new List<Face3>(faces_.Count * 2);
            foreach (Face3 f in faces_)
            {
                if (f.IsTriangle || !IsValidFace(f))
                {
                    res.faces_.Add(f);
                    continue;
                }
                double ac = (vertices_[f.C] - vertices_[f.A]).SquareLength;
                double bd = (vertices_[f.D] - vertices_[f.B]).SquareLength;
                if (ac <= bd)
                {
                    res.faces_.Add(new Face3(f.A, f.B, f.C));
                    res.faces_.Add(new Face3(f.A, f.C, f.D));
                }
                else
                {
                    res.faces_.Add(new Face3(f.A, f.B, f.D));
                    res.faces_.Add(new Face3(f.B, f.C, f.D));
                }
            }
            return res;
        }

        /// <summary>
        /// Snaps every vertex used by a face to a node with kdtree.snapIndex_minConnect (the index
        /// into points, the node coordinates), so vertices closer than the tree's limit distance
        /// merge. Faces whose corners then coincide, whose area (at the node positions) is at most
        /// cullArea, or which touch a vertex that cannot be snapped are dropped and reported to
        /// logger. The returned mesh has one vertex per distinct node still used, placed at the
        /// node, in the order of the original vertices; loc2glo[i] is the node index of its vertex
        /// i. Vertex colors follow their vertices when there is one per vertex; normals are not
        /// kept.
        /// </summary>
        public IMesh Cleaned(double cullArea, priletix.NKDTreeDupli kdtree, List<Point3> points,
                             out List<int> loc2glo, MessageLogger logger)
        {
            if (kdtree == null) throw new ArgumentNullException("kdtree");
            if (points == null) throw new ArgumentNullException("points");
            if (logger == null) logger = new MessageLogger();

            int nv = vertices_.Count;
            // node index of each vertex: -2 = not yet snapped, -1 = cannot be snapped
            var glo = new int[nv];
            for (int i = 0; i < nv; i++) glo[i] = -2;

            int n_invalid = 0, n_unsnapped = 0, n_degenerate = 0;
            var kept = new List<int[]>(faces_.Count);
            foreach (Face3 f in faces_)
            {
                if (!IsValidFace(f))
                {
                    n_invalid++;
                    continue;
                }
                int nc = f.IsTriangle ? 3 : 4;
                bool snapped = true;
                var corners = new List<int>(nc);
                for (int k = 0; k < nc; k++)
                {
                    int g = SnapVertex(f[k], glo, kdtree, points, logger);
                    if (g < 0)
                    {
                        snapped = false;
                        break;
                    }
                    // skip corners that merged with the previous one
                    if (corners.Count == 0 || corners[corners.Count - 1] != g) corners.Add(g);
                }
                if (!snapped)
                {
                    n_unsnapped++;
                    continue;
                }
                if (corners.Count > 1 && corners[0] == corners[corners.Count - 1])
                    corners.RemoveAt(corners.Count - 1);

                // fewer than three distinct corners, or a repeated one (a collapsed quad)
                if (corners.Count < 3 || new HashSet<int>(corners).Count != corners.Count)
                {
                    n_degenerate++;
                    continue;
                }

                Point3 pa = points[corners[0]], pb = points[corners[1]], pc = points[corners[2]];
                double area = 0.5 * DoubleAreaVector(pa, pb, pc).Length;
                if (corners.Count == 4) area += 0.5 * DoubleAreaVector(pa, pc, points[corners[3]]).Length;
                if (area <= cullArea)
                {
                    n_degenerate++;
                    continue;
                }
                kept.Add(corners.ToArray());
            }

            // one new vertex per node still in use, in the order of the original vertices
            var used = new HashSet<int>();
            foreach (int[] c in kept)
                foreach (int g in c) used.Add(g);

            bool keepColors = colors_.Count == nv;
            var res = new Mesh3(used.Count, kept.Count);
            var glo2loc = new Dictionary<int, int>(used.Count);
            loc2glo = new List<int>(used.Count);
            for (int i = 0; i < nv; i++)
            {
                int g = glo[i];
                if (g < 0 || !used.Contains(g) || glo2loc.ContainsKey(g)) continue;
                glo2loc[g] = res.vertices_.Count;
                loc2glo.Add(g);
                res.vertices_.Add(points[g]);
                if (keepColors) res.colors_.Add(colors_[i]);
            }
            foreach (int[] c in kept)
            {
                if (c.Length == 3)
                    res.faces_.Add(new Face3(glo2loc[c[0]], glo2loc[c[1]], glo2loc[c[2]]));
                else
                    res.faces_.Add(new Face3(glo2loc[c[0]], glo2loc[c[1]], glo2loc[c[2]], glo2loc[c[3]]));
            }

            if (n_invalid > 0)
                logger.add(n_invalid + " face(s) with invalid vertex indexes removed.");
            if (n_unsnapped > 0)
                logger.add(n_unsnapped + " face(s) removed because a vertex could not be snapped to a node.");
            if (n_degenerate > 0)
                logger.add(n_degenerate + " degenerate face(s) (zero or too small area) removed.");
            return res;
        }

        /// <summary>
        /// Node index of vertex i, snapped on first use; -1 (logged) if there is no node to snap to.
        /// </summary>
        private int SnapVertex(int i, int[] glo, priletix.NKDTreeDupli kdtree, List<Point3> points,
                               MessageLogger logger)
        {
            if (glo[i] != -2) return glo[i];
            Point3 p = vertices_[i];
            int g = kdtree.snapIndex_minConnect(p.X, p.Y, p.Z);
            if (g < 0)
            {
                logger.add("Vertex (" + p.X + "/" + p.Y + "/" + p.Z + ") is not part of the model because no nodes have been added yet.");
                g = -1;
            }
            else if (g >= points.Count)
            {
                logger.add("Vertex (" + p.X + "/" + p.Y + "/" + p.Z + ") snaps to node-index " + g + ", which is out of permissible range.");
                g = -1;
            }
            glo[i] = g;
            return g;
        }
        #endregion

        public override string ToString()
        {
            return "Mesh3 (" + vertices_.Count + " vertices, " + faces_.Count + " faces)";
        }
    }
}

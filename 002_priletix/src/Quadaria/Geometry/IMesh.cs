using System;
using System.Collections.Generic;
using System.Drawing;
using Quadaria.Utilities;

namespace Quadaria.Geometry
{
    /// <summary>
    /// Read access to a mesh of triangles and quads.
    /// </summary>
    public interface IReadonlyMesh
    {
        IReadOnlyList<Point3> Vertices { get; }
        IReadOnlyList<Face3> Faces { get; }
        /// <summary>
        /// One color per vertex, or empty.
        /// </summary>
        List<Color> VertexColors { get; }
    }

    /// <summary>
    /// Mesh of triangles and quads with vertex normals and vertex colors.
    /// </summary>
    public interface IMesh : IReadonlyMesh
    {
        /// <summary>
        /// The vertex list itself (not a copy).
        /// </summary>
        new List<Point3> Vertices { get; }

        /// <summary>
        /// The face list itself (not a copy).
        /// </summary>
        new List<Face3> Faces { get; }

        /// <summary>
        /// Vertex normals as computed by the last ComputeNormals, or empty.
        /// </summary>
        List<Vector3> Normals { get; }

        /// <summary>
        /// Moves vertex index to p; false if the index is out of range.
        /// </summary>
        bool SetVertex(int index, Point3 p);

        /// <summary>
        /// Computes one unit normal per vertex from the normals of the faces around it.
        /// </summary>
        bool ComputeNormals();

        void AddVertexColor(Color color);
        void ClearVertexColors();

        /// <summary>
        /// Deep copy.
        /// </summary>
        IMesh DuplicateMesh();

        /// <summary>
        /// Deep copy of the same runtime type.
        /// </summary>
        object Copy();

        /// <summary>
        /// Reverses the vertex normals, the face normals and/or the face orientation.
        /// </summary>
        bool Flip(bool vertexNormals, bool faceNormals, bool faceOrientation);

        /// <summary>
        /// Snaps the vertices to the nodes of kdtree (whose coordinates are points) and returns the
        /// cleaned mesh; loc2glo maps its vertexes to node indexes.
        /// </summary>
        IMesh Cleaned(double cullArea, priletix.NKDTreeDupli kdtree, List<Point3> points,
                      out List<int> loc2glo, MessageLogger logger);

        /// <summary>
        /// Mean edge length of the faces.
        /// </summary>
        double characteristicFaceSize();

        /// <summary>
        /// Area of face index; normal is its unit normal.
        /// </summary>
        double faceArea(int index, out Vector3 normal);

        /// <summary>
        /// Area centroid of face index.
        /// </summary>
        Point3 faceCOG(int index);

        /// <summary>
        /// Unit normal of the face (zero if it has no area).
        /// </summary>
        Vector3 faceNormal(Face3 face);
    }
}

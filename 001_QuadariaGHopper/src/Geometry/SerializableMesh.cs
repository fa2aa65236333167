/*
 * Holds a mesh as plain lists of faces and vertices so that it can be serialized, and rebuilds a
 * Rhino Mesh from them on request. getMesh empties both lists after building, so one instance
 * yields its full mesh only once and later calls return an empty mesh.
 */
using System;
using System.Collections.Generic;
using Rhino.Geometry;
using Point3f = Rhino.Geometry.Point3f;

namespace Quadaria.GHopper.Geometry
{
    /// <summary>
    /// Serializes a Rhino.Geometry.Mesh
    /// </summary>
    [Serializable]
    public class SerializableMesh
    {
        /// <summary>
        /// faces of the Rhino.Geometry.Mesh
        /// </summary>
        private List<MeshFace> faces;

        /// <summary>
        /// vertices of the Rhino.Geometry.Mesh
        /// </summary>
        private List<Point3f> vertices;

        /// <summary>
        /// The lists are presized with the mesh's face and vertex counts before copying.
        /// </summary>
        public SerializableMesh(Mesh mesh)
        {
            faces = new List<MeshFace>(mesh.Faces.Count);
            faces.AddRange(mesh.Faces);

            vertices = new List<Point3f>(mesh.Vertices.Count);
            vertices.AddRange(mesh.Vertices);
        }

        public Mesh getMesh()
        {
            Mesh res = new Mesh();
            // Faces are stored as vertex indices. They refer to the vertices added on the next
            // line, in their original order.
            res.Faces.AddFaces(faces);
            res.Vertices.AddVertices(vertices);

            faces.Clear();
            vertices.Clear();

            return res;
        }
    }
}

/*
 * Converts meshes in both directions between Rhino and the model's mesh types. Going from Rhino,
 * storage is sized by the vertex and face counts, then vertices are copied, then faces with four
 * indices each. Going back, null throws, an input that already wraps a Rhino mesh returns that
 * mesh, and otherwise vertices, vertex colors and faces are rebuilt.
 */
using System;

using Quadaria.Geometry;

using Rhino.Geometry;


namespace Quadaria.GHopper.Geometry
{
  public static class MeshExtensions
  {
    public static Quadaria.Geometry.Face3 Convert(this Rhino.Geometry.MeshFace face)
    {
      // Rhino stores a triangle with D equal to C, so four indices carry both triangles and quads.
      return new Face3(face.A, face.B, face.C, face.D);
    }

    public static Quadaria.Geometry.Mesh3 Convert(this Rhino.Geometry.Mesh mesh)
    {
      var meshNog = new Mesh3(mesh.Vertices.Count, mesh.Faces.Count);

      foreach (var vertex in mesh.Vertices)
      {
        meshNog.AddVertex(vertex.Convert());
      }

      foreach (var face in mesh.Faces)
      {
        // Faces are added after all vertices because their indices refer to the vertex list.
        meshNog.AddFace(face.A, face.B, face.C, face.D);
      }

      return meshNog;
    }

    public static Rhino.Geometry.Mesh Convert(this IReadonlyMesh mesh)
    {
      if (mesh == null)
      {
        throw new ArgumentNullException("mesh");
      }

      var rhMesh = mesh as RhinoMesh;
      if (rhMesh != null)
      {
        return rhMesh.Mesh;
      }

      var ret = new Rhino.Geometry.Mesh();
      foreach (var v in mesh.Vertices)
      {
        ret.Vertices.Add(v.Convert());
      }
      // Colors are added in vertex order, so they line up with the vertices only when the source
      // gives one color per vertex.
      foreach (var c in mesh.VertexColors)
      {
        ret.VertexColors.Add(c);
      }
      foreach (var f in mesh.Faces)
      {
        ret.Faces.AddFace(f.A, f.B, f.C, f.D);
      }
      return ret;
    }
  }
}

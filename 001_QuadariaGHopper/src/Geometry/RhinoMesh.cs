using System;
using System.Collections.Generic;
using System.Drawing;
using Quadaria.Geometry;

namespace Quadaria.GHopper.Geometry
{
  /// <summary>
  /// A Rhino mesh seen as a read-only Quadaria mesh: vertices, faces and vertex colours are read
  /// from the wrapped mesh on each access. Converting it back to Rhino (MeshExtensions.Convert)
  /// hands out the wrapped mesh itself.
  /// </summary>
  public class RhinoMesh : IReadonlyMesh
  {
    public RhinoMesh(Rhino.Geometry.Mesh mesh)
    {
      Mesh = mesh ?? throw new ArgumentNullException(nameof(mesh));
    }

    /// <summary>The wrapped Rhino mesh.</summary>
    public Rhino.Geometry.Mesh Mesh { get; private set; }

    public IReadOnlyList<Point3> Vertices
    {
      get
      {
        List<Point3> vertices = new List<Point3>(Mesh.Vertices.Count);
        foreach (Rhino.Geometry.Point3f v in Mesh.Vertices)
          vertices.Add(v.Convert());
        return vertices;
      }
    }

    public IReadOnlyList<Face3> Faces
    {
      get
      {
        List<Face3> faces = new List<Face3>(Mesh.Faces.Count);
        foreach (Rhino.Geometry.MeshFace f in Mesh.Faces)
          faces.Add(f.Convert());
        return faces;
      }
    }

    public List<Color> VertexColors
    {
      get
      {
        List<Color> colors = new List<Color>();
        foreach (Color c in Mesh.VertexColors)
          colors.Add(c);
        return colors;
      }
    }
  }
}

// Stand-in for RhinoCommon (the CAD host's SDK): Mesh, MeshFace and the mesh collections (vertices, faces,
// vertex colours), kept as plain lists. Not the real library.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using Rhino.Geometry.Collections;

namespace Rhino.Geometry
{
  /// <summary>A triangle (C == D) or quad face given by vertex indices.</summary>
  [Serializable]
  public struct MeshFace : IEquatable<MeshFace>
  {
    private int a, b, c, d;

    public MeshFace(int a, int b, int c) { this.a = a; this.b = b; this.c = c; d = c; }
    public MeshFace(int a, int b, int c, int d) { this.a = a; this.b = b; this.c = c; this.d = d; }

    public int A { get { return a; } set { a = value; } }
    public int B { get { return b; } set { b = value; } }
    public int C { get { return c; } set { c = value; } }
    public int D { get { return d; } set { d = value; } }

    public bool IsTriangle { get { return c == d; } }
    public bool IsQuad { get { return c != d; } }

    public bool IsValid(int vertexCount)
    {
      bool inRange = a >= 0 && b >= 0 && c >= 0 && d >= 0 && a < vertexCount && b < vertexCount && c < vertexCount && d < vertexCount;
      return inRange && a != b && b != c && a != c && d != a && d != b;
    }

    public static bool operator ==(MeshFace x, MeshFace y) { return x.a == y.a && x.b == y.b && x.c == y.c && x.d == y.d; }
    public static bool operator !=(MeshFace x, MeshFace y) { return !(x == y); }
    public bool Equals(MeshFace other) { return this == other; }
    public override bool Equals(object obj) { return obj is MeshFace && this == (MeshFace)obj; }
    public override int GetHashCode() { return a ^ (b * 397) ^ (c * 7919) ^ (d * 104729); }
    public override string ToString() { return IsTriangle ? string.Format("T({0}, {1}, {2})", a, b, c) : string.Format("Q({0}, {1}, {2}, {3})", a, b, c, d); }
  }

  public class Mesh : GeometryBase
  {
    private readonly MeshVertexList vertices;
    private readonly MeshFaceList faces;
    private readonly MeshVertexColorList vertexColors;

    public Mesh()
    {
      vertices = new MeshVertexList();
      faces = new MeshFaceList();
      vertexColors = new MeshVertexColorList();
    }

    public MeshVertexList Vertices { get { return vertices; } }
    public MeshFaceList Faces { get { return faces; } }
    public MeshVertexColorList VertexColors { get { return vertexColors; } }

    public override bool IsValid
    {
      get
      {
        if (vertices.Count == 0 || faces.Count == 0) return false;
        foreach (MeshFace f in faces) if (!f.IsValid(vertices.Count)) return false;
        return true;
      }
    }

    public override GeometryBase Duplicate() { return DuplicateMesh(); }

    public Mesh DuplicateMesh()
    {
      Mesh m = new Mesh();
      m.vertices.AddVertices(vertices);
      m.faces.AddFaces(faces);
      foreach (Color c in vertexColors) m.vertexColors.Add(c);
      return m;
    }

    public override BoundingBox GetBoundingBox(bool accurate)
    {
      BoundingBox b = BoundingBox.Empty;
      foreach (Point3f p in vertices) b.Union(p);
      return b;
    }

    /// <summary>
    /// Only vertex positions move here, each rounded back to single precision, and the call always
    /// reports true; the real Mesh also transforms its vertex and face normals, which this stub
    /// does not keep.
    /// </summary>
    public override bool Transform(Transform xform)
    {
      for (int i = 0; i < vertices.Count; i++)
      {
        Point3d p = vertices[i];
        p.Transform(xform);
        vertices[i] = new Point3f((float)p.X, (float)p.Y, (float)p.Z);
      }
      return true;
    }
  }
}

namespace Rhino.Geometry.Collections
{
  /// <summary>Shared list plumbing of the mesh collections.</summary>
  public abstract class MeshListBase<T> : IEnumerable<T>
  {
    internal readonly List<T> items = new List<T>();

    public int Count { get { return items.Count; } }
    public T this[int index] { get { return items[index]; } set { items[index] = value; } }
    public IEnumerator<T> GetEnumerator() { return items.GetEnumerator(); }
    IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
  }

  public class MeshVertexList : MeshListBase<Point3f>
  {
    internal MeshVertexList() { }

    public int Add(float x, float y, float z) { items.Add(new Point3f(x, y, z)); return items.Count - 1; }
    public int Add(double x, double y, double z) { return Add((float)x, (float)y, (float)z); }
    public int Add(Point3d vertex) { return Add(vertex.X, vertex.Y, vertex.Z); }

    public void AddVertices(IEnumerable<Point3f> vertices) { items.AddRange(vertices); }
  }

  public class MeshFaceList : MeshListBase<MeshFace>
  {
    internal MeshFaceList() { }

    public int AddFace(int vertex1, int vertex2, int vertex3) { return AddFace(new MeshFace(vertex1, vertex2, vertex3)); }
    public int AddFace(int vertex1, int vertex2, int vertex3, int vertex4) { return AddFace(new MeshFace(vertex1, vertex2, vertex3, vertex4)); }
    public int AddFace(MeshFace face) { items.Add(face); return items.Count - 1; }

    /// <summary>Appends the faces and returns their indices.</summary>
    public int[] AddFaces(IEnumerable<MeshFace> faces)
    {
      List<int> idx = new List<int>();
      foreach (MeshFace f in faces) idx.Add(AddFace(f));
      return idx.ToArray();
    }
  }

  public class MeshVertexColorList : MeshListBase<Color>
  {
    internal MeshVertexColorList() { }

    public int Add(Color color) { items.Add(color); return items.Count - 1; }
  }
}

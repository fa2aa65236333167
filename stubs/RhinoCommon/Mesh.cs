// Stand-in for RhinoCommon (the CAD host's SDK): Mesh, MeshFace and the mesh collections (vertices, faces,
// normals, face normals, vertex colours). Plain lists; normals are computed for real. Not the real library.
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

    public int this[int index]
    {
      get
      {
        switch (index) { case 0: return a; case 1: return b; case 2: return c; case 3: return d; }
        throw new IndexOutOfRangeException();
      }
    }

    public bool IsValid(int vertexCount)
    {
      bool inRange = a >= 0 && b >= 0 && c >= 0 && d >= 0 && a < vertexCount && b < vertexCount && c < vertexCount && d < vertexCount;
      return inRange && a != b && b != c && a != c && d != a && d != b;
    }

    public MeshFace Flip() { return IsTriangle ? new MeshFace(a, c, b) : new MeshFace(a, d, c, b); }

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
    private readonly MeshVertexNormalList normals;
    private readonly MeshFaceNormalList faceNormals;
    private readonly MeshVertexColorList vertexColors;

    public Mesh()
    {
      vertices = new MeshVertexList(this);
      faces = new MeshFaceList(this);
      normals = new MeshVertexNormalList(this);
      faceNormals = new MeshFaceNormalList(this);
      vertexColors = new MeshVertexColorList(this);
    }

    public MeshVertexList Vertices { get { return vertices; } }
    public MeshFaceList Faces { get { return faces; } }
    public MeshVertexNormalList Normals { get { return normals; } }
    public MeshFaceNormalList FaceNormals { get { return faceNormals; } }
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
      foreach (Vector3f n in normals) m.normals.Add(n);
      foreach (Vector3f n in faceNormals) m.faceNormals.Add(n);
      foreach (Color c in vertexColors) m.vertexColors.Add(c);
      return m;
    }

    public override BoundingBox GetBoundingBox(bool accurate)
    {
      BoundingBox b = BoundingBox.Empty;
      foreach (Point3f p in vertices) b.Union(p);
      return b;
    }

    /// <summary>Transforms the vertices; normals are recomputed when present.</summary>
    public override bool Transform(Transform xform)
    {
      for (int i = 0; i < vertices.Count; i++)
      {
        Point3d p = vertices[i];
        p.Transform(xform);
        vertices[i] = new Point3f((float)p.X, (float)p.Y, (float)p.Z);
      }
      if (faceNormals.Count > 0) faceNormals.ComputeFaceNormals();
      if (normals.Count > 0) normals.ComputeNormals();
      return true;
    }

    /// <summary>Unnormalised face normal: (B-A)x(C-A) for a triangle, (C-A)x(D-B) (the diagonals) for a quad;
    /// its length is twice the (projected) area.</summary>
    internal Vector3d FaceNormalRaw(MeshFace f)
    {
      Point3d a = vertices[f.A], b = vertices[f.B], c = vertices[f.C], d = vertices[f.D];
      return f.IsTriangle ? Vector3d.CrossProduct(b - a, c - a) : Vector3d.CrossProduct(c - a, d - b);
    }

    public void Flip(bool vertexNormals, bool faceNormals, bool faceOrientation)
    {
      if (faceOrientation) for (int i = 0; i < faces.Count; i++) faces[i] = faces[i].Flip();
      if (vertexNormals) for (int i = 0; i < normals.Count; i++) { Vector3f n = normals[i]; normals[i] = new Vector3f(-n.X, -n.Y, -n.Z); }
      if (faceNormals) for (int i = 0; i < this.faceNormals.Count; i++) { Vector3f n = this.faceNormals[i]; this.faceNormals[i] = new Vector3f(-n.X, -n.Y, -n.Z); }
    }
  }
}

namespace Rhino.Geometry.Collections
{
  /// <summary>Shared list plumbing of the mesh collections.</summary>
  public abstract class MeshListBase<T> : IEnumerable<T>
  {
    internal readonly List<T> items = new List<T>();
    internal readonly Mesh owner;
    internal MeshListBase(Mesh owner) { this.owner = owner; }

    public int Count { get { return items.Count; } }
    public T this[int index] { get { return items[index]; } set { items[index] = value; } }
    public void Clear() { items.Clear(); }
    public IEnumerator<T> GetEnumerator() { return items.GetEnumerator(); }
    IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
  }

  public class MeshVertexList : MeshListBase<Point3f>
  {
    internal MeshVertexList(Mesh owner) : base(owner) { }

    public int Add(float x, float y, float z) { items.Add(new Point3f(x, y, z)); return items.Count - 1; }
    public int Add(double x, double y, double z) { return Add((float)x, (float)y, (float)z); }
    public int Add(Point3f vertex) { items.Add(vertex); return items.Count - 1; }
    public int Add(Point3d vertex) { return Add(vertex.X, vertex.Y, vertex.Z); }

    public void AddVertices(IEnumerable<Point3f> vertices) { items.AddRange(vertices); }
    public void AddVertices(IEnumerable<Point3d> vertices) { foreach (Point3d p in vertices) Add(p); }

    public Point3d Point3dAt(int index) { return items[index]; }
    public Point3f[] ToPoint3fArray() { return items.ToArray(); }
  }

  public class MeshFaceList : MeshListBase<MeshFace>
  {
    internal MeshFaceList(Mesh owner) : base(owner) { }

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

    public int TriangleCount { get { int n = 0; foreach (MeshFace f in items) if (f.IsTriangle) n++; return n; } }
    public int QuadCount { get { return items.Count - TriangleCount; } }

    /// <summary>Splits every quad along its A-C diagonal; returns true when something was split.</summary>
    public bool ConvertQuadsToTriangles()
    {
      List<MeshFace> res = new List<MeshFace>();
      bool any = false;
      foreach (MeshFace f in items)
      {
        if (f.IsTriangle) { res.Add(f); continue; }
        res.Add(new MeshFace(f.A, f.B, f.C));
        res.Add(new MeshFace(f.A, f.C, f.D));
        any = true;
      }
      items.Clear();
      items.AddRange(res);
      if (any && owner.FaceNormals.Count > 0) owner.FaceNormals.ComputeFaceNormals();
      return any;
    }
  }

  public class MeshFaceNormalList : MeshListBase<Vector3f>
  {
    internal MeshFaceNormalList(Mesh owner) : base(owner) { }

    public int Add(Vector3f normal) { items.Add(normal); return items.Count - 1; }

    /// <summary>One unit normal per face (right-hand rule on the vertex order; a degenerate face gets a zero vector).</summary>
    public bool ComputeFaceNormals()
    {
      items.Clear();
      bool ok = true;
      foreach (MeshFace f in owner.Faces)
      {
        Vector3d n = owner.FaceNormalRaw(f);
        if (!n.Unitize()) { ok = false; n = Vector3d.Zero; }
        items.Add(new Vector3f((float)n.X, (float)n.Y, (float)n.Z));
      }
      return ok;
    }
  }

  public class MeshVertexNormalList : MeshListBase<Vector3f>
  {
    internal MeshVertexNormalList(Mesh owner) : base(owner) { }

    public int Add(Vector3f normal) { items.Add(normal); return items.Count - 1; }
    public int Add(double x, double y, double z) { return Add(new Vector3f((float)x, (float)y, (float)z)); }

    /// <summary>One unit normal per vertex: the area-weighted sum of the normals of the faces using it
    /// (also fills the face normals). A vertex used by no face gets a zero vector.</summary>
    public bool ComputeNormals()
    {
      Vector3d[] acc = new Vector3d[owner.Vertices.Count];
      foreach (MeshFace f in owner.Faces)
      {
        Vector3d n = owner.FaceNormalRaw(f);
        int count = f.IsTriangle ? 3 : 4;
        for (int k = 0; k < count; k++)
        {
          int vi = f[k];
          if (vi >= 0 && vi < acc.Length) acc[vi] = acc[vi] + n;
        }
      }
      items.Clear();
      bool ok = true;
      foreach (Vector3d a in acc)
      {
        Vector3d n = a;
        if (!n.Unitize()) { ok = false; n = Vector3d.Zero; }
        items.Add(new Vector3f((float)n.X, (float)n.Y, (float)n.Z));
      }
      owner.FaceNormals.ComputeFaceNormals();
      return ok && acc.Length > 0;
    }
  }

  public class MeshVertexColorList : MeshListBase<Color>
  {
    internal MeshVertexColorList(Mesh owner) : base(owner) { }

    public int Add(Color color) { items.Add(color); return items.Count - 1; }
    public int Add(int red, int green, int blue) { return Add(Color.FromArgb(red, green, blue)); }
  }
}

// Stand-in for RhinoCommon (the CAD host's SDK): document-object types (attributes, objects, object table); inert, not the real library.
using System;
using Rhino.Geometry;

namespace Rhino.DocObjects
{
  public enum CoordinateSystem
  {
    World = 0,
    Camera = 1,
    Screen = 3,
  }

  public class ObjectAttributes : Rhino.Runtime.CommonObject
  {
    public ObjectAttributes() { }
  }

  public class RhinoObject
  {
    protected RhinoObject() { }
    public GeometryBase Geometry { get { return null; } }
  }
}

namespace Rhino.DocObjects.Tables
{
  /// <summary>Inert object table: nothing is added, so every id is Guid.Empty and Find returns null.</summary>
  public sealed class ObjectTable
  {
    internal ObjectTable() { }

    public Guid AddLine(Point3d from, Point3d to, ObjectAttributes attributes) { return Guid.Empty; }
    public Guid AddMesh(Mesh mesh, ObjectAttributes attributes) { return Guid.Empty; }
    public RhinoObject Find(Guid objectId) { return null; }
  }
}

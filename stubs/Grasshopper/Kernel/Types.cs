// Stand-in for Grasshopper (the host of the plug-in): goo, the host's wrapped values
// (IGH_Goo, GH_Goo<T>, GH_GeometricGoo<T>, GH_GooProxy<T> and the standard wrappers), with
// the host's casting between them; not the real library.
using System;
using System.Drawing;
using System.Globalization;
using GH_IO;
using GH_IO.Serialization;
using Rhino;
using Rhino.Geometry;

namespace Grasshopper.Kernel.Types
{
  public interface IGH_Goo : GH_ISerializable
  {
    bool IsValid { get; }
    string TypeName { get; }
    string TypeDescription { get; }
    IGH_Goo Duplicate();
    IGH_GooProxy EmitProxy();
    bool CastFrom(object source);
    bool CastTo<T>(out T target);
    object ScriptVariable();
    string ToString();
  }

  public interface IGH_GeometricGoo : IGH_Goo
  {
    BoundingBox Boundingbox { get; }
    BoundingBox GetBoundingBox(Transform xform);
    Guid ReferenceID { get; set; }
    bool IsGeometryLoaded { get; }
    bool LoadGeometry();
    bool LoadGeometry(RhinoDoc doc);
    void ClearCaches();
    IGH_GeometricGoo DuplicateGeometry();
    IGH_GeometricGoo Transform(Transform xform);
    IGH_GeometricGoo Morph(SpaceMorph xmorph);
  }

  public interface IGH_GooProxy { }

  /// <summary>Base of all goo: a value of type T in the protected field m_value.</summary>
  public abstract class GH_Goo<T> : IGH_Goo
  {
    protected T m_value;

    protected GH_Goo() { m_value = default(T); }
    protected GH_Goo(T internal_data) { m_value = internal_data; }

    public virtual T Value { get => m_value; set => m_value = value; }

    public abstract bool IsValid { get; }
    public abstract string TypeName { get; }
    public abstract string TypeDescription { get; }
    public abstract IGH_Goo Duplicate();
    public abstract override string ToString();
    public virtual IGH_GooProxy EmitProxy() => null;
    public virtual object ScriptVariable() => m_value;

    /// <summary>Default: accepts a T or goo holding a T.</summary>
    public virtual bool CastFrom(object source)
    {
      if (source is IGH_Goo g && !(source is T)) source = g.ScriptVariable();
      if (source is T t) { m_value = t; return true; }
      return false;
    }

    /// <summary>Default: yields the value itself when it is a Q.</summary>
    public virtual bool CastTo<Q>(out Q target)
    {
      if (m_value is Q q) { target = q; return true; }
      if (typeof(Q).IsAssignableFrom(GetType())) { target = (Q)(object)this; return true; }
      if (typeof(Q) == typeof(GH_ObjectWrapper)) { target = (Q)(object)new GH_ObjectWrapper(m_value); return true; }
      target = default(Q);
      return false;
    }

    /// <summary>
    /// The base writes and reads nothing yet reports success. GH_Plane, GH_Curve, GH_Mesh and
    /// GH_Brep keep these defaults, so their values are not stored in this stub. Grasshopper's
    /// geometry goo do write and read their geometry.
    /// </summary>
    public virtual bool Write(GH_IWriter writer) => true;
    public virtual bool Read(GH_IReader reader) => true;
  }

  /// <summary>Base of geometric goo. Members have harmless defaults a subclass may override.</summary>
  public abstract class GH_GeometricGoo<T> : GH_Goo<T>, IGH_GeometricGoo
  {
    protected GH_GeometricGoo() { }
    protected GH_GeometricGoo(T internal_data) : base(internal_data) { }

    public virtual BoundingBox Boundingbox => GetBoundingBox(Rhino.Geometry.Transform.Identity);
    /// <summary>
    /// This stub gives GetBoundingBox, Transform and Morph fallbacks: an empty box for
    /// GetBoundingBox, and null for Transform and Morph. A subclass that does not override them
    /// inherits these. Here, GH_Mesh and GH_Brep return null from Transform, and GH_Plane,
    /// GH_Curve, GH_Mesh and GH_Brep return null from Morph. In Grasshopper these members are
    /// abstract, and its geometry goo return transformed or morphed copies.
    /// </summary>
    public virtual BoundingBox GetBoundingBox(Transform xform) => BoundingBox.Empty;
    public virtual Guid ReferenceID { get; set; } = Guid.Empty;
    public virtual bool IsReferencedGeometry => ReferenceID != Guid.Empty;
    public virtual bool IsGeometryLoaded => m_value != null;
    /// <summary>
    /// Both overloads only report whether a value is held and never use ReferenceID. Grasshopper
    /// instead reloads referenced geometry from the Rhino document.
    /// </summary>
    public virtual bool LoadGeometry() => IsGeometryLoaded;
    public virtual bool LoadGeometry(RhinoDoc doc) => IsGeometryLoaded;
    public virtual void ClearCaches() { }
    public virtual IGH_GeometricGoo DuplicateGeometry() => (IGH_GeometricGoo)Duplicate();
    public virtual IGH_GeometricGoo Transform(Transform xform) => null;
    public virtual IGH_GeometricGoo Morph(SpaceMorph xmorph) => null;
    public override IGH_Goo Duplicate() => DuplicateGeometry();
  }

  /// <summary>Base of the property-grid proxies of goo.</summary>
  public abstract class GH_GooProxy<T> : IGH_GooProxy where T : IGH_Goo
  {
    protected GH_GooProxy(T owner) { Owner = owner; }
    public T Owner { get; set; }
    public virtual string UserString => Owner?.ToString();
    public override string ToString() => UserString;
  }

  // ---------------------------------------------------------------- standard goo

  public class GH_Number : GH_Goo<double>
  {
    public GH_Number() { }
    public GH_Number(double number) : base(number) { }
    public override bool IsValid => RhinoMath.IsValidDouble(m_value);
    public override string TypeName => "Number";
    public override string TypeDescription => "A double precision floating point number";
    public override IGH_Goo Duplicate() => new GH_Number(m_value);
    public override string ToString() => m_value.ToString(CultureInfo.InvariantCulture);
    public override bool CastFrom(object source)
    {
      if (!GH_Convert.ToDouble(source, out double d, GH_Conversion.Both)) return false;
      m_value = d; return true;
    }
    public override bool CastTo<Q>(out Q target) => GH_Convert.Yield(m_value, out target) || base.CastTo(out target);
    public override bool Write(GH_IWriter writer) { writer.SetDouble("number", m_value); return true; }
    public override bool Read(GH_IReader reader) { reader.TryGetDouble("number", ref m_value); return true; }
  }

  public class GH_Integer : GH_Goo<int>
  {
    public GH_Integer() { }
    public GH_Integer(int number) : base(number) { }
    public override bool IsValid => true;
    public override string TypeName => "Integer";
    public override string TypeDescription => "A 32-bit signed integer";
    public override IGH_Goo Duplicate() => new GH_Integer(m_value);
    public override string ToString() => m_value.ToString(CultureInfo.InvariantCulture);
    public override bool CastFrom(object source)
    {
      if (!GH_Convert.ToInt32(source, out int i, GH_Conversion.Both)) return false;
      m_value = i; return true;
    }
    public override bool CastTo<Q>(out Q target) => GH_Convert.Yield(m_value, out target) || base.CastTo(out target);
    public override bool Write(GH_IWriter writer) { writer.SetInt32("number", m_value); return true; }
    public override bool Read(GH_IReader reader) { reader.TryGetInt32("number", ref m_value); return true; }
  }

  public class GH_String : GH_Goo<string>
  {
    public GH_String() : base(string.Empty) { }
    public GH_String(string text) : base(text) { }
    public override bool IsValid => m_value != null;
    public override string TypeName => "Text";
    public override string TypeDescription => "A collection of characters";
    public override IGH_Goo Duplicate() => new GH_String(m_value);
    public override string ToString() => m_value ?? "<null>";
    public override bool CastFrom(object source)
    {
      if (!GH_Convert.ToString(source, out string s, GH_Conversion.Both)) return false;
      m_value = s; return true;
    }
    public override bool CastTo<Q>(out Q target) => GH_Convert.Yield(m_value, out target) || base.CastTo(out target);
    public override bool Write(GH_IWriter writer) { writer.SetString("string", m_value); return true; }
    public override bool Read(GH_IReader reader) { reader.TryGetString("string", ref m_value); return true; }
  }

  public class GH_Boolean : GH_Goo<bool>
  {
    public GH_Boolean() { }
    public GH_Boolean(bool value) : base(value) { }
    public override bool IsValid => true;
    public override string TypeName => "Boolean";
    public override string TypeDescription => "A boolean (True or False)";
    public override IGH_Goo Duplicate() => new GH_Boolean(m_value);
    public override string ToString() => m_value ? "True" : "False";
    public override bool CastFrom(object source)
    {
      if (!GH_Convert.ToBoolean(source, out bool b, GH_Conversion.Both)) return false;
      m_value = b; return true;
    }
    public override bool CastTo<Q>(out Q target) => GH_Convert.Yield(m_value, out target) || base.CastTo(out target);
    public override bool Write(GH_IWriter writer) { writer.SetBoolean("boolean", m_value); return true; }
    public override bool Read(GH_IReader reader) { reader.TryGetBoolean("boolean", ref m_value); return true; }
  }

  public class GH_Colour : GH_Goo<Color>
  {
    public GH_Colour() : base(Color.Black) { }
    public GH_Colour(Color colour) : base(colour) { }
    public override bool IsValid => true;
    public override string TypeName => "Colour";
    public override string TypeDescription => "An ARGB colour";
    public override IGH_Goo Duplicate() => new GH_Colour(m_value);
    public override string ToString() => $"{m_value.R},{m_value.G},{m_value.B}" + (m_value.A == 255 ? "" : $",{m_value.A}");
    public override bool CastFrom(object source)
    {
      if (!GH_Convert.ToColor(source, out Color c, GH_Conversion.Both)) return false;
      m_value = c; return true;
    }
    public override bool CastTo<Q>(out Q target) => GH_Convert.Yield(m_value, out target) || base.CastTo(out target);
    public override bool Write(GH_IWriter writer) { writer.SetDrawingColor("color", m_value); return true; }
    public override bool Read(GH_IReader reader) { if (reader.ItemExists("color")) m_value = reader.GetDrawingColor("color"); return true; }
  }

  /// <summary>Wraps any object that has no goo of its own.</summary>
  public class GH_ObjectWrapper : GH_Goo<object>
  {
    public GH_ObjectWrapper() { }
    public GH_ObjectWrapper(object data) : base(data is GH_ObjectWrapper w ? w.Value : data) { }
    public override bool IsValid => m_value != null;
    public override string TypeName => m_value == null ? "Null" : m_value.GetType().Name;
    public override string TypeDescription => "A wrapped object";
    public override IGH_Goo Duplicate() => new GH_ObjectWrapper(m_value);
    public override string ToString() => m_value?.ToString() ?? "<null>";
    public override bool CastFrom(object source)
    {
      m_value = source is IGH_Goo g ? g.ScriptVariable() : source;
      return true;
    }
    public override bool CastTo<Q>(out Q target)
    {
      if (m_value is Q q) { target = q; return true; }
      if (m_value is IGH_Goo g) return g.CastTo(out target);
      if (GH_Convert.ToGoo(m_value) is IGH_Goo gg && !(gg is GH_ObjectWrapper)) return gg.CastTo(out target);
      target = default(Q);
      return false;
    }
  }

  public class GH_Point : GH_GeometricGoo<Point3d>
  {
    public GH_Point() : base(Point3d.Origin) { }
    public GH_Point(Point3d point) : base(point) { }
    public override bool IsValid => m_value.IsValid;
    public override string TypeName => "Point";
    public override string TypeDescription => "A 3D point";
    public override string ToString() => "{" + m_value + "}";
    public override IGH_GeometricGoo DuplicateGeometry() => new GH_Point(m_value);
    public override BoundingBox GetBoundingBox(Transform xform) { var p = m_value; p.Transform(xform); return new BoundingBox(p, p); }
    public override IGH_GeometricGoo Transform(Transform xform) { var p = m_value; p.Transform(xform); return new GH_Point(p); }
    public override IGH_GeometricGoo Morph(SpaceMorph xmorph) => new GH_Point(xmorph.MorphPoint(m_value));
    public override bool CastFrom(object source)
    {
      if (!GH_Convert.ToPoint3d(source, out Point3d p, GH_Conversion.Both)) return false;
      m_value = p; return true;
    }
    public override bool CastTo<Q>(out Q target)
    {
      if (GH_Convert.Yield(m_value, out target)) return true;
      if (typeof(Q) == typeof(Vector3d)) { target = (Q)(object)new Vector3d(m_value); return true; }
      if (typeof(Q) == typeof(GH_Vector)) { target = (Q)(object)new GH_Vector(new Vector3d(m_value)); return true; }
      return base.CastTo(out target);
    }
    public override bool Write(GH_IWriter writer) { writer.SetDoubleArray("point", new[] { m_value.X, m_value.Y, m_value.Z }); return true; }
    public override bool Read(GH_IReader reader)
    {
      if (reader.ItemExists("point")) { var a = reader.GetDoubleArray("point"); m_value = new Point3d(a[0], a[1], a[2]); }
      return true;
    }
  }

  public class GH_Vector : GH_GeometricGoo<Vector3d>
  {
    public GH_Vector() : base(Vector3d.Zero) { }
    public GH_Vector(Vector3d vector) : base(vector) { }
    public override bool IsValid => m_value.IsValid;
    public override string TypeName => "Vector";
    public override string TypeDescription => "A 3D vector";
    public override string ToString() => "{" + m_value + "}";
    public override IGH_GeometricGoo DuplicateGeometry() => new GH_Vector(m_value);
    public override BoundingBox GetBoundingBox(Transform xform) { var p = new Point3d(m_value); p.Transform(xform); return new BoundingBox(p, p); }
    public override IGH_GeometricGoo Transform(Transform xform) { var v = m_value; v.Transform(xform); return new GH_Vector(v); }
    public override IGH_GeometricGoo Morph(SpaceMorph xmorph) => new GH_Vector(new Vector3d(xmorph.MorphPoint(new Point3d(m_value))));
    public override bool CastFrom(object source)
    {
      if (!GH_Convert.ToVector3d(source, out Vector3d v, GH_Conversion.Both)) return false;
      m_value = v; return true;
    }
    public override bool CastTo<Q>(out Q target)
    {
      if (GH_Convert.Yield(m_value, out target)) return true;
      if (typeof(Q) == typeof(Point3d)) { target = (Q)(object)new Point3d(m_value); return true; }
      if (typeof(Q) == typeof(GH_Point)) { target = (Q)(object)new GH_Point(new Point3d(m_value)); return true; }
      return base.CastTo(out target);
    }
    public override bool Write(GH_IWriter writer) { writer.SetDoubleArray("vector", new[] { m_value.X, m_value.Y, m_value.Z }); return true; }
    public override bool Read(GH_IReader reader)
    {
      if (reader.ItemExists("vector")) { var a = reader.GetDoubleArray("vector"); m_value = new Vector3d(a[0], a[1], a[2]); }
      return true;
    }
  }

  public class GH_Line : GH_GeometricGoo<Line>
  {
    public GH_Line() { }
    public GH_Line(Line line) : base(line) { }
    public override bool IsValid => m_value.IsValid;
    public override string TypeName => "Line";
    public override string TypeDescription => "A finite line segment";
    public override string ToString() => $"Line (L:{m_value.Length.ToString("0.####", CultureInfo.InvariantCulture)})";
    public override IGH_GeometricGoo DuplicateGeometry() => new GH_Line(m_value);
    public override BoundingBox GetBoundingBox(Transform xform) { var l = m_value; l.Transform(xform); return l.BoundingBox; }
    public override IGH_GeometricGoo Transform(Transform xform) { var l = m_value; l.Transform(xform); return new GH_Line(l); }
    public override IGH_GeometricGoo Morph(SpaceMorph xmorph) => new GH_Line(new Line(xmorph.MorphPoint(m_value.From), xmorph.MorphPoint(m_value.To)));
    public override bool CastFrom(object source)
    {
      if (source is IGH_Goo g && !(source is GH_Line)) source = g.ScriptVariable();
      switch (source)
      {
        case GH_Line gl: m_value = gl.m_value; return true;
        case Line l: m_value = l; return true;
        case LineCurve lc: m_value = lc.Line; return true;
        case PolylineCurve pc when pc.PointCount == 2: m_value = new Line(pc.Point(0), pc.Point(1)); return true;
        default: return false;
      }
    }
    public override bool CastTo<Q>(out Q target)
    {
      if (GH_Convert.Yield(m_value, out target)) return true;
      if (typeof(Q).IsAssignableFrom(typeof(LineCurve))) { target = (Q)(object)new LineCurve(m_value); return true; }
      if (typeof(Q) == typeof(GH_Curve)) { target = (Q)(object)new GH_Curve(new LineCurve(m_value)); return true; }
      return base.CastTo(out target);
    }
    public override bool Write(GH_IWriter writer)
    {
      writer.SetDoubleArray("line", new[] { m_value.From.X, m_value.From.Y, m_value.From.Z, m_value.To.X, m_value.To.Y, m_value.To.Z });
      return true;
    }
    public override bool Read(GH_IReader reader)
    {
      if (reader.ItemExists("line")) { var a = reader.GetDoubleArray("line"); m_value = new Line(a[0], a[1], a[2], a[3], a[4], a[5]); }
      return true;
    }
  }

  public class GH_Plane : GH_GeometricGoo<Plane>
  {
    public GH_Plane() : base(Plane.WorldXY) { }
    public GH_Plane(Plane plane) : base(plane) { }
    public override bool IsValid => m_value.IsValid;
    public override string TypeName => "Plane";
    public override string TypeDescription => "A 3D plane";
    public override string ToString() => $"Plane (O:{{{m_value.Origin}}} Z:{{{m_value.ZAxis}}})";
    public override IGH_GeometricGoo DuplicateGeometry() => new GH_Plane(m_value);
    public override BoundingBox GetBoundingBox(Transform xform) { var p = m_value.Origin; p.Transform(xform); return new BoundingBox(p, p); }
    public override IGH_GeometricGoo Transform(Transform xform) { var p = m_value; p.Transform(xform); return new GH_Plane(p); }
    public override bool CastFrom(object source)
    {
      if (source is IGH_Goo g && !(source is GH_Plane)) source = g.ScriptVariable();
      switch (source)
      {
        case GH_Plane gp: m_value = gp.m_value; return true;
        case Plane p: m_value = p; return true;
        case Point3d o: m_value = new Plane(o, Vector3d.XAxis, Vector3d.YAxis); return true;
        default: return false;
      }
    }
    public override bool CastTo<Q>(out Q target)
    {
      if (GH_Convert.Yield(m_value, out target)) return true;
      if (typeof(Q) == typeof(Point3d)) { target = (Q)(object)m_value.Origin; return true; }
      return base.CastTo(out target);
    }
  }

  public class GH_Curve : GH_GeometricGoo<Curve>
  {
    public GH_Curve() { }
    public GH_Curve(Curve curve) : base(curve) { }
    public override bool IsValid => m_value != null && m_value.IsValid;
    public override string TypeName => "Curve";
    public override string TypeDescription => "Contains a collection of generic curves";
    public override string ToString() => m_value == null ? "Null Curve" : m_value.GetType().Name;
    public override IGH_GeometricGoo DuplicateGeometry() => new GH_Curve((Curve)m_value?.Duplicate());
    public override BoundingBox GetBoundingBox(Transform xform) => m_value == null ? BoundingBox.Empty : m_value.GetBoundingBox(xform);
    public override IGH_GeometricGoo Transform(Transform xform)
    {
      if (m_value == null) return null;
      var c = (Curve)m_value.Duplicate(); c.Transform(xform); return new GH_Curve(c);
    }
    public override bool CastFrom(object source)
    {
      if (source is IGH_Goo g && !(source is GH_Curve)) source = g.ScriptVariable();
      switch (source)
      {
        case GH_Curve gc: m_value = gc.m_value; return true;
        case Curve c: m_value = c; return true;
        case Line l: m_value = new LineCurve(l); return true;
        case Polyline pl: m_value = new PolylineCurve(pl); return true;
        default: return false;
      }
    }
    public override bool CastTo<Q>(out Q target)
    {
      if (GH_Convert.Yield(m_value, out target)) return true;
      if (typeof(Q) == typeof(Line) && m_value is LineCurve lc) { target = (Q)(object)lc.Line; return true; }
      if (typeof(Q) == typeof(GH_Line) && m_value is LineCurve lc2) { target = (Q)(object)new GH_Line(lc2.Line); return true; }
      return base.CastTo(out target);
    }
  }

  public class GH_Mesh : GH_GeometricGoo<Mesh>
  {
    public GH_Mesh() { }
    public GH_Mesh(Mesh mesh) : base(mesh) { }
    public override bool IsValid => m_value != null && m_value.IsValid;
    public override string TypeName => "Mesh";
    public override string TypeDescription => "Contains a collection of polygon meshes";
    public override string ToString() => m_value == null ? "Null Mesh" : $"Mesh (V:{m_value.Vertices.Count} F:{m_value.Faces.Count})";
    public override IGH_GeometricGoo DuplicateGeometry() => new GH_Mesh(m_value?.DuplicateMesh());
    public override BoundingBox GetBoundingBox(Transform xform) => m_value == null ? BoundingBox.Empty : m_value.GetBoundingBox(xform);
    public override IGH_GeometricGoo Transform(Transform xform)
    {
      if (m_value == null) return null;
      var m = m_value.DuplicateMesh(); m.Transform(xform); return new GH_Mesh(m);
    }
    public override bool CastFrom(object source)
    {
      if (source is IGH_Goo g && !(source is GH_Mesh)) source = g.ScriptVariable();
      switch (source)
      {
        case GH_Mesh gm: m_value = gm.m_value; return true;
        case Mesh m: m_value = m; return true;
        // Only a Mesh or mesh goo is accepted in this stub. Grasshopper's GH_Mesh also turns breps
        // and surfaces into meshes.
        default: return false;
      }
    }
  }

  public class GH_Brep : GH_GeometricGoo<Brep>
  {
    public GH_Brep() { }
    public GH_Brep(Brep brep) : base(brep) { }
    public override bool IsValid => m_value != null && m_value.IsValid;
    public override string TypeName => "Brep";
    public override string TypeDescription => "Contains a collection of boundary representations";
    /// <summary>
    /// Any non-null brep is reported as closed here, without checking it. Grasshopper's GH_Brep
    /// tells open and closed breps apart.
    /// </summary>
    public override string ToString() => m_value == null ? "Null Brep" : "Closed Brep";
    public override IGH_GeometricGoo DuplicateGeometry() => new GH_Brep((Brep)m_value?.Duplicate());
    public override BoundingBox GetBoundingBox(Transform xform) => m_value == null ? BoundingBox.Empty : m_value.GetBoundingBox(xform);
    public override bool CastFrom(object source)
    {
      if (source is IGH_Goo g && !(source is GH_Brep)) source = g.ScriptVariable();
      switch (source)
      {
        case GH_Brep gb: m_value = gb.m_value; return true;
        case Brep b: m_value = b; return true;
        // Only a Brep or brep goo is accepted in this stub. Grasshopper's GH_Brep also converts
        // surfaces, boxes and other geometry that has a brep form.
        default: return false;
      }
    }
  }
}

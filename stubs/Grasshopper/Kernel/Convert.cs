// Stand-in for Grasshopper (the host of the plug-in): GH_Convert, the host's conversions between
// plain values and goo, used by the goo casts and by the component data access; not the real library.
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;

namespace Grasshopper.Kernel
{
  /// <summary>
  /// Has no Secondary member in this stub, unlike Grasshopper, whose GH_Conversion also offers
  /// Secondary between Primary and Both.
  /// </summary>
  public enum GH_Conversion { Primary, Both }

  public static class GH_Convert
  {
    private static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

    private static object Raw(object data) => data is IGH_Goo g ? g.ScriptVariable() : data;

    /// <summary>Wraps a plain value into the standard goo (GH_ObjectWrapper if none fits); goo stays as it is.</summary>
    public static IGH_Goo ToGoo(object data)
    {
      switch (data)
      {
        case null: return null;
        case IGH_Goo g: return g;
        case double d: return new GH_Number(d);
        case float f: return new GH_Number(f);
        case decimal m: return new GH_Number((double)m);
        case int i: return new GH_Integer(i);
        case short s: return new GH_Integer(s);
        case long l when l >= int.MinValue && l <= int.MaxValue: return new GH_Integer((int)l);
        case long l: return new GH_Number(l);
        case bool b: return new GH_Boolean(b);
        case string t: return new GH_String(t);
        case Color c: return new GH_Colour(c);
        case Point3d p: return new GH_Point(p);
        case Point3f pf: return new GH_Point(new Point3d(pf));
        case Vector3d v: return new GH_Vector(v);
        case Vector3f vf: return new GH_Vector(new Vector3d(vf));
        case Line ln: return new GH_Line(ln);
        case Plane pl: return new GH_Plane(pl);
        case Mesh me: return new GH_Mesh(me);
        case Curve cu: return new GH_Curve(cu);
        default: return new GH_ObjectWrapper(data);
      }
    }

    public static bool ToDouble(object data, out double destination, GH_Conversion type)
    {
      destination = 0.0;
      switch (Raw(data))
      {
        case double d: destination = d; return true;
        case float f: destination = f; return true;
        case int i: destination = i; return true;
        case long l: destination = l; return true;
        case short s: destination = s; return true;
        case decimal m: destination = (double)m; return true;
        case bool b when type != GH_Conversion.Primary: destination = b ? 1.0 : 0.0; return true;
        case string t when type != GH_Conversion.Primary: return double.TryParse(t.Trim(), NumberStyles.Float, Inv, out destination);
        default: return false;
      }
    }

    public static bool ToInt32(object data, out int destination, GH_Conversion type)
    {
      destination = 0;
      object raw = Raw(data);
      if (raw is string t && type != GH_Conversion.Primary)
      {
        if (int.TryParse(t.Trim(), NumberStyles.Integer, Inv, out destination)) return true;
        if (!double.TryParse(t.Trim(), NumberStyles.Float, Inv, out double dd)) return false;
        raw = dd;
      }
      if (!(raw is string) && ToDouble(raw, out double d, type))
      {
        if (double.IsNaN(d) || d > int.MaxValue || d < int.MinValue) return false;
        destination = (int)Math.Round(d, MidpointRounding.AwayFromZero);
        return true;
      }
      return false;
    }

    public static bool ToBoolean(object data, out bool destination, GH_Conversion type)
    {
      destination = false;
      object raw = Raw(data);
      if (raw is bool b) { destination = b; return true; }
      if (type == GH_Conversion.Primary) return false;
      if (raw is string t)
      {
        switch (t.Trim().ToLowerInvariant())
        {
          case "true": case "yes": case "y": case "1": destination = true; return true;
          case "false": case "no": case "n": case "0": destination = false; return true;
          default: return false;
        }
      }
      if (ToDouble(raw, out double d, type)) { destination = d != 0.0; return true; }
      return false;
    }

    public static bool ToString(object data, out string destination, GH_Conversion type)
    {
      destination = null;
      object raw = Raw(data);
      switch (raw)
      {
        case null: return false;
        case string s: destination = s; return true;
        case IFormattable f: destination = f.ToString(null, Inv); return true;
        default:
          if (type == GH_Conversion.Primary) return false;
          destination = data is IGH_Goo g ? g.ToString() : raw.ToString();
          return true;
      }
    }

    public static bool ToColor(object data, out Color destination, GH_Conversion type)
    {
      destination = Color.Empty;
      object raw = Raw(data);
      if (raw is Color c) { destination = c; return true; }
      if (type == GH_Conversion.Primary) return false;
      if (raw is int argb) { destination = Color.FromArgb(argb); return true; }
      if (raw is string t)
      {
        var parts = t.Split(',').Select(x => x.Trim()).ToArray();
        if (parts.Length >= 3 && parts.Length <= 4 && parts.All(x => int.TryParse(x, NumberStyles.Integer, Inv, out _)))
        {
          var v = parts.Select(x => Math.Max(0, Math.Min(255, int.Parse(x, Inv)))).ToArray();
          destination = v.Length == 4 ? Color.FromArgb(v[3], v[0], v[1], v[2]) : Color.FromArgb(v[0], v[1], v[2]);
          return true;
        }
        var named = Color.FromName(t.Trim());
        if (named.IsKnownColor) { destination = named; return true; }
      }
      return false;
    }

    private static bool ToXyz(object raw, out double x, out double y, out double z)
    {
      x = y = z = 0;
      switch (raw)
      {
        case Point3d p: x = p.X; y = p.Y; z = p.Z; return true;
        case Point3f pf: x = pf.X; y = pf.Y; z = pf.Z; return true;
        case Vector3d v: x = v.X; y = v.Y; z = v.Z; return true;
        case Vector3f vf: x = vf.X; y = vf.Y; z = vf.Z; return true;
        case string t:
          var a = t.Trim().Trim('{', '}', '(', ')').Split(',');
          return a.Length == 3 && double.TryParse(a[0], NumberStyles.Float, Inv, out x)
              && double.TryParse(a[1], NumberStyles.Float, Inv, out y) && double.TryParse(a[2], NumberStyles.Float, Inv, out z);
        default: return false;
      }
    }

    public static bool ToPoint3d(object data, out Point3d destination, GH_Conversion type)
    {
      destination = Point3d.Unset;
      object raw = Raw(data);
      if (raw is Plane pl && type != GH_Conversion.Primary) { destination = pl.Origin; return true; }
      if ((raw is Vector3d || raw is Vector3f || raw is string) && type == GH_Conversion.Primary) return false;
      if (!ToXyz(raw, out double x, out double y, out double z)) return false;
      destination = new Point3d(x, y, z);
      return true;
    }

    public static bool ToVector3d(object data, out Vector3d destination, GH_Conversion type)
    {
      destination = Vector3d.Unset;
      object raw = Raw(data);
      if ((raw is Point3d || raw is Point3f || raw is string) && type == GH_Conversion.Primary) return false;
      if (!ToXyz(raw, out double x, out double y, out double z)) return false;
      destination = new Vector3d(x, y, z);
      return true;
    }

    /// <summary>Yields a goo's plain value as Q when Q is the value type, a primitive or a standard goo.</summary>
    internal static bool Yield<V, Q>(V value, out Q target)
    {
      target = default(Q);
      object v = value;
      if (v is Q q) { target = q; return true; }
      var tq = typeof(Q);
      object r = null;
      if (tq == typeof(double) || tq == typeof(GH_Number)) { if (ToDouble(v, out double d, GH_Conversion.Both)) r = tq == typeof(double) ? (object)d : new GH_Number(d); }
      else if (tq == typeof(int) || tq == typeof(GH_Integer)) { if (ToInt32(v, out int i, GH_Conversion.Both)) r = tq == typeof(int) ? (object)i : new GH_Integer(i); }
      else if (tq == typeof(float)) { if (ToDouble(v, out double d, GH_Conversion.Both)) r = (float)d; }
      else if (tq == typeof(bool) || tq == typeof(GH_Boolean)) { if (ToBoolean(v, out bool b, GH_Conversion.Both)) r = tq == typeof(bool) ? (object)b : new GH_Boolean(b); }
      else if (tq == typeof(string) || tq == typeof(GH_String)) { if (ToString(v, out string s, GH_Conversion.Both)) r = tq == typeof(string) ? (object)s : new GH_String(s); }
      else if (tq == typeof(Color) || tq == typeof(GH_Colour)) { if (ToColor(v, out Color c, GH_Conversion.Both)) r = tq == typeof(Color) ? (object)c : new GH_Colour(c); }
      else if (tq == typeof(Point3d) || tq == typeof(GH_Point)) { if (ToPoint3d(v, out Point3d p, GH_Conversion.Primary)) r = tq == typeof(Point3d) ? (object)p : new GH_Point(p); }
      else if (tq == typeof(Vector3d) || tq == typeof(GH_Vector)) { if (ToVector3d(v, out Vector3d w, GH_Conversion.Primary)) r = tq == typeof(Vector3d) ? (object)w : new GH_Vector(w); }
      else if (tq == typeof(GH_ObjectWrapper)) r = new GH_ObjectWrapper(v);
      if (r == null) return false;
      target = (Q)r;
      return true;
    }
  }
}

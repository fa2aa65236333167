// Stand-in for GH_IO (Grasshopper's serialization library, used by the plug-in's Write/Read
// overrides): not the real library. An archive is a tree of named chunks holding named, indexed
// items in memory; GH_Archive can also turn it into XML text and back.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Xml;
using GH_IO.Serialization;

namespace GH_IO
{
  /// <summary>Anything that writes itself to and reads itself from an archive chunk.</summary>
  public interface GH_ISerializable
  {
    bool Write(GH_IWriter writer);
    bool Read(GH_IReader reader);
  }
}

namespace GH_IO.Serialization
{
  public interface GH_IChunk
  {
    string Name { get; }
  }

  public interface GH_IWriter : GH_IChunk
  {
    void SetString(string itemName, string itemValue);
    void SetString(string itemName, int itemIndex, string itemValue);
    void SetInt32(string itemName, int itemValue);
    void SetDouble(string itemName, double itemValue);
    void SetBoolean(string itemName, bool itemValue);
    void SetGuid(string itemName, Guid itemValue);
    void SetDoubleArray(string itemName, double[] itemValue);
    void SetDrawingColor(string itemName, Color itemValue);
    GH_IWriter CreateChunk(string chunkName);
    GH_IWriter CreateChunk(string chunkName, int chunkIndex);
  }

  public interface GH_IReader : GH_IChunk
  {
    bool ItemExists(string itemName);
    bool ItemExists(string itemName, int itemIndex);
    string GetString(string itemName);
    string GetString(string itemName, int itemIndex);
    int GetInt32(string itemName);
    double[] GetDoubleArray(string itemName);
    Color GetDrawingColor(string itemName);
    bool TryGetString(string itemName, ref string value);
    bool TryGetInt32(string itemName, ref int value);
    bool TryGetDouble(string itemName, ref double value);
    bool TryGetBoolean(string itemName, ref bool value);
    bool TryGetGuid(string itemName, ref Guid value);
    GH_IReader FindChunk(string chunkName);
    GH_IReader FindChunk(string chunkName, int chunkIndex);
    List<GH_IReader> Chunks { get; }
  }

  /// <summary>A named item with an optional index (-1 = none).</summary>
  public sealed class GH_Item
  {
    public GH_Item(string name, int index, object value) { Name = name; Index = index; Value = value; }
    public string Name { get; }
    public int Index { get; }
    public bool HasIndex => Index >= 0;
    public object Value { get; set; }
    public override string ToString() => Name + (HasIndex ? "(" + Index + ")" : "") + " = " + Value;
  }

  /// <summary>In-memory chunk: writer and reader at the same time.</summary>
  public class GH_Chunk : GH_IWriter, GH_IReader
  {
    private readonly List<GH_Item> m_items = new List<GH_Item>();
    private readonly List<GH_Chunk> m_chunks = new List<GH_Chunk>();

    public GH_Chunk(string name) : this(name, -1) { }
    public GH_Chunk(string name, int index) { Name = name; Index = index; }

    public string Name { get; }
    public int Index { get; }
    public int ItemCount => m_items.Count;
    public int ChunkCount => m_chunks.Count;
    public List<GH_IReader> Chunks => m_chunks.Cast<GH_IReader>().ToList();

    // ---- writing
    public void SetItem(string name, int index, object value)
    {
      if (name == null) throw new ArgumentNullException(nameof(name));
      var it = Find(name, index);
      if (it != null) it.Value = value; else m_items.Add(new GH_Item(name, index, value));
    }
    public void SetString(string itemName, string itemValue) => SetItem(itemName, -1, itemValue);
    public void SetString(string itemName, int itemIndex, string itemValue) => SetItem(itemName, itemIndex, itemValue);
    public void SetInt32(string itemName, int itemValue) => SetItem(itemName, -1, itemValue);
    public void SetDouble(string itemName, double itemValue) => SetItem(itemName, -1, itemValue);
    public void SetBoolean(string itemName, bool itemValue) => SetItem(itemName, -1, itemValue);
    public void SetGuid(string itemName, Guid itemValue) => SetItem(itemName, -1, itemValue);
    public void SetDoubleArray(string itemName, double[] itemValue) => SetItem(itemName, -1, itemValue?.ToArray());
    public void SetDrawingColor(string itemName, Color itemValue) => SetItem(itemName, -1, itemValue);

    public GH_IWriter CreateChunk(string chunkName) => CreateChunk(chunkName, -1);
    public GH_IWriter CreateChunk(string chunkName, int chunkIndex)
    {
      var c = new GH_Chunk(chunkName, chunkIndex);
      m_chunks.Add(c);
      return c;
    }

    // ---- reading
    private GH_Item Find(string name, int index) => m_items.FirstOrDefault(i => i.Name == name && i.Index == index);
    private T Get<T>(string name, int index)
    {
      var it = Find(name, index);
      if (it == null)
        throw new KeyNotFoundException("Item '" + name + (index >= 0 ? "(" + index + ")" : "") + "' does not exist in chunk '" + Name + "'");
      if (it.Value is T t) return t;
      return (T)Convert.ChangeType(it.Value, typeof(T), CultureInfo.InvariantCulture);
    }
    private bool TryGet<T>(string name, ref T value)
    {
      var it = Find(name, -1);
      if (it == null) return false;
      try { value = Get<T>(name, -1); return true; } catch (Exception) { return false; }
    }

    public bool ItemExists(string itemName) => Find(itemName, -1) != null;
    public bool ItemExists(string itemName, int itemIndex) => Find(itemName, itemIndex) != null;
    public string GetString(string itemName) => Get<string>(itemName, -1);
    public string GetString(string itemName, int itemIndex) => Get<string>(itemName, itemIndex);
    public int GetInt32(string itemName) => Get<int>(itemName, -1);
    public double[] GetDoubleArray(string itemName) => Get<double[]>(itemName, -1);
    public Color GetDrawingColor(string itemName) => Get<Color>(itemName, -1);
    public bool TryGetString(string itemName, ref string value) => TryGet(itemName, ref value);
    public bool TryGetInt32(string itemName, ref int value) => TryGet(itemName, ref value);
    public bool TryGetDouble(string itemName, ref double value) => TryGet(itemName, ref value);
    public bool TryGetBoolean(string itemName, ref bool value) => TryGet(itemName, ref value);
    public bool TryGetGuid(string itemName, ref Guid value) => TryGet(itemName, ref value);

    public GH_IReader FindChunk(string chunkName) => m_chunks.FirstOrDefault(c => c.Name == chunkName);
    public GH_IReader FindChunk(string chunkName, int chunkIndex) =>
      m_chunks.FirstOrDefault(c => c.Name == chunkName && c.Index == chunkIndex);

    public override string ToString() => $"Chunk {Name}{(Index >= 0 ? "(" + Index + ")" : "")}: {ItemCount} items, {ChunkCount} chunks";

    // ---- XML form
    internal void ToXml(XmlWriter w)
    {
      w.WriteStartElement("chunk");
      w.WriteAttributeString("name", Name);
      if (Index >= 0) w.WriteAttributeString("index", Index.ToString(CultureInfo.InvariantCulture));
      foreach (var it in m_items)
      {
        w.WriteStartElement("item");
        w.WriteAttributeString("name", it.Name);
        if (it.HasIndex) w.WriteAttributeString("index", it.Index.ToString(CultureInfo.InvariantCulture));
        w.WriteAttributeString("type", TypeCode(it.Value));
        w.WriteString(Format(it.Value));
        w.WriteEndElement();
      }
      foreach (var c in m_chunks) c.ToXml(w);
      w.WriteEndElement();
    }

    internal static GH_Chunk FromXml(XmlElement e)
    {
      var c = new GH_Chunk(e.GetAttribute("name"), e.HasAttribute("index") ? int.Parse(e.GetAttribute("index"), CultureInfo.InvariantCulture) : -1);
      foreach (XmlNode n in e.ChildNodes)
      {
        if (!(n is XmlElement x)) continue;
        if (x.Name == "item")
          c.SetItem(x.GetAttribute("name"), x.HasAttribute("index") ? int.Parse(x.GetAttribute("index"), CultureInfo.InvariantCulture) : -1,
                    Parse(x.GetAttribute("type"), x.InnerText));
        else if (x.Name == "chunk")
          c.m_chunks.Add(FromXml(x));
      }
      return c;
    }

    private static string TypeCode(object v)
    {
      switch (v)
      {
        case null: return "null";
        case string _: return "string";
        case int _: return "int";
        case double _: return "double";
        case bool _: return "bool";
        case Guid _: return "guid";
        case double[] _: return "doubles";
        case Color _: return "color";
        default: return "string";
      }
    }
    private static string Format(object v)
    {
      var ci = CultureInfo.InvariantCulture;
      switch (v)
      {
        case null: return "";
        case double d: return d.ToString("R", ci);
        case double[] a: return string.Join(" ", a.Select(x => x.ToString("R", ci)));
        case Color col: return col.ToArgb().ToString(ci);
        case IFormattable f: return f.ToString(null, ci);
        default: return v.ToString();
      }
    }
    private static object Parse(string type, string s)
    {
      var ci = CultureInfo.InvariantCulture;
      switch (type)
      {
        case "null": return null;
        case "int": return int.Parse(s, ci);
        case "double": return double.Parse(s, ci);
        case "bool": return bool.Parse(s);
        case "guid": return new Guid(s);
        case "doubles": return s.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(x => double.Parse(x, ci)).ToArray();
        case "color": return Color.FromArgb(int.Parse(s, ci));
        default: return s;
      }
    }
  }

  /// <summary>An archive: one root chunk ("Archive") under which objects are written.</summary>
  public class GH_Archive
  {
    private GH_Chunk m_root = new GH_Chunk("Archive");

    /// <summary>Writes the object into a new top-level chunk called <paramref name="name"/>.</summary>
    public bool AppendObject(GH_ISerializable obj, string name)
    {
      if (obj == null) throw new ArgumentNullException(nameof(obj));
      return obj.Write(m_root.CreateChunk(name));
    }

    /// <summary>Reads the object from the top-level chunk called <paramref name="name"/>.</summary>
    public bool ExtractObject(GH_ISerializable obj, string name)
    {
      if (obj == null) throw new ArgumentNullException(nameof(obj));
      var c = m_root.FindChunk(name);
      return c != null && obj.Read(c);
    }

    /// <summary>
    /// The XML layout here is this stub's own. Grasshopper's archive XML, as in .ghx files, uses a
    /// different schema, so this text does not interchange with it.
    /// </summary>
    public string Serialize_Xml()
    {
      var sb = new System.Text.StringBuilder();
      using (var w = XmlWriter.Create(sb, new XmlWriterSettings { Indent = true }))
        m_root.ToXml(w);
      return sb.ToString();
    }

    public bool Deserialize_Xml(string xml)
    {
      var doc = new XmlDocument();
      doc.LoadXml(xml);
      m_root = GH_Chunk.FromXml(doc.DocumentElement);
      return true;
    }
  }
}

// Stand-in for Grasshopper (the host of the plug-in): instance descriptions, document objects,
// active objects (runtime messages, expiry), the document and the menu helpers; not the real library.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GH_IO;
using GH_IO.Serialization;
using Grasshopper.Kernel.Attributes;

namespace Grasshopper.Kernel
{
  public enum GH_Exposure
  {
    hidden = -1, primary = 2, secondary = 4, tertiary = 8, quarternary = 16, obscure = 65536
  }

  public enum GH_RuntimeMessageLevel { Blank = 0, Remark = 1, Warning = 10, Error = 20 }

  public enum GH_ParamAccess { item = 0, list = 1, tree = 2 }

  public enum GH_GetterResult { cancel = 1 }

  public enum GH_SolutionPhase { Blank = 0, Collecting = 1, Collected = 2, Computing = 3, Computed = 4, Failed = 5 }

  public interface IGH_InstanceDescription
  {
    string Name { get; set; }
    string NickName { get; set; }
    string Description { get; set; }
    string Category { get; set; }
    string SubCategory { get; set; }
  }

  public class GH_InstanceDescription : IGH_InstanceDescription
  {
    public GH_InstanceDescription(IGH_InstanceDescription other)
      : this(other.Name, other.NickName, other.Description, other.Category, other.SubCategory) { }
    public GH_InstanceDescription(string name, string nickname, string description, string category, string subcategory)
    {
      Name = name; NickName = nickname; Description = description; Category = category; SubCategory = subcategory;
      InstanceGuid = Guid.NewGuid();
    }

    public string Name { get; set; }
    public string NickName { get; set; }
    public string Description { get; set; }
    public string Category { get; set; }
    public string SubCategory { get; set; }
    public Guid InstanceGuid { get; protected set; }

    /// <summary>Writes the names and the instance id.</summary>
    public virtual bool Write(GH_IWriter writer)
    {
      writer.SetGuid("InstanceGuid", InstanceGuid);
      writer.SetString("Name", Name ?? "");
      writer.SetString("NickName", NickName ?? "");
      writer.SetString("Description", Description ?? "");
      return true;
    }

    public virtual bool Read(GH_IReader reader)
    {
      Guid id = InstanceGuid;
      if (reader.TryGetGuid("InstanceGuid", ref id)) InstanceGuid = id;
      string s = null;
      if (reader.TryGetString("Name", ref s)) Name = s;
      if (reader.TryGetString("NickName", ref s)) NickName = s;
      if (reader.TryGetString("Description", ref s)) Description = s;
      return true;
    }

    public override string ToString() => $"{Name} ({NickName})";
  }

  public interface IGH_DocumentObject : IGH_InstanceDescription, GH_ISerializable
  {
    Guid ComponentGuid { get; }
    GH_Exposure Exposure { get; }
    IGH_Attributes Attributes { get; set; }
    void CreateAttributes();
    void AddedToDocument(GH_Document document);
    void RemovedFromDocument(GH_Document document);
  }

  public interface IGH_ActiveObject : IGH_DocumentObject
  {
    void ClearData();
    void CollectData();
    void ExpireSolution(bool recompute);
  }

  public abstract class GH_DocumentObject : GH_InstanceDescription, IGH_DocumentObject
  {
    private IGH_Attributes m_attributes;
    private GH_Document m_document;

    protected GH_DocumentObject(IGH_InstanceDescription tag) : base(tag) { }
    protected GH_DocumentObject(string name, string nickname, string description, string category, string subCategory)
      : base(name, nickname, description, category, subCategory) { }

    public abstract Guid ComponentGuid { get; }
    public virtual GH_Exposure Exposure => GH_Exposure.primary;
    protected virtual Bitmap Icon => Internal_Icon_24x24;
    /// <summary>The older icon member (kept by the host for old components).</summary>
    protected virtual Bitmap Internal_Icon_24x24 => null;

    protected virtual string HtmlHelp_Source() => null;

    public IGH_Attributes Attributes
    {
      get { if (m_attributes == null) CreateAttributes(); return m_attributes; }
      set => m_attributes = value;
    }
    public virtual void CreateAttributes() => m_attributes = new GH_Attributes<IGH_DocumentObject>(this);

    public GH_Document OnPingDocument() => m_document;
    public virtual void AddedToDocument(GH_Document document) => m_document = document;
    public virtual void RemovedFromDocument(GH_Document document) { if (m_document == document) m_document = null; }

    /// <summary>Inert (no viewport): only counts the calls.</summary>
    public virtual void ExpirePreview(bool redraw) => PreviewExpiredCount++;
    public int PreviewExpiredCount { get; private set; }

    public static ToolStripMenuItem Menu_AppendItem(ToolStrip menu, string text, EventHandler click, Image icon) =>
      Menu_AppendItem(menu, text, click, icon, true, false);
    public static ToolStripMenuItem Menu_AppendItem(ToolStrip menu, string text, EventHandler click, Image icon, bool enabled, bool @checked)
    {
      var item = new ToolStripMenuItem(text);
      if (icon != null) item.Image = icon;
      if (click != null) item.Click += click;
      item.Enabled = enabled;
      item.Checked = @checked;
      menu?.Items.Add(item);
      return item;
    }

    public override bool Write(GH_IWriter writer) => base.Write(writer);
    public override bool Read(GH_IReader reader) => base.Read(reader);
  }

  /// <summary>An object that takes part in solutions: keeps its runtime messages and expiry state.</summary>
  public abstract class GH_ActiveObject : GH_DocumentObject, IGH_ActiveObject
  {
    private readonly List<KeyValuePair<GH_RuntimeMessageLevel, string>> m_messages =
      new List<KeyValuePair<GH_RuntimeMessageLevel, string>>();

    protected GH_ActiveObject(IGH_InstanceDescription tag) : base(tag) { }
    protected GH_ActiveObject(string name, string nickname, string description, string category, string subCategory)
      : base(name, nickname, description, category, subCategory) { }

    public GH_SolutionPhase Phase { get; set; } = GH_SolutionPhase.Blank;
    /// <summary>True until the object has been solved, and again after ExpireSolution.</summary>
    public bool IsExpired { get; protected set; } = true;
    /// <summary>How often ExpireSolution was called.</summary>
    public int ExpireCount { get; private set; }

    public void AddRuntimeMessage(GH_RuntimeMessageLevel level, string text) =>
      m_messages.Add(new KeyValuePair<GH_RuntimeMessageLevel, string>(level, text));
    public IList<string> RuntimeMessages(GH_RuntimeMessageLevel level) =>
      m_messages.Where(m => m.Key == level).Select(m => m.Value).ToList();
    /// <summary>All messages with their levels, in the order they were added.</summary>
    public IList<KeyValuePair<GH_RuntimeMessageLevel, string>> AllRuntimeMessages => m_messages.AsReadOnly();
    public GH_RuntimeMessageLevel RuntimeMessageLevel =>
      m_messages.Count == 0 ? GH_RuntimeMessageLevel.Blank : m_messages.Max(m => m.Key);
    public virtual void ClearRuntimeMessages() => m_messages.Clear();

    /// <summary>Clears computed data and messages.</summary>
    public virtual void ClearData()
    {
      ClearRuntimeMessages();
      Phase = GH_SolutionPhase.Blank;
    }

    public virtual void CollectData() { }
    public virtual void ComputeData() { }

    /// <summary>Marks the object (and what it feeds) expired and clears its data; the next
    /// ComputeData (or a solve of something downstream) computes it again. With recompute, the
    /// object's document (if any) is asked for a new solution.</summary>
    public virtual void ExpireSolution(bool recompute)
    {
      ExpireCount++;
      if (!(IsExpired && Phase == GH_SolutionPhase.Blank))
      {
        ClearData();
        IsExpired = true;
        ExpireDownStreamObjects();
      }
      if (recompute) OnPingDocument()?.NewSolution(false);
    }

    protected virtual void ExpireDownStreamObjects() { }

    protected internal void MarkSolved() { IsExpired = false; }
  }

  /// <summary>An inert document: the stand-in puts no objects in it, so a new solution has nothing to solve.</summary>
  public class GH_Document
  {
    public void NewSolution(bool expireAllObjects) { }
  }
}

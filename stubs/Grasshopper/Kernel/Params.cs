// Stand-in for Grasshopper (the host of the plug-in): parameters (IGH_Param, GH_Param<T>,
// GH_PersistentParam<T>, GH_PersistentGeometryParam<T> and the standard Param_* kinds). A param
// holds volatile data as a GH_Structure<T>, collects it from its sources (or from its persistent
// data when nothing is wired) and casts incoming values to T as the host does; not the real library.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using GH_IO.Serialization;
using Grasshopper.Kernel.Attributes;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using Rhino;
using Rhino.DocObjects;
using Rhino.Geometry;

namespace Grasshopper.Kernel
{
  public enum GH_ParamKind { floating = 1, input = 2, output = 3 }

  public interface IGH_Param : IGH_ActiveObject
  {
    GH_ParamAccess Access { get; set; }
    bool Optional { get; set; }
    Type Type { get; }
    string TypeName { get; }
    IList<IGH_Param> Recipients { get; }
    void AddSource(IGH_Param source);
    void RemoveSource(IGH_Param source);
    void RemoveAllSources();
    IGH_Structure VolatileData { get; }
    int VolatileDataCount { get; }
    void AddVolatileData(GH_Path path, int index, object data);
    void AddVolatileDataList(GH_Path path, IEnumerable list);
  }

  /// <summary>Base of all parameters.</summary>
  public abstract class GH_Param<T> : GH_ActiveObject, IGH_Param, IRecipientList, IParamInternals where T : class, IGH_Goo
  {
    protected GH_Structure<T> m_data = new GH_Structure<T>();
    private readonly List<IGH_Param> m_sources = new List<IGH_Param>();
    private readonly List<IGH_Param> m_recipients = new List<IGH_Param>();
    private bool m_needsCollect = true;

    protected GH_Param(IGH_InstanceDescription tag) : base(tag) { }
    protected GH_Param(string name, string nickname, string description, string category, string subcategory, GH_ParamAccess access)
      : base(name, nickname, description, category, subcategory) { Access = access; }

    /// <summary>The component that owns this param (null for a floating param).</summary>
    public GH_Component Owner { get; internal set; }
    public GH_ParamKind Kind { get; internal set; } = GH_ParamKind.floating;
    public GH_ParamAccess Access { get; set; } = GH_ParamAccess.item;
    public virtual bool Optional { get; set; }
    public Type Type => typeof(T);
    public virtual string TypeName => InstantiateT()?.TypeName ?? typeof(T).Name;

    public IList<IGH_Param> Recipients => m_recipients.AsReadOnly();
    public int SourceCount => m_sources.Count;

    public void AddSource(IGH_Param source) => AddSource(source, m_sources.Count);
    public void AddSource(IGH_Param source, int index)
    {
      if (source == null) throw new ArgumentNullException(nameof(source));
      if (m_sources.Contains(source)) return;
      m_sources.Insert(Math.Max(0, Math.Min(index, m_sources.Count)), source);
      (source as IRecipientList)?.AddRecipient(this);
      ExpireSolution(false);
    }
    public void RemoveSource(IGH_Param source)
    {
      if (!m_sources.Remove(source)) return;
      (source as IRecipientList)?.RemoveRecipient(this);
      ExpireSolution(false);
    }
    public void RemoveAllSources() { foreach (var s in m_sources.ToList()) RemoveSource(s); }

    public GH_Structure<T> VolatileData => m_data;
    IGH_Structure IGH_Param.VolatileData => m_data;
    public int VolatileDataCount => m_data.DataCount;

    // ------------------------------------------------------------ casting

    /// <summary>Makes an empty T to cast into; by default T's parameterless constructor.</summary>
    protected virtual T InstantiateT()
    {
      var t = typeof(T);
      if (t.IsAbstract || t.IsInterface || t.GetConstructor(Type.EmptyTypes) == null) return null;
      return (T)Activator.CreateInstance(t);
    }

    /// <summary>The param's own conversion of a plain value, tried before the generic casts.</summary>
    protected virtual T PreferredCast(object data) => null;

    /// <summary>Casts any value (goo or plain) to T as the host does; null stays null.</summary>
    public bool CastToT(object data, out T result)
    {
      result = null;
      if (data == null) return true;
      if (data is T t) { result = t; return true; }
      var goo = data as IGH_Goo;
      result = PreferredCast(data) ?? (goo != null ? PreferredCast(goo.ScriptVariable()) : null);
      if (result != null) return true;
      if (typeof(T).IsAssignableFrom(typeof(IGH_Goo)) || typeof(T).IsInterface)
      {
        var g = GH_Convert.ToGoo(data);
        if (g is T gt) { result = gt; return true; }
      }
      var inst = InstantiateT();
      if (inst != null && inst.CastFrom(data)) { result = inst; return true; }
      if (goo != null)
      {
        inst = InstantiateT();
        if (inst != null && inst.CastFrom(goo.ScriptVariable())) { result = inst; return true; }
        if (goo.CastTo(out T viaTo) && viaTo != null) { result = viaTo; return true; }
      }
      else if (GH_Convert.ToGoo(data) is IGH_Goo wrapped && wrapped.CastTo(out T viaWrap) && viaWrap != null)
      {
        result = viaWrap; return true;
      }
      return false;
    }

    private T CastOrReport(object data)
    {
      if (CastToT(data, out T r)) return r;
      string from = data is IGH_Goo g ? g.TypeName : data.GetType().Name;
      AddRuntimeMessage(GH_RuntimeMessageLevel.Error, $"Data conversion failed from {from} to {TypeName}");
      return null;
    }

    // ------------------------------------------------------------ volatile data

    public void AddVolatileData(GH_Path path, int index, object data)
    {
      var branch = m_data.EnsurePath(path);
      var item = CastOrReport(data);
      if (index >= branch.Count) { while (branch.Count < index) branch.Add(null); branch.Add(item); }
      else branch.Insert(Math.Max(0, index), item);
      m_needsCollect = false;
      Phase = GH_SolutionPhase.Collected;
    }
    public void AddVolatileDataList(GH_Path path, IEnumerable list)
    {
      var branch = m_data.EnsurePath(path);
      if (list != null) foreach (var o in list) branch.Add(CastOrReport(o));
      m_needsCollect = false;
      Phase = GH_SolutionPhase.Collected;
    }

    public override void ClearData()
    {
      base.ClearData();
      m_data.Clear();
      m_needsCollect = true;
    }

    /// <summary>Fills the volatile data: from the sources (solving them first if they are expired),
    /// else from the persistent data; data put in with AddVolatileData is kept.</summary>
    public override void CollectData()
    {
      if (m_sources.Count > 0)
      {
        m_data.Clear();
        ClearRuntimeMessages();
        // Each source branch is copied under its own path, cast item by item. Grasshopper then
        // post-processes the collected data (data mapping such as flatten, graft or simplify, and
        // reversal); this stub has none of those steps.
        foreach (var src in m_sources)
        {
          if (src is GH_ActiveObject so)
          {
            var owner = (src as IParamInternals)?.OwnerComponent;
            if (owner != null) { if (owner.IsExpired) owner.ComputeData(); }
            else if (so.IsExpired) so.CollectData();
          }
          var vd = src.VolatileData;
          for (int b = 0; b < vd.PathCount; b++)
          {
            var branch = m_data.EnsurePath(vd.get_Path(b));
            foreach (var item in vd.get_Branch(b)) branch.Add(CastOrReport(item));
          }
        }
      }
      else if (m_needsCollect)
      {
        m_data.Clear();
        CollectPersistentData();
      }
      m_needsCollect = false;
      Phase = GH_SolutionPhase.Collected;
      MarkSolved();
    }

    protected virtual void CollectPersistentData() { }
    protected void RequestCollect() { m_needsCollect = true; }

    public override void ComputeData()
    {
      CollectData();
      Phase = GH_SolutionPhase.Computed;
    }

    public override void ExpireSolution(bool recompute)
    {
      if (m_sources.Count > 0) m_needsCollect = true;
      base.ExpireSolution(recompute);
    }

    protected override void ExpireDownStreamObjects()
    {
      foreach (var r in m_recipients.ToList()) r.ExpireSolution(false);
      if (Kind == GH_ParamKind.input) Owner?.ExpireSolution(false);
    }

    public override bool Write(GH_IWriter writer)
    {
      base.Write(writer);
      writer.SetBoolean("Optional", Optional);
      writer.SetInt32("Access", (int)Access);
      return true;
    }
    public override bool Read(GH_IReader reader)
    {
      base.Read(reader);
      bool b = Optional; if (reader.TryGetBoolean("Optional", ref b)) Optional = b;
      int a = (int)Access; if (reader.TryGetInt32("Access", ref a)) Access = (GH_ParamAccess)a;
      return true;
    }

    public override void CreateAttributes() =>
      Attributes = Owner != null ? (IGH_Attributes)new GH_LinkedParamAttributes(this, Owner.Attributes) : new GH_FloatingParamAttributes(this);

    public override string ToString() => $"{Name} ({TypeName}, {m_data.DataCount} items)";

    void IRecipientList.AddRecipient(IGH_Param p) { if (!m_recipients.Contains(p)) m_recipients.Add(p); }
    void IRecipientList.RemoveRecipient(IGH_Param p) => m_recipients.Remove(p);
    GH_Component IParamInternals.OwnerComponent { get => Owner; set => Owner = value; }
    GH_ParamKind IParamInternals.Kind { set => Kind = value; }
    bool IParamInternals.Append(GH_Path path, object data, bool replaceLast)
    {
      bool ok = CastToT(data, out T item);
      if (!ok) item = null;
      var branch = m_data.EnsurePath(path);
      if (replaceLast && branch.Count > 0) branch[branch.Count - 1] = item; else branch.Add(item);
      return ok;
    }
    void IParamInternals.Solved() { Phase = GH_SolutionPhase.Computed; MarkSolved(); }
  }

  internal interface IRecipientList { void AddRecipient(IGH_Param p); void RemoveRecipient(IGH_Param p); }
  internal interface IParamInternals
  {
    GH_Component OwnerComponent { get; set; }
    GH_ParamKind Kind { set; }
    /// <summary>Casts and appends (or replaces the last item of the branch); false if the cast failed.</summary>
    bool Append(GH_Path path, object data, bool replaceLast);
    void Solved();
  }

  /// <summary>A param with data of its own (defaults) used when nothing is wired.</summary>
  public abstract class GH_PersistentParam<T> : GH_Param<T>, IPersistentDefault where T : class, IGH_Goo
  {
    private readonly GH_Structure<T> m_persistent = new GH_Structure<T>();

    protected GH_PersistentParam(IGH_InstanceDescription tag) : base(tag) { }
    protected GH_PersistentParam(string name, string nickname, string description, string category, string subcategory)
      : base(name, nickname, description, category, subcategory, GH_ParamAccess.item) { }

    /// <summary>Replaces the persistent data by the values (cast to T) in branch {0}.</summary>
    public void SetPersistentData(params object[] values)
    {
      m_persistent.Clear();
      if (values != null)
        foreach (var v in values)
        {
          if (v is T || v is IGH_Goo || !(v is IEnumerable e) || v is string) Append(v);
          else foreach (var o in e) Append(o);
        }
      PersistentDataChanged();

      void Append(object o)
      {
        if (CastToT(o, out T t)) m_persistent.Append(t, new GH_Path(0));
        else AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Persistent data could not be converted to " + TypeName);
      }
    }
    void IPersistentDefault.SetDefault(object value) => SetPersistentData(value);

    private void PersistentDataChanged()
    {
      RequestCollect();
      if (SourceCount == 0) ExpireSolution(false);
    }

    protected override void CollectPersistentData()
    {
      for (int i = 0; i < m_persistent.PathCount; i++) m_data.AppendRange(m_persistent[i], m_persistent.get_Path(i));
    }

    /// <summary>Interactive pick of one value (no UI here: cancel).</summary>
    protected virtual GH_GetterResult Prompt_Singular(ref T value) => GH_GetterResult.cancel;
    /// <summary>Interactive pick of several values (no UI here: cancel).</summary>
    protected virtual GH_GetterResult Prompt_Plural(ref List<T> values) => GH_GetterResult.cancel;

    public override bool Write(GH_IWriter writer)
    {
      base.Write(writer);
      var pd = writer.CreateChunk("PersistentData");
      pd.SetInt32("Count", m_persistent.PathCount);
      for (int b = 0; b < m_persistent.PathCount; b++)
      {
        var bc = pd.CreateChunk("Branch", b);
        bc.SetString("Path", string.Join(";", m_persistent.get_Path(b).Indices));
        var items = m_persistent[b];
        bc.SetInt32("Count", items.Count);
        for (int i = 0; i < items.Count; i++)
        {
          var ic = bc.CreateChunk("Item", i);
          if (items[i] == null) { ic.SetBoolean("IsNull", true); continue; }
          ic.SetString("TypeName", items[i].GetType().AssemblyQualifiedName);
          items[i].Write(ic);
        }
      }
      return true;
    }

    public override bool Read(GH_IReader reader)
    {
      base.Read(reader);
      var pd = reader.FindChunk("PersistentData");
      if (pd == null) return true;
      m_persistent.Clear();
      int nb = pd.GetInt32("Count");
      for (int b = 0; b < nb; b++)
      {
        var bc = pd.FindChunk("Branch", b);
        var path = new GH_Path(bc.GetString("Path").Split(';').Select(int.Parse).ToArray());
        var branch = m_persistent.EnsurePath(path);
        int n = bc.GetInt32("Count");
        for (int i = 0; i < n; i++)
        {
          var ic = bc.FindChunk("Item", i);
          bool isNull = false;
          if (ic.TryGetBoolean("IsNull", ref isNull) && isNull) { branch.Add(null); continue; }
          string tn = null;
          ic.TryGetString("TypeName", ref tn);
          var type = tn == null ? null : Type.GetType(tn, false);
          var goo = (type != null && typeof(T).IsAssignableFrom(type) && type.GetConstructor(Type.EmptyTypes) != null)
            ? (T)Activator.CreateInstance(type) : InstantiateT();
          if (goo == null) { branch.Add(null); continue; }
          goo.Read(ic);
          branch.Add(goo);
        }
      }
      PersistentDataChanged();
      return true;
    }
  }

  /// <summary>A persistent param of geometry: previewable and bakeable (both inert here).</summary>
  public abstract class GH_PersistentGeometryParam<T> : GH_PersistentParam<T>, IGH_PreviewObject, IGH_BakeAwareObject
    where T : class, IGH_GeometricGoo
  {
    protected GH_PersistentGeometryParam(IGH_InstanceDescription tag) : base(tag) { }
    protected GH_PersistentGeometryParam(string name, string nickname, string description, string category, string subcategory)
      : base(name, nickname, description, category, subcategory) { }

    public virtual bool Hidden { get; set; }
    public virtual bool IsPreviewCapable => true;
    public virtual BoundingBox ClippingBox => Preview_ComputeClippingBox();
    public virtual void DrawViewportWires(IGH_PreviewArgs args) => Preview_DrawWires(args);
    public virtual void DrawViewportMeshes(IGH_PreviewArgs args) => Preview_DrawMeshes(args);
    /// <summary>
    /// Empty in this stub, so nothing is drawn; in Grasshopper this helper draws the wires of the
    /// param's previewable volatile data in the viewport.
    /// </summary>
    protected void Preview_DrawWires(IGH_PreviewArgs args) { }
    /// <summary>
    /// Empty in this stub as well, so no shaded meshes are drawn; in Grasshopper this helper draws
    /// the meshes of the param's previewable volatile data.
    /// </summary>
    protected void Preview_DrawMeshes(IGH_PreviewArgs args) { }

    /// <summary>Union of the bounding boxes of the volatile data.</summary>
    protected BoundingBox Preview_ComputeClippingBox()
    {
      var box = BoundingBox.Empty;
      foreach (var g in m_data)
        if (g != null && g.IsValid) box.Union(g.Boundingbox);
      return box;
    }

    public virtual bool IsBakeCapable => !m_data.IsEmpty;
    public virtual void BakeGeometry(RhinoDoc doc, List<Guid> obj_ids) => BakeGeometry(doc, null, obj_ids);
    public virtual void BakeGeometry(RhinoDoc doc, ObjectAttributes att, List<Guid> obj_ids)
    {
      foreach (var g in m_data)
        if (g is IGH_BakeAwareData b && b.BakeGeometry(doc, att, out Guid id)) obj_ids.Add(id);
    }
  }
}

namespace Grasshopper.Kernel.Parameters
{
  using Grasshopper.Kernel;

  public class Param_Number : GH_PersistentParam<GH_Number>
  {
    public Param_Number() : base("Number", "Num", "Contains a collection of floating point numbers", "Params", "Primitive") { }
    public override Guid ComponentGuid => new Guid("acddd6fd-ad6f-483e-88b9-d92849e23076");
  }
  public class Param_Integer : GH_PersistentParam<GH_Integer>
  {
    public Param_Integer() : base("Integer", "Int", "Contains a collection of integer numbers", "Params", "Primitive") { }
    public override Guid ComponentGuid => new Guid("715dd9ec-e0a0-41ff-8660-37b1e2d33207");
  }
  public class Param_String : GH_PersistentParam<GH_String>
  {
    public Param_String() : base("Text", "Txt", "Contains a collection of text fragments", "Params", "Primitive") { }
    public override Guid ComponentGuid => new Guid("6adc25f8-68ee-47d1-a492-e8ce8f1c236c");
  }
  public class Param_Boolean : GH_PersistentParam<GH_Boolean>
  {
    public Param_Boolean() : base("Boolean", "Bool", "Contains a collection of boolean values", "Params", "Primitive") { }
    public override Guid ComponentGuid => new Guid("21ec570e-2bb6-410d-8d24-4aff8c27afb9");
  }
  public class Param_Colour : GH_PersistentParam<GH_Colour>
  {
    public Param_Colour() : base("Colour", "Col", "Contains a collection of colours", "Params", "Primitive") { }
    public override Guid ComponentGuid => new Guid("b3610465-9492-415a-a4a7-bc5364a171ab");
  }
  public class Param_GenericObject : GH_PersistentParam<IGH_Goo>
  {
    public Param_GenericObject() : base("Generic Data", "Gen", "Contains a collection of generic data", "Params", "Primitive") { }
    public override Guid ComponentGuid => new Guid("8afb6373-a5f9-4d1a-8bec-7b405ff0f00f");
    public override string TypeName => "Generic Data";
  }
  public class Param_Point : GH_PersistentGeometryParam<GH_Point>
  {
    public Param_Point() : base("Point", "Pt", "Contains a collection of three-dimensional points", "Params", "Geometry") { }
    public override Guid ComponentGuid => new Guid("13adf4d7-b3a4-40d8-b30e-b98fb2ff4f5d");
  }
  public class Param_Vector : GH_PersistentGeometryParam<GH_Vector>
  {
    public Param_Vector() : base("Vector", "Vec", "Contains a collection of three-dimensional vectors", "Params", "Geometry") { }
    public override Guid ComponentGuid => new Guid("aa932010-bf4c-4279-956a-5e2c6024558c");
  }
  public class Param_Line : GH_PersistentGeometryParam<GH_Line>
  {
    public Param_Line() : base("Line", "Ln", "Contains a collection of line segments", "Params", "Geometry") { }
    public override Guid ComponentGuid => new Guid("62cb567f-c6d3-4488-ad66-5ec82cbcf081");
  }
  public class Param_Plane : GH_PersistentGeometryParam<GH_Plane>
  {
    public Param_Plane() : base("Plane", "Pln", "Contains a collection of three-dimensional planes", "Params", "Geometry") { }
    public override Guid ComponentGuid => new Guid("b9e7efc8-5054-4f1a-a3a7-d77001d432f1");
  }
  public class Param_Curve : GH_PersistentGeometryParam<GH_Curve>
  {
    public Param_Curve() : base("Curve", "Crv", "Contains a collection of generic curves", "Params", "Geometry") { }
    public override Guid ComponentGuid => new Guid("7122d43e-19cb-44fa-acd5-a5856162467a");
  }
  public class Param_Mesh : GH_PersistentGeometryParam<GH_Mesh>
  {
    public Param_Mesh() : base("Mesh", "M", "Contains a collection of polygon meshes", "Params", "Geometry") { }
    public override Guid ComponentGuid => new Guid("c55ce7d0-a79d-45bb-964b-5a50092d490f");
  }
}

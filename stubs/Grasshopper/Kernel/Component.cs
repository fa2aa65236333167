// Stand-in for Grasshopper (the host of the plug-in): GH_Component with its param managers and
// param server, and the data access a solve hands to SolveInstance. ComputeData() does the host's
// solve: collect inputs (volatile data from sources, else persistent data), then one SolveInstance
// per data match (item access: per item, longest list; list: the branch; tree: the whole tree),
// storing what SetData/SetDataList/SetDataTree put out; not the real library.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GH_IO.Serialization;
using Grasshopper.Kernel.Attributes;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Rhino;
using Rhino.DocObjects;
using Rhino.Geometry;

namespace Grasshopper.Kernel
{
  public interface IGH_Component : IGH_ActiveObject
  {
    GH_ComponentParamServer Params { get; }
  }

  public interface IGH_DataAccess
  {
    int Iteration { get; }
    GH_Path ParameterTargetPath(int paramIndex);
    bool GetData<T>(int index, ref T destination);
    bool GetDataList<T>(int index, List<T> list);
    bool GetDataTree<T>(int index, out GH_Structure<T> tree) where T : IGH_Goo;
    bool GetDataTree<T>(string name, out GH_Structure<T> tree) where T : IGH_Goo;
    bool SetData(int paramIndex, object data);
    bool SetDataList(int paramIndex, IEnumerable data);
    bool SetDataTree(int paramIndex, IGH_DataTree tree);
  }

  /// <summary>Base of all components. Params are built on construction.</summary>
  public abstract class GH_Component : GH_ActiveObject, IGH_Component, IGH_PreviewObject, IGH_BakeAwareObject
  {
    protected GH_Component(string name, string nickname, string description, string category, string subCategory)
      : base(name, nickname, description, category, subCategory) { PostConstructor(); }

    private void PostConstructor()
    {
      Params = new GH_ComponentParamServer(this);
      RegisterInputParams(new GH_InputParamManager(this));
      RegisterOutputParams(new GH_OutputParamManager(this));
    }

    public GH_ComponentParamServer Params { get; private set; }
    public string Message { get; set; }
    public bool Hidden { get; set; }

    /// <summary>
    /// RegisterInputParams, RegisterOutputParams and SolveInstance are empty virtuals in this stub,
    /// unlike Grasshopper, where all three are abstract and every component must override them.
    /// </summary>
    protected virtual void RegisterInputParams(GH_InputParamManager pManager) { }
    protected virtual void RegisterOutputParams(GH_OutputParamManager pManager) { }
    protected virtual void SolveInstance(IGH_DataAccess DA) { }
    protected virtual void BeforeSolveInstance() { }
    protected virtual void AfterSolveInstance() { }

    // ------------------------------------------------------------ preview, bake, menus (inert)

    public virtual bool IsPreviewCapable => Params.Output.Any(p => typeof(IGH_GeometricGoo).IsAssignableFrom(p.Type));
    public virtual BoundingBox ClippingBox
    {
      get
      {
        var box = BoundingBox.Empty;
        foreach (var p in Params.Output)
          foreach (var g in p.VolatileData.AllData(true).OfType<IGH_GeometricGoo>())
            if (g.IsValid) box.Union(g.Boundingbox);
        return box;
      }
    }
    /// <summary>
    /// Draws nothing in this stub, unlike Grasshopper, where the base component draws the preview
    /// wires of its geometric outputs (and the meshes of those outputs in DrawViewportMeshes).
    /// </summary>
    public virtual void DrawViewportWires(IGH_PreviewArgs args) { }
    public virtual void DrawViewportMeshes(IGH_PreviewArgs args) { }
    /// <summary>
    /// Always false in this stub, and the two BakeGeometry overloads below do nothing, unlike
    /// Grasshopper, where a component with bakeable output data reports itself bake capable and the
    /// base bake adds that output geometry to the document.
    /// </summary>
    public virtual bool IsBakeCapable => false;
    public virtual void BakeGeometry(RhinoDoc doc, List<Guid> obj_ids) { }
    public virtual void BakeGeometry(RhinoDoc doc, ObjectAttributes att, List<Guid> obj_ids) { }

    protected virtual void AppendAdditionalComponentMenuItems(ToolStripDropDown menu) { }

    public override void CreateAttributes() => Attributes = new GH_ComponentAttributes(this);

    // ------------------------------------------------------------ solution

    /// <summary>Clears the outputs and the runtime messages.</summary>
    public override void ClearData()
    {
      base.ClearData();
      foreach (var p in Params.Output) p.ClearData();
    }

    /// <summary>Collects the data of every input.</summary>
    public override void CollectData()
    {
      foreach (var p in Params.Input) p.CollectData();
    }

    /// <summary>Solves the component once as the host's solution does (see the file header).</summary>
    public override void ComputeData()
    {
      ClearData();
      Phase = GH_SolutionPhase.Collecting;
      CollectData();
      Phase = GH_SolutionPhase.Collected;

      bool ok = true;
      foreach (var p in Params.Input)
        if (!p.Optional && p.VolatileDataCount == 0)
        {
          AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, $"Input parameter {p.NickName} failed to collect data");
          ok = false;
        }
      if (!ok) { Finish(GH_SolutionPhase.Failed); return; }

      Phase = GH_SolutionPhase.Computing;
      BeforeSolveInstance();
      var da = new GH_ComponentDataAccess(this);
      da.Run(SolveInstanceGuarded);
      AfterSolveInstance();
      Finish(RuntimeMessageLevel == GH_RuntimeMessageLevel.Error ? GH_SolutionPhase.Failed : GH_SolutionPhase.Computed);
    }

    private void Finish(GH_SolutionPhase phase)
    {
      foreach (var p in Params.Output) (p as IParamInternals)?.Solved();
      Phase = phase;
      MarkSolved();
    }

    private void SolveInstanceGuarded(IGH_DataAccess da)
    {
      try { SolveInstance(da); }
      catch (Exception ex) { AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Solution exception:" + ex.Message); }
    }

    protected override void ExpireDownStreamObjects()
    {
      foreach (var p in Params.Output)
        foreach (var r in p.Recipients.ToList()) r.ExpireSolution(false);
    }

    // ------------------------------------------------------------ (de)serialization

    public override bool Write(GH_IWriter writer)
    {
      base.Write(writer);
      writer.SetBoolean("Hidden", Hidden);
      if (Message != null) writer.SetString("Message", Message);
      for (int i = 0; i < Params.Input.Count; i++) Params.Input[i].Write(writer.CreateChunk("param_input", i));
      for (int i = 0; i < Params.Output.Count; i++) Params.Output[i].Write(writer.CreateChunk("param_output", i));
      return true;
    }

    public override bool Read(GH_IReader reader)
    {
      base.Read(reader);
      bool hidden = Hidden; if (reader.TryGetBoolean("Hidden", ref hidden)) Hidden = hidden;
      string msg = null; if (reader.TryGetString("Message", ref msg)) Message = msg;
      for (int i = 0; i < Params.Input.Count; i++) { var c = reader.FindChunk("param_input", i); if (c != null) Params.Input[i].Read(c); }
      for (int i = 0; i < Params.Output.Count; i++) { var c = reader.FindChunk("param_output", i); if (c != null) Params.Output[i].Read(c); }
      return true;
    }

    // ------------------------------------------------------------ param managers

    public class GH_InputParamManager
    {
      private readonly GH_Component m_owner;
      public GH_InputParamManager(GH_Component owner) { m_owner = owner; }

      public IGH_Param this[int index] => m_owner.Params.Input[index];
      public int ParamCount => m_owner.Params.Input.Count;

      public int AddParameter(IGH_Param parameter)
      {
        m_owner.Params.RegisterInputParam(parameter);
        return ParamCount - 1;
      }
      public int AddParameter(IGH_Param parameter, string name, string nickname, string description, GH_ParamAccess access)
      {
        parameter.Name = name; parameter.NickName = nickname; parameter.Description = description; parameter.Access = access;
        return AddParameter(parameter);
      }
      private int Add<P>(string name, string nickname, string description, GH_ParamAccess access, bool withDefault, object def)
        where P : IGH_Param, new()
      {
        var p = new P();
        int i = AddParameter(p, name, nickname, description, access);
        if (withDefault) (p as IPersistentDefault)?.SetDefault(def);
        return i;
      }

      public int AddNumberParameter(string name, string nickname, string description, GH_ParamAccess access) => Add<Param_Number>(name, nickname, description, access, false, null);
      public int AddNumberParameter(string name, string nickname, string description, GH_ParamAccess access, double @default) => Add<Param_Number>(name, nickname, description, access, true, @default);
      public int AddIntegerParameter(string name, string nickname, string description, GH_ParamAccess access) => Add<Param_Integer>(name, nickname, description, access, false, null);
      public int AddIntegerParameter(string name, string nickname, string description, GH_ParamAccess access, int @default) => Add<Param_Integer>(name, nickname, description, access, true, @default);
      public int AddTextParameter(string name, string nickname, string description, GH_ParamAccess access) => Add<Param_String>(name, nickname, description, access, false, null);
      public int AddTextParameter(string name, string nickname, string description, GH_ParamAccess access, string @default) => Add<Param_String>(name, nickname, description, access, true, @default);
      public int AddBooleanParameter(string name, string nickname, string description, GH_ParamAccess access) => Add<Param_Boolean>(name, nickname, description, access, false, null);
      public int AddBooleanParameter(string name, string nickname, string description, GH_ParamAccess access, bool @default) => Add<Param_Boolean>(name, nickname, description, access, true, @default);
      public int AddColourParameter(string name, string nickname, string description, GH_ParamAccess access) => Add<Param_Colour>(name, nickname, description, access, false, null);
      public int AddGenericParameter(string name, string nickname, string description, GH_ParamAccess access) => Add<Param_GenericObject>(name, nickname, description, access, false, null);
      public int AddPointParameter(string name, string nickname, string description, GH_ParamAccess access) => Add<Param_Point>(name, nickname, description, access, false, null);
      public int AddVectorParameter(string name, string nickname, string description, GH_ParamAccess access) => Add<Param_Vector>(name, nickname, description, access, false, null);
      public int AddVectorParameter(string name, string nickname, string description, GH_ParamAccess access, Vector3d @default) => Add<Param_Vector>(name, nickname, description, access, true, @default);
      public int AddLineParameter(string name, string nickname, string description, GH_ParamAccess access) => Add<Param_Line>(name, nickname, description, access, false, null);
      public int AddPlaneParameter(string name, string nickname, string description, GH_ParamAccess access) => Add<Param_Plane>(name, nickname, description, access, false, null);
      public int AddCurveParameter(string name, string nickname, string description, GH_ParamAccess access) => Add<Param_Curve>(name, nickname, description, access, false, null);
      public int AddMeshParameter(string name, string nickname, string description, GH_ParamAccess access) => Add<Param_Mesh>(name, nickname, description, access, false, null);
    }

    public class GH_OutputParamManager
    {
      private readonly GH_Component m_owner;
      public GH_OutputParamManager(GH_Component owner) { m_owner = owner; }

      public int ParamCount => m_owner.Params.Output.Count;

      public int AddParameter(IGH_Param parameter)
      {
        m_owner.Params.RegisterOutputParam(parameter);
        return ParamCount - 1;
      }
      public int AddParameter(IGH_Param parameter, string name, string nickname, string description, GH_ParamAccess access)
      {
        parameter.Name = name; parameter.NickName = nickname; parameter.Description = description; parameter.Access = access;
        return AddParameter(parameter);
      }
      public void RegisterParam(IGH_Param parameter, string name, string nickname, string description) =>
        AddParameter(parameter, name, nickname, description, GH_ParamAccess.item);

      // The older registration family (still used by the plug-in).
      public void Register_DoubleParam(string name, string nickname, string description) => RegisterParam(new Param_Number(), name, nickname, description);
      public void Register_IntegerParam(string name, string nickname, string description) => RegisterParam(new Param_Integer(), name, nickname, description);
      public void Register_StringParam(string name, string nickname, string description) => RegisterParam(new Param_String(), name, nickname, description);
      public void Register_BooleanParam(string name, string nickname, string description) => RegisterParam(new Param_Boolean(), name, nickname, description);
      public void Register_ColourParam(string name, string nickname, string description) => RegisterParam(new Param_Colour(), name, nickname, description);
      public void Register_PointParam(string name, string nickname, string description) => RegisterParam(new Param_Point(), name, nickname, description);
      public void Register_VectorParam(string name, string nickname, string description) => RegisterParam(new Param_Vector(), name, nickname, description);
      public void Register_LineParam(string name, string nickname, string description) => RegisterParam(new Param_Line(), name, nickname, description);
      public void Register_PlaneParam(string name, string nickname, string description) => RegisterParam(new Param_Plane(), name, nickname, description);
      public void Register_CurveParam(string name, string nickname, string description) => RegisterParam(new Param_Curve(), name, nickname, description);
      public void Register_MeshParam(string name, string nickname, string description) => RegisterParam(new Param_Mesh(), name, nickname, description);
    }
  }

  /// <summary>Sets the default of a persistent param without knowing its T.</summary>
  internal interface IPersistentDefault { void SetDefault(object value); }

  /// <summary>The input and output params of a component.</summary>
  public class GH_ComponentParamServer : IEnumerable<IGH_Param>
  {
    public GH_ComponentParamServer(IGH_Component owner) { Owner = owner; }

    public IGH_Component Owner { get; }
    public List<IGH_Param> Input { get; } = new List<IGH_Param>();
    public List<IGH_Param> Output { get; } = new List<IGH_Param>();
    /// <summary>How often OnParametersChanged was called.</summary>
    public int ParametersChangedCount { get; private set; }

    public bool RegisterInputParam(IGH_Param newParam) => RegisterInputParam(newParam, Input.Count);
    public bool RegisterInputParam(IGH_Param newParam, int index) => Register(Input, newParam, index, GH_ParamKind.input);
    public bool RegisterOutputParam(IGH_Param newParam) => RegisterOutputParam(newParam, Output.Count);
    public bool RegisterOutputParam(IGH_Param newParam, int index) => Register(Output, newParam, index, GH_ParamKind.output);

    private bool Register(List<IGH_Param> list, IGH_Param p, int index, GH_ParamKind kind)
    {
      if (p == null || list.Contains(p)) return false;
      list.Insert(Math.Max(0, Math.Min(index, list.Count)), p);
      if (p is IParamInternals pi) { pi.OwnerComponent = Owner as GH_Component; pi.Kind = kind; }
      return true;
    }

    public bool UnregisterInputParameter(IGH_Param param, bool isolate)
    {
      if (!Input.Remove(param)) return false;
      if (isolate) param.RemoveAllSources();
      return true;
    }
    public bool UnregisterOutputParameter(IGH_Param param, bool isolate)
    {
      if (!Output.Remove(param)) return false;
      if (isolate) foreach (var r in param.Recipients.ToList()) r.RemoveSource(param);
      return true;
    }

    public int IndexOfInputParam(string name) => Input.FindIndex(p => p.Name == name || p.NickName == name);

    public void OnParametersChanged() => ParametersChangedCount++;

    public IEnumerator<IGH_Param> GetEnumerator() => Input.Concat(Output).GetEnumerator();
    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
  }
}

// Stand-in for Grasshopper (the host of the plug-in): the data access handed to SolveInstance.
// It walks the inputs' data (branch by branch, item by item with longest-list matching), casts
// what GetData* asks for with the host's rules and stores what SetData* puts out; not the real library.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;

namespace Grasshopper.Kernel
{
  /// <summary>The host's casting of stored goo to what a component asks for.</summary>
  public static class GH_DataCast
  {
    /// <summary>Casts goo (or a plain value) to Q: as is, by the goo's CastTo, by a new Q's CastFrom,
    /// or from the plain value inside. False for null or when nothing fits.</summary>
    public static bool TryCast<Q>(object item, out Q value)
    {
      value = default(Q);
      if (item == null) return false;
      if (item is Q direct) { value = direct; return true; }
      var goo = GH_Convert.ToGoo(item);
      if (goo is Q g) { value = g; return true; }
      if (goo.CastTo(out Q viaTo)) { value = viaTo; return true; }
      var tq = typeof(Q);
      if (typeof(IGH_Goo).IsAssignableFrom(tq) && !tq.IsAbstract && !tq.IsInterface && tq.GetConstructor(Type.EmptyTypes) != null)
      {
        var inst = (IGH_Goo)Activator.CreateInstance(tq);
        if (inst.CastFrom(goo)) { value = (Q)inst; return true; }
        inst = (IGH_Goo)Activator.CreateInstance(tq);
        if (inst.CastFrom(goo.ScriptVariable())) { value = (Q)inst; return true; }
      }
      var raw = goo.ScriptVariable();
      if (raw is Q r) { value = r; return true; }
      if (raw is IGH_Goo inner && !ReferenceEquals(inner, goo)) return TryCast(inner, out value);
      return GH_Convert.Yield(raw, out value);
    }
  }

  internal sealed class GH_ComponentDataAccess : IGH_DataAccess
  {
    private readonly GH_Component m_owner;
    private readonly List<IGH_Param> m_in;
    private readonly List<IGH_Param> m_out;
    private int m_branch;              // current branch (of the lead input)
    private int m_item;                // current item within the branch
    private bool m_appendIndex;        // list/tree outputs go to {path;item} when items iterate
    private GH_Path m_leadPath = new GH_Path(0);
    private readonly int[] m_lastSetIteration;

    public GH_ComponentDataAccess(GH_Component owner)
    {
      m_owner = owner;
      m_in = owner.Params.Input;
      m_out = owner.Params.Output;
      m_lastSetIteration = Enumerable.Repeat(-1, m_out.Count).ToArray();
    }

    public int Iteration { get; private set; }

    // ------------------------------------------------------------ iteration

    private static int BranchIndex(IGH_Structure s, int b) => s.PathCount == 0 ? -1 : Math.Min(b, s.PathCount - 1);
    private static int ItemCount(IGH_Structure s, int b) { int i = BranchIndex(s, b); return i < 0 ? 0 : s.get_Branch(i).Count; }

    public void Run(Action<IGH_DataAccess> solve)
    {
      var matched = m_in.Where(p => p.Access != GH_ParamAccess.tree).ToList();
      var items = m_in.Where(p => p.Access == GH_ParamAccess.item).ToList();
      IGH_Param lead = null;
      foreach (var p in matched) if (lead == null || p.VolatileData.PathCount > lead.VolatileData.PathCount) lead = p;
      int branches = Math.Max(1, lead?.VolatileData.PathCount ?? 1);

      var perBranch = new int[branches];
      for (int b = 0; b < branches; b++)
        perBranch[b] = Math.Max(1, items.Count == 0 ? 1 : items.Max(p => ItemCount(p.VolatileData, b)));
      m_appendIndex = perBranch.Max() > 1;

      for (int b = 0; b < branches; b++)
      {
        m_branch = b;
        m_leadPath = lead != null && lead.VolatileData.PathCount > 0 ? lead.VolatileData.get_Path(BranchIndex(lead.VolatileData, b)) : new GH_Path(0);
        for (int k = 0; k < perBranch[b]; k++)
        {
          m_item = k;
          solve(this);
          Iteration++;
        }
      }
    }

    // ------------------------------------------------------------ inputs

    private int InputIndex(string name)
    {
      int i = m_owner.Params.IndexOfInputParam(name);
      if (i < 0) m_owner.AddRuntimeMessage(GH_RuntimeMessageLevel.Error, $"No input parameter named {name}");
      return i;
    }

    private bool CheckInput(int index)
    {
      if (index >= 0 && index < m_in.Count) return true;
      m_owner.AddRuntimeMessage(GH_RuntimeMessageLevel.Error, $"Input parameter index [{index}] too high or too low for Component {m_owner.Name}");
      return false;
    }

    private IList CurrentBranch(IGH_Param p)
    {
      int bi = BranchIndex(p.VolatileData, m_branch);
      return bi < 0 ? null : p.VolatileData.get_Branch(bi);
    }

    private bool Cast<T>(IGH_Param p, object item, out T value)
    {
      if (GH_DataCast.TryCast(item, out value)) return true;
      string from = item is IGH_Goo g ? g.TypeName : item.GetType().Name;
      m_owner.AddRuntimeMessage(GH_RuntimeMessageLevel.Error, $"Invalid cast: {from} » {typeof(T).Name}");
      return false;
    }

    public bool GetData<T>(int index, ref T destination)
    {
      if (!CheckInput(index)) return false;
      var p = m_in[index];
      var branch = CurrentBranch(p);
      if (branch == null || branch.Count == 0) return false;
      object item = p.Access == GH_ParamAccess.item ? branch[Math.Min(m_item, branch.Count - 1)] : branch[0];
      if (item == null) return false;
      if (!Cast(p, item, out T value)) return false;
      destination = value;
      return true;
    }

    public bool GetDataList<T>(int index, List<T> list)
    {
      if (list == null) throw new ArgumentNullException(nameof(list));
      if (!CheckInput(index)) return false;
      var p = m_in[index];
      var branch = CurrentBranch(p);
      if (branch == null || branch.Count == 0) return false;
      IEnumerable source = p.Access == GH_ParamAccess.item ? new[] { branch[Math.Min(m_item, branch.Count - 1)] } : (IEnumerable)branch;
      bool ok = true;
      foreach (var item in source)
      {
        if (item == null) { if (default(T) == null) list.Add(default(T)); continue; }
        if (Cast(p, item, out T v)) list.Add(v); else ok = false;
      }
      return ok;
    }

    public bool GetDataTree<T>(int index, out GH_Structure<T> tree) where T : IGH_Goo
    {
      tree = new GH_Structure<T>();
      if (!CheckInput(index)) return false;
      var p = m_in[index];
      var s = p.VolatileData;
      bool ok = true;
      for (int b = 0; b < s.PathCount; b++)
      {
        var branch = tree.EnsurePath(s.get_Path(b));
        foreach (var item in s.get_Branch(b))
        {
          if (item == null) { branch.Add(default(T)); continue; }
          if (Cast(p, item, out T v)) branch.Add(v); else { branch.Add(default(T)); ok = false; }
        }
      }
      return ok && !tree.IsEmpty;
    }
    public bool GetDataTree<T>(string name, out GH_Structure<T> tree) where T : IGH_Goo => GetDataTree(InputIndex(name), out tree);

    // ------------------------------------------------------------ outputs

    public GH_Path ParameterTargetPath(int paramIndex) => m_appendIndex ? m_leadPath.AppendElement(m_item) : m_leadPath;

    private bool CheckOutput(int index)
    {
      if (index >= 0 && index < m_out.Count) return true;
      m_owner.AddRuntimeMessage(GH_RuntimeMessageLevel.Error, $"Output parameter index [{index}] too high or too low for Component {m_owner.Name}");
      return false;
    }

    private bool Put(int paramIndex, GH_Path path, object data, bool replaceLast)
    {
      var p = m_out[paramIndex];
      if (p is IParamInternals pi)
      {
        if (pi.Append(path, data, replaceLast)) return true;
        string from = data is IGH_Goo g ? g.TypeName : data.GetType().Name;
        m_owner.AddRuntimeMessage(GH_RuntimeMessageLevel.Error, $"Data conversion failed from {from} to {p.TypeName}");
        return false;
      }
      p.AddVolatileData(path, int.MaxValue, data);
      return true;
    }

    public bool SetData(int paramIndex, object data)
    {
      if (!CheckOutput(paramIndex)) return false;
      bool again = m_lastSetIteration[paramIndex] == Iteration;
      m_lastSetIteration[paramIndex] = Iteration;
      return Put(paramIndex, m_leadPath, data, again);
    }

    public bool SetDataList(int paramIndex, IEnumerable data)
    {
      if (!CheckOutput(paramIndex) || data == null) return false;
      var path = ParameterTargetPath(paramIndex);
      bool ok = true;
      bool any = false;
      foreach (var o in data) { ok &= Put(paramIndex, path, o, false); any = true; }
      if (!any) EnsureBranch(paramIndex, path);
      return ok;
    }

    private void EnsureBranch(int paramIndex, GH_Path path)
    {
      var p = m_out[paramIndex];
      p.AddVolatileDataList(path, new object[0]);
    }

    public bool SetDataTree(int paramIndex, IGH_DataTree tree)
    {
      if (!CheckOutput(paramIndex) || tree == null) return false;
      bool ok = true;
      for (int b = 0; b < tree.BranchCount; b++)
      {
        EnsureBranch(paramIndex, tree.Paths[b]);
        foreach (var o in tree.get_Branch(b)) ok &= Put(paramIndex, tree.Paths[b], o, false);
      }
      return ok;
    }
  }
}

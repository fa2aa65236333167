// Stand-in for Grasshopper (the host of the plug-in): data trees (GH_Path, GH_Structure<T>,
// DataTree<T>); not the real library. Branches are kept sorted by path, as the host does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;

namespace Grasshopper.Kernel.Data
{
  /// <summary>A branch address such as {0;2;1}.</summary>
  public sealed class GH_Path : IComparable<GH_Path>, IEquatable<GH_Path>
  {
    private readonly int[] m_idx;

    public GH_Path() { m_idx = new int[] { 0 }; }
    public GH_Path(int index) { m_idx = new[] { index }; }
    public GH_Path(params int[] args) { m_idx = args == null || args.Length == 0 ? new[] { 0 } : (int[])args.Clone(); }
    public GH_Path(GH_Path other) { m_idx = (int[])other.m_idx.Clone(); }

    public int Length => m_idx.Length;
    public int this[int index] => m_idx[index];
    public int[] Indices => (int[])m_idx.Clone();
    public bool Valid => m_idx.All(i => i >= 0);

    public GH_Path AppendElement(int index) => new GH_Path(m_idx.Concat(new[] { index }).ToArray());
    public GH_Path PrependElement(int index) => new GH_Path(new[] { index }.Concat(m_idx).ToArray());
    public GH_Path CullElement() => m_idx.Length <= 1 ? new GH_Path(m_idx) : new GH_Path(m_idx.Take(m_idx.Length - 1).ToArray());

    public int CompareTo(GH_Path other)
    {
      if (other is null) return 1;
      for (int i = 0; i < Math.Min(Length, other.Length); i++)
        if (m_idx[i] != other.m_idx[i]) return m_idx[i].CompareTo(other.m_idx[i]);
      return Length.CompareTo(other.Length);
    }
    public bool Equals(GH_Path other) => !(other is null) && m_idx.SequenceEqual(other.m_idx);
    public override bool Equals(object obj) => Equals(obj as GH_Path);
    public override int GetHashCode() { int h = 17; foreach (int i in m_idx) h = h * 31 + i; return h; }
    public static bool operator ==(GH_Path a, GH_Path b) => a is null ? b is null : a.Equals(b);
    public static bool operator !=(GH_Path a, GH_Path b) => !(a == b);
    public override string ToString() => "{" + string.Join(";", m_idx) + "}";
  }

  /// <summary>Untyped view of a GH_Structure.</summary>
  public interface IGH_Structure
  {
    int PathCount { get; }
    int DataCount { get; }
    bool IsEmpty { get; }
    IList<GH_Path> Paths { get; }
    IList get_Branch(GH_Path path);
    IList get_Branch(int index);
    GH_Path get_Path(int index);
    IEnumerable<IGH_Goo> AllData(bool skipNulls);
    void Clear();
  }

  /// <summary>Untyped view of a DataTree.</summary>
  public interface IGH_DataTree
  {
    int BranchCount { get; }
    int DataCount { get; }
    IList<GH_Path> Paths { get; }
    IList get_Branch(GH_Path path);
    IList get_Branch(int index);
  }

  /// <summary>Keeps paths sorted with one list per path.</summary>
  internal sealed class BranchTable<T>
  {
    public readonly List<GH_Path> Paths = new List<GH_Path>();
    public readonly List<List<T>> Lists = new List<List<T>>();

    public int IndexOf(GH_Path p)
    {
      int i = Paths.BinarySearch(p);
      return i < 0 ? -1 : i;
    }
    public List<T> Ensure(GH_Path p)
    {
      if (p is null) throw new ArgumentNullException("path");
      int i = Paths.BinarySearch(p);
      if (i >= 0) return Lists[i];
      i = ~i;
      var l = new List<T>();
      Paths.Insert(i, p);
      Lists.Insert(i, l);
      return l;
    }
    public void Clear() { Paths.Clear(); Lists.Clear(); }
  }

  /// <summary>The host's goo tree: sorted branches of goo, enumerable over all items.</summary>
  public class GH_Structure<T> : IGH_Structure, IEnumerable<T> where T : IGH_Goo
  {
    private readonly BranchTable<T> m_b = new BranchTable<T>();

    public GH_Structure() { }
    public GH_Structure(GH_Structure<T> other, bool shallowCopy)
    {
      for (int i = 0; i < other.PathCount; i++)
      {
        var l = EnsurePath(other.m_b.Paths[i]);
        foreach (var g in other.m_b.Lists[i])
          l.Add(shallowCopy || g == null ? g : (T)g.Duplicate());
      }
    }

    public int PathCount => m_b.Paths.Count;
    public int DataCount => m_b.Lists.Sum(l => l.Count);
    public bool IsEmpty => DataCount == 0;
    public IList<GH_Path> Paths => m_b.Paths.AsReadOnly();
    public IList<List<T>> Branches => m_b.Lists.AsReadOnly();
    public List<T> this[int index] => m_b.Lists[index];
    public List<T> this[GH_Path path] => m_b.IndexOf(path) is int i && i >= 0 ? m_b.Lists[i] : null;

    public GH_Path get_Path(int index) => m_b.Paths[index];
    public IList get_Branch(GH_Path path) => this[path];
    public IList get_Branch(int index) => m_b.Lists[index];
    public IList get_DataList(int index) => m_b.Lists[index];
    public IList get_DataList(GH_Path path) => this[path];
    public T get_DataItem(GH_Path path, int index) => this[path] is List<T> l && index >= 0 && index < l.Count ? l[index] : default(T);
    public bool PathExists(GH_Path path) => m_b.IndexOf(path) >= 0;

    public List<T> EnsurePath(GH_Path path) => m_b.Ensure(path);
    public List<T> EnsurePath(params int[] path) => m_b.Ensure(new GH_Path(path));
    public void Append(T data) => Append(data, PathCount == 0 ? new GH_Path(0) : m_b.Paths[PathCount - 1]);
    public void Append(T data, GH_Path path) => EnsurePath(path).Add(data);
    public void AppendRange(IEnumerable<T> data) => AppendRange(data, PathCount == 0 ? new GH_Path(0) : m_b.Paths[PathCount - 1]);
    public void AppendRange(IEnumerable<T> data, GH_Path path) => EnsurePath(path).AddRange(data);
    public void Insert(T data, GH_Path path, int index) => EnsurePath(path).Insert(index, data);
    public void Clear() => m_b.Clear();

    public List<T> FlattenData() => m_b.Lists.SelectMany(l => l).ToList();
    public IEnumerable<IGH_Goo> AllData(bool skipNulls) =>
      m_b.Lists.SelectMany(l => l).Where(g => !skipNulls || g != null).Cast<IGH_Goo>();
    public GH_Structure<T> Duplicate() => new GH_Structure<T>(this, false);
    public GH_Structure<T> ShallowDuplicate() => new GH_Structure<T>(this, true);

    public IEnumerator<T> GetEnumerator() => m_b.Lists.SelectMany(l => l).GetEnumerator();
    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

    public string TopologyDescription =>
      string.Join(Environment.NewLine, m_b.Paths.Select((p, i) => p + " (N = " + m_b.Lists[i].Count + ")"));
    public override string ToString() => $"Tree (Paths={PathCount}, Data={DataCount})";
  }
}

namespace Grasshopper
{
  /// <summary>The host's tree of plain values (used by scripts and SetDataTree).</summary>
  public class DataTree<T> : IGH_DataTree
  {
    private readonly BranchTable<T> m_b = new BranchTable<T>();

    public DataTree() { }
    public DataTree(IEnumerable<T> data, GH_Path path) { AddRange(data, path); }

    public int BranchCount => m_b.Paths.Count;
    public int DataCount => m_b.Lists.Sum(l => l.Count);
    public IList<GH_Path> Paths => m_b.Paths.AsReadOnly();
    public IList<List<T>> Branches => m_b.Lists.AsReadOnly();
    public T this[GH_Path path, int index] { get => Branch(path)[index]; set => Branch(path)[index] = value; }

    public List<T> Branch(GH_Path path) => m_b.IndexOf(path) is int i && i >= 0 ? m_b.Lists[i] : null;
    public List<T> Branch(params int[] path) => Branch(new GH_Path(path));
    public List<T> Branch(int index) => m_b.Lists[index];
    public GH_Path Path(int index) => m_b.Paths[index];
    public bool PathExists(GH_Path path) => m_b.IndexOf(path) >= 0;
    IList IGH_DataTree.get_Branch(GH_Path path) => Branch(path);
    IList IGH_DataTree.get_Branch(int index) => Branch(index);

    public List<T> EnsurePath(GH_Path path) => m_b.Ensure(path);
    public List<T> EnsurePath(params int[] path) => m_b.Ensure(new GH_Path(path));
    public void Add(T data) => Add(data, BranchCount == 0 ? new GH_Path(0) : m_b.Paths[BranchCount - 1]);
    public void Add(T data, GH_Path path) => EnsurePath(path).Add(data);
    public void AddRange(IEnumerable<T> data) => AddRange(data, BranchCount == 0 ? new GH_Path(0) : m_b.Paths[BranchCount - 1]);
    public void AddRange(IEnumerable<T> data, GH_Path path) => EnsurePath(path).AddRange(data);
    public void Insert(T data, GH_Path path, int index) => EnsurePath(path).Insert(index, data);
    public void Clear() => m_b.Clear();
    public List<T> AllData() => m_b.Lists.SelectMany(l => l).ToList();

    public string TopologyDescription =>
      string.Join(Environment.NewLine, m_b.Paths.Select((p, i) => p + " (N = " + m_b.Lists[i].Count + ")"));
    public override string ToString() => $"Tree (Branches={BranchCount}, Data={DataCount})";
  }
}

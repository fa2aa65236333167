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

    public GH_Path(int index) { m_idx = new[] { index }; }
    public GH_Path(params int[] args) { m_idx = args == null || args.Length == 0 ? new[] { 0 } : (int[])args.Clone(); }

    public int Length => m_idx.Length;
    public int[] Indices => (int[])m_idx.Clone();

    public GH_Path AppendElement(int index) => new GH_Path(m_idx.Concat(new[] { index }).ToArray());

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
    public override string ToString() => "{" + string.Join(";", m_idx) + "}";
  }

  /// <summary>Untyped view of a GH_Structure.</summary>
  public interface IGH_Structure
  {
    int PathCount { get; }
    bool IsEmpty { get; }
    IList get_Branch(int index);
    GH_Path get_Path(int index);
    IEnumerable<IGH_Goo> AllData(bool skipNulls);
  }

  /// <summary>Untyped view of a DataTree.</summary>
  public interface IGH_DataTree
  {
    int BranchCount { get; }
    IList<GH_Path> Paths { get; }
    IList get_Branch(int index);
  }

  /// <summary>Keeps paths sorted with one list per path.</summary>
  internal sealed class BranchTable<T>
  {
    public readonly List<GH_Path> Paths = new List<GH_Path>();
    public readonly List<List<T>> Lists = new List<List<T>>();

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

    public int PathCount => m_b.Paths.Count;
    public int DataCount => m_b.Lists.Sum(l => l.Count);
    public bool IsEmpty => DataCount == 0;
    public IList<GH_Path> Paths => m_b.Paths.AsReadOnly();
    public IList<List<T>> Branches => m_b.Lists.AsReadOnly();
    public List<T> this[int index] => m_b.Lists[index];

    public GH_Path get_Path(int index) => m_b.Paths[index];
    public IList get_Branch(int index) => m_b.Lists[index];
    public IList get_DataList(int index) => m_b.Lists[index];

    public List<T> EnsurePath(GH_Path path) => m_b.Ensure(path);
    public void Append(T data, GH_Path path) => EnsurePath(path).Add(data);
    public void AppendRange(IEnumerable<T> data) => AppendRange(data, PathCount == 0 ? new GH_Path(0) : m_b.Paths[PathCount - 1]);
    public void AppendRange(IEnumerable<T> data, GH_Path path) => EnsurePath(path).AddRange(data);
    public void Clear() => m_b.Clear();

    public IEnumerable<IGH_Goo> AllData(bool skipNulls) =>
      m_b.Lists.SelectMany(l => l).Where(g => !skipNulls || g != null).Cast<IGH_Goo>();

    public IEnumerator<T> GetEnumerator() => m_b.Lists.SelectMany(l => l).GetEnumerator();
    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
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

    public int BranchCount => m_b.Paths.Count;
    public int DataCount => m_b.Lists.Sum(l => l.Count);
    public IList<GH_Path> Paths => m_b.Paths.AsReadOnly();

    public List<T> Branch(int index) => m_b.Lists[index];
    IList IGH_DataTree.get_Branch(int index) => Branch(index);

    public List<T> EnsurePath(GH_Path path) => m_b.Ensure(path);
    public void Add(T data) => Add(data, BranchCount == 0 ? new GH_Path(0) : m_b.Paths[BranchCount - 1]);
    public void Add(T data, GH_Path path) => EnsurePath(path).Add(data);
    public void AddRange(IEnumerable<T> data, GH_Path path) => EnsurePath(path).AddRange(data);
    public void Clear() => m_b.Clear();
    public override string ToString() => $"Tree (Branches={BranchCount}, Data={DataCount})";
  }
}

/*
 * Holds a native vector of NodeState pointers behind a .NET class that supports indexing, Add,
 * Insert, enumeration and IDisposable. A public constructor allocates a new native vector that
 * this wrapper owns. The internal constructor adopts an existing pointer with whatever ownership
 * the caller passes. Items come back as fresh NodeState wrappers created with the ownership flag
 * false.
 */
namespace priletix {

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// Proxy of the native std::vector<NodeState*>, elements not owned.
/// </summary>
public class VectNodeState : IDisposable, IEnumerable<NodeState> {
  private HandleRef swigCPtr;
  public bool swigCMemOwn;

  /// <summary>
  /// Used for vectors that already exist on the native side. Passing false makes Dispose drop the
  /// handle without deleting the vector.
  /// </summary>
  internal VectNodeState(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(VectNodeState obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VectNodeState() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_VectNodeState(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public VectNodeState() : this(quadariaPINVOKE.new_VectNodeState__SWIG_0(), true) {
  }

  public VectNodeState(int capacity) : this(quadariaPINVOKE.new_VectNodeState__SWIG_2(capacity), true) {
  }

  /// <summary>
  /// Copies the source into a newly allocated vector one Add at a time, so the result keeps the
  /// source order and its Count equals the number of items enumerated.
  /// </summary>
  public VectNodeState(IEnumerable<NodeState> c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (NodeState element in c) {
      this.Add(element);
    }
  }

  public int Count {
    get {
      return quadariaPINVOKE.VectNodeState_size(swigCPtr);
    }
  }

  public NodeState this[int index] {
    get {
      checkIndex(index);
      return (quadariaPINVOKE.VectNodeState_getitem(swigCPtr, index) is IntPtr cPtr && cPtr != IntPtr.Zero) ? new NodeState(cPtr, false) : null;
    }
    set {
      checkIndex(index);
      quadariaPINVOKE.VectNodeState_setitem(swigCPtr, index, NodeState.getCPtr(value));
    }
  }

  public void Add(NodeState x) {
    quadariaPINVOKE.VectNodeState_Add(swigCPtr, NodeState.getCPtr(x));
  }

  public void Insert(int index, NodeState x) {
    if (index < 0 || index > Count)
      throw new ArgumentOutOfRangeException("index");
    quadariaPINVOKE.VectNodeState_Insert(swigCPtr, index, NodeState.getCPtr(x));
  }

  private void checkIndex(int index) {
    if (index < 0 || index >= Count)
      throw new ArgumentOutOfRangeException("index");
  }

  public IEnumerator<NodeState> GetEnumerator() {
    // Each step calls the indexer, which runs checkIndex and so asks the native side for Count
    // once more.
    for (int i = 0; i < Count; ++i)
      yield return this[i];
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }
}

}

/*
 * Gives .NET code list-like access to a native vector of Node pointers, with deletion of the
 * vector tied to an ownership flag. Count, the indexer, Add and Insert each call into
 * quadariaPINVOKE with swigCPtr, so the native vector holds the only copy of the data. Bounds are
 * checked in C# against the current native size before any item call.
 */
namespace priletix {

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// Proxy of the native std::vector<Node*>, elements not owned.
/// </summary>
public class VectNode : IDisposable, IEnumerable<Node> {
  private HandleRef swigCPtr;
  public bool swigCMemOwn;

  internal VectNode(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(VectNode obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VectNode() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locking on the wrapper serialises concurrent Dispose calls, so only one of them sees a
    // non-zero handle and deletes the vector.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_VectNode(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public VectNode() : this(quadariaPINVOKE.new_VectNode__SWIG_0(), true) {
  }

  public VectNode(int capacity) : this(quadariaPINVOKE.new_VectNode__SWIG_2(capacity), true) {
  }

  public VectNode(IEnumerable<Node> c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (Node element in c) {
      this.Add(element);
    }
  }

  public int Count {
    get {
      return quadariaPINVOKE.VectNode_size(swigCPtr);
    }
  }

  public Node this[int index] {
    get {
      checkIndex(index);
      return (quadariaPINVOKE.VectNode_getitem(swigCPtr, index) is IntPtr cPtr && cPtr != IntPtr.Zero) ? new Node(cPtr, false) : null;
    }
    set {
      checkIndex(index);
      // The setter stores the pointer held by the given Node wrapper. Only indices 0 to Count - 1
      // pass the check, so the setter cannot grow the vector.
      quadariaPINVOKE.VectNode_setitem(swigCPtr, index, Node.getCPtr(value));
    }
  }

  public void Add(Node x) {
    quadariaPINVOKE.VectNode_Add(swigCPtr, Node.getCPtr(x));
  }

  public void Insert(int index, Node x) {
    if (index < 0 || index > Count)
      throw new ArgumentOutOfRangeException("index");
    quadariaPINVOKE.VectNode_Insert(swigCPtr, index, Node.getCPtr(x));
  }

  private void checkIndex(int index) {
    if (index < 0 || index >= Count)
      throw new ArgumentOutOfRangeException("index");
  }

  public IEnumerator<Node> GetEnumerator() {
    for (int i = 0; i < Count; ++i)
      yield return this[i];
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }
}

}

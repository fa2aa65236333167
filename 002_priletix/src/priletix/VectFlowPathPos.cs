/*
 * Presents a native vector of FlowPathPos values as a disposable .NET collection with indexing,
 * Add, Insert and enumeration. Every member passes swigCPtr to a quadariaPINVOKE function, so the
 * native vector is the only store and no .NET-side copy of the items exists. Disposal deletes the
 * native vector only when this wrapper owns it, then zeroes the handle.
 */
namespace priletix {

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// Proxy of the native std::vector<FlowPathPos>, elements copied in and out.
/// </summary>
public class VectFlowPathPos : IDisposable, IEnumerable<FlowPathPos> {
  private HandleRef swigCPtr;
  public bool swigCMemOwn;

  internal VectFlowPathPos(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so Add(null) and assigning null through the setter pass
  /// a zero pointer on to the native side.
  /// </summary>
  internal static HandleRef getCPtr(VectFlowPathPos obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VectFlowPathPos() {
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
          quadariaPINVOKE.delete_VectFlowPathPos(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public VectFlowPathPos() : this(quadariaPINVOKE.new_VectFlowPathPos__SWIG_0(), true) {
  }

  public VectFlowPathPos(int capacity) : this(quadariaPINVOKE.new_VectFlowPathPos__SWIG_2(capacity), true) {
  }

  public VectFlowPathPos(IEnumerable<FlowPathPos> c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (FlowPathPos element in c) {
      this.Add(element);
    }
  }

  public int Count {
    get {
      return quadariaPINVOKE.VectFlowPathPos_size(swigCPtr);
    }
  }

  public FlowPathPos this[int index] {
    get {
      checkIndex(index);
      // A zero pointer from the native side yields null. Any other result is wrapped with the
      // ownership flag set to true, unlike the pointer vectors, which pass false.
      return (quadariaPINVOKE.VectFlowPathPos_getitem(swigCPtr, index) is IntPtr cPtr && cPtr != IntPtr.Zero) ? new FlowPathPos(cPtr, true) : null;
    }
    set {
      checkIndex(index);
      quadariaPINVOKE.VectFlowPathPos_setitem(swigCPtr, index, FlowPathPos.getCPtr(value));
    }
  }

  public void Add(FlowPathPos x) {
    quadariaPINVOKE.VectFlowPathPos_Add(swigCPtr, FlowPathPos.getCPtr(x));
  }

  public void Insert(int index, FlowPathPos x) {
    // Insert accepts an index equal to Count, which appends: with three items, Insert(3, x)
    // succeeds while Insert(4, x) throws.
    if (index < 0 || index > Count)
      throw new ArgumentOutOfRangeException("index");
    quadariaPINVOKE.VectFlowPathPos_Insert(swigCPtr, index, FlowPathPos.getCPtr(x));
  }

  private void checkIndex(int index) {
    if (index < 0 || index >= Count)
      throw new ArgumentOutOfRangeException("index");
  }

  public IEnumerator<FlowPathPos> GetEnumerator() {
    for (int i = 0; i < Count; ++i)
      yield return this[i];
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }
}

}

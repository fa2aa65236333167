/*
 * Gives list-style access to a native vector of state pointers. Every count, read, write and
 * insert calls quadariaPINVOKE with swigCPtr. A read wraps each non-zero pointer in a new
 * ElementState that does not own it; a write passes only the state's handle. swigCMemOwn decides
 * whether disposal deletes the native vector itself.
 */
namespace priletix {

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// Proxy of the native std::vector<ElementState*>, elements not owned.
/// </summary>
public class VectElemState : IDisposable, IEnumerable<ElementState> {
  /// <summary>
  /// Kept in a HandleRef tied to this object, so the wrapper stays alive while native code is using
  /// the handle during a call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native vector. The public constructors set it; the
  /// internal constructor takes the value from its caller.
  /// </summary>
  public bool swigCMemOwn;

  internal VectElemState(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(VectElemState obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VectElemState() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock plus zeroing the handle make repeat calls do nothing. Clearing the flag before
  /// delete_VectElemState means the native vector is freed at most once, even if Dispose races the
  /// finalizer.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_VectElemState(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public VectElemState() : this(quadariaPINVOKE.new_VectElemState__SWIG_0(), true) {
  }

  public VectElemState(int capacity) : this(quadariaPINVOKE.new_VectElemState__SWIG_2(capacity), true) {
  }

  /// <summary>
  /// Appends the items in order. A null c throws, but only after the empty native vector already
  /// exists.
  /// </summary>
  public VectElemState(IEnumerable<ElementState> c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (ElementState element in c) {
      this.Add(element);
    }
  }

  public int Count {
    get {
      return quadariaPINVOKE.VectElemState_size(swigCPtr);
    }
  }

  public ElementState this[int index] {
    get {
      checkIndex(index);
      // A zero pointer gives null; any other pointer gives a new ElementState with ownership
      // false. Disposing that wrapper therefore does not delete the state, and two reads of one
      // index yield different objects.
      return (quadariaPINVOKE.VectElemState_getitem(swigCPtr, index) is IntPtr cPtr && cPtr != IntPtr.Zero) ? new ElementState(cPtr, false) : null;
    }
    set {
      checkIndex(index);
      // Only the state's native handle is passed on, not the .NET wrapper.
      quadariaPINVOKE.VectElemState_setitem(swigCPtr, index, ElementState.getCPtr(value));
    }
  }

  public void Add(ElementState x) {
    quadariaPINVOKE.VectElemState_Add(swigCPtr, ElementState.getCPtr(x));
  }

  /// <summary>
  /// index may equal Count, which appends: with Count 4, Insert(4, x) adds at the end and Insert(5,
  /// x) throws.
  /// </summary>
  public void Insert(int index, ElementState x) {
    if (index < 0 || index > Count)
      throw new ArgumentOutOfRangeException("index");
    quadariaPINVOKE.VectElemState_Insert(swigCPtr, index, ElementState.getCPtr(x));
  }

  /// <summary>
  /// The range for the indexer is 0 to Count-1, so an empty vector rejects every index.
  /// </summary>
  private void checkIndex(int index) {
    if (index < 0 || index >= Count)
      throw new ArgumentOutOfRangeException("index");
  }

  /// <summary>
  /// Count is re-read before each step, so additions made during the loop are included.
  /// </summary>
  public IEnumerator<ElementState> GetEnumerator() {
    for (int i = 0; i < Count; ++i)
      yield return this[i];
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }
}

}

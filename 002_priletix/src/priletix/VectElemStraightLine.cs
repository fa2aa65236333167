/*
 * Wraps a native vector of ElementStraightLine pointers as a disposable, enumerable .NET list.
 * Each member forwards to quadariaPINVOKE with the handle held in swigCPtr, so every read of Count
 * or of an item is a fresh native call. A wrapper made by a public constructor owns its vector and
 * deletes it on Dispose or finalization. One built from an existing pointer owns it only when the
 * caller says so. Items read out are new ElementStraightLine wrappers built with the ownership
 * flag false.
 */
namespace priletix {

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// Proxy of the native std::vector<ElementStraightLine*>, elements not owned.
/// </summary>
public class VectElemStraightLine : IDisposable, IEnumerable<ElementStraightLine> {
  /// <summary>
  /// HandleRef ties the native pointer to this wrapper, so the garbage collector cannot finalize
  /// the wrapper while a native call is still using the pointer.
  /// </summary>
  private HandleRef swigCPtr;
  public bool swigCMemOwn;

  internal VectElemStraightLine(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(VectElemStraightLine obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VectElemStraightLine() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The flag is cleared before the delete so a second Dispose cannot delete the same vector
        // twice. A vector this wrapper does not own is never deleted; its handle is only dropped.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_VectElemStraightLine(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public VectElemStraightLine() : this(quadariaPINVOKE.new_VectElemStraightLine__SWIG_0(), true) {
  }

  public VectElemStraightLine(int capacity) : this(quadariaPINVOKE.new_VectElemStraightLine__SWIG_2(capacity), true) {
  }

  public VectElemStraightLine(IEnumerable<ElementStraightLine> c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (ElementStraightLine element in c) {
      this.Add(element);
    }
  }

  public int Count {
    get {
      return quadariaPINVOKE.VectElemStraightLine_size(swigCPtr);
    }
  }

  public ElementStraightLine this[int index] {
    get {
      checkIndex(index);
      return (quadariaPINVOKE.VectElemStraightLine_getitem(swigCPtr, index) is IntPtr cPtr && cPtr != IntPtr.Zero) ? new ElementStraightLine(cPtr, false) : null;
    }
    set {
      checkIndex(index);
      quadariaPINVOKE.VectElemStraightLine_setitem(swigCPtr, index, ElementStraightLine.getCPtr(value));
    }
  }

  public void Add(ElementStraightLine x) {
    quadariaPINVOKE.VectElemStraightLine_Add(swigCPtr, ElementStraightLine.getCPtr(x));
  }

  public void Insert(int index, ElementStraightLine x) {
    if (index < 0 || index > Count)
      throw new ArgumentOutOfRangeException("index");
    quadariaPINVOKE.VectElemStraightLine_Insert(swigCPtr, index, ElementStraightLine.getCPtr(x));
  }

  private void checkIndex(int index) {
    if (index < 0 || index >= Count)
      throw new ArgumentOutOfRangeException("index");
  }

  public IEnumerator<ElementStraightLine> GetEnumerator() {
    // Count is re-read on every step, so items added during enumeration are visited: with three
    // items and one Add inside the loop, four items are yielded.
    for (int i = 0; i < Count; ++i)
      yield return this[i];
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }
}

}

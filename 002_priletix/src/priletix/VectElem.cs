/*
 * Gives list-style access to a native vector of element pointers, routing every operation through
 * quadariaPINVOKE on swigCPtr. Reads produce a new non-owning Element for each non-zero pointer,
 * and writes pass only the element's handle. swigCMemOwn decides whether disposal deletes the
 * native vector.
 */
namespace priletix {

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// Proxy of the native std::vector<Element*>, elements not owned.
/// </summary>
public class VectElem : IDisposable, IEnumerable<Element> {
  /// <summary>
  /// A HandleRef tied to this object keeps the wrapper from being collected while a native call
  /// using the handle is running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose or the finalizer deletes the native vector. The internal constructor lets a
  /// caller pass false for a vector that native code keeps owning.
  /// </summary>
  public bool swigCMemOwn;

  internal VectElem(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(VectElem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VectElem() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Locks and zeroes the handle so later calls do nothing. The owner flag is cleared before
  /// delete_VectElem, so the vector is deleted at most once.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_VectElem(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public VectElem() : this(quadariaPINVOKE.new_VectElem__SWIG_0(), true) {
  }

  public VectElem(int capacity) : this(quadariaPINVOKE.new_VectElem__SWIG_2(capacity), true) {
  }

  /// <summary>
  /// Adds each element in order; a null c throws after the empty native vector has been created.
  /// </summary>
  public VectElem(IEnumerable<Element> c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (Element element in c) {
      this.Add(element);
    }
  }

  public int Count {
    get {
      return quadariaPINVOKE.VectElem_size(swigCPtr);
    }
  }

  public Element this[int index] {
    get {
      checkIndex(index);
      // Returns null for a zero pointer. Otherwise it returns a new Element made with ownership
      // false, so disposing it leaves the native element alone, and each read gives a distinct
      // wrapper object.
      return (quadariaPINVOKE.VectElem_getitem(swigCPtr, index) is IntPtr cPtr && cPtr != IntPtr.Zero) ? new Element(cPtr, false) : null;
    }
    set {
      checkIndex(index);
      // Passes the element's native handle rather than the .NET object.
      quadariaPINVOKE.VectElem_setitem(swigCPtr, index, Element.getCPtr(value));
    }
  }

  public void Add(Element x) {
    quadariaPINVOKE.VectElem_Add(swigCPtr, Element.getCPtr(x));
  }

  /// <summary>
  /// Allows index equal to Count, which appends: with Count 2, Insert(2, x) adds at the end and
  /// Insert(3, x) throws.
  /// </summary>
  public void Insert(int index, Element x) {
    if (index < 0 || index > Count)
      throw new ArgumentOutOfRangeException("index");
    quadariaPINVOKE.VectElem_Insert(swigCPtr, index, Element.getCPtr(x));
  }

  /// <summary>
  /// Valid indexes for the indexer run from 0 to Count-1, with Count queried from native code each
  /// time.
  /// </summary>
  private void checkIndex(int index) {
    if (index < 0 || index >= Count)
      throw new ArgumentOutOfRangeException("index");
  }

  /// <summary>
  /// Re-reads Count before every step; each item yielded is a fresh non-owning wrapper.
  /// </summary>
  public IEnumerator<Element> GetEnumerator() {
    for (int i = 0; i < Count; ++i)
      yield return this[i];
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }
}

}

/*
 * Gives list-style access to a native vector of element pointers. Every operation is a
 * quadariaPINVOKE call on swigCPtr. Reads wrap each returned pointer in a fresh, non-owning
 * ElementCroSec; writes pass in only the element's handle. swigCMemOwn decides whether Dispose or
 * the finalizer deletes the vector itself.
 */
namespace priletix {

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// Proxy of the native std::vector<ElementCroSec*>, elements not owned.
/// </summary>
public class VectCroSec : IDisposable, IEnumerable<ElementCroSec> {
  /// <summary>
  /// Held in a HandleRef tied to this object, so the wrapper cannot be collected while a native
  /// call that uses the handle is running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when disposing must delete the native vector: the public constructors set it, and
  /// internal callers choose it.
  /// </summary>
  public bool swigCMemOwn;

  internal VectCroSec(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(VectCroSec obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VectCroSec() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock and the reset of the handle to zero make repeated calls no-ops. Clearing the flag
  /// before delete_VectCroSec ensures the native vector is deleted at most once.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_VectCroSec(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public VectCroSec() : this(quadariaPINVOKE.new_VectCroSec__SWIG_0(), true) {
  }

  public VectCroSec(int capacity) : this(quadariaPINVOKE.new_VectCroSec__SWIG_2(capacity), true) {
  }

  /// <summary>
  /// Appends each element in order; a null c throws after the empty native vector is already made.
  /// </summary>
  public VectCroSec(IEnumerable<ElementCroSec> c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (ElementCroSec element in c) {
      this.Add(element);
    }
  }

  public int Count {
    get {
      return quadariaPINVOKE.VectCroSec_size(swigCPtr);
    }
  }

  public ElementCroSec this[int index] {
    get {
      checkIndex(index);
      // A zero pointer comes back as null. Any other pointer gets a new wrapper with ownership
      // false, so disposing that wrapper leaves the element alive, and two reads of the same slot
      // return different wrapper objects.
      return (quadariaPINVOKE.VectCroSec_getitem(swigCPtr, index) is IntPtr cPtr && cPtr != IntPtr.Zero) ? new ElementCroSec(cPtr, false) : null;
    }
    set {
      checkIndex(index);
      // Only the element's native handle is passed, not the .NET wrapper object.
      quadariaPINVOKE.VectCroSec_setitem(swigCPtr, index, ElementCroSec.getCPtr(value));
    }
  }

  public void Add(ElementCroSec x) {
    quadariaPINVOKE.VectCroSec_Add(swigCPtr, ElementCroSec.getCPtr(x));
  }

  /// <summary>
  /// index may equal Count to append: with Count 2, Insert(2, x) goes at the end, while Insert(3,
  /// x) throws.
  /// </summary>
  public void Insert(int index, ElementCroSec x) {
    if (index < 0 || index > Count)
      throw new ArgumentOutOfRangeException("index");
    quadariaPINVOKE.VectCroSec_Insert(swigCPtr, index, ElementCroSec.getCPtr(x));
  }

  /// <summary>
  /// Shared by the getter and setter: the range is 0 to Count-1, and Count is read from native code
  /// on each check.
  /// </summary>
  private void checkIndex(int index) {
    if (index < 0 || index >= Count)
      throw new ArgumentOutOfRangeException("index");
  }

  /// <summary>
  /// Count is read again before each step, and each yielded item is a new non-owning wrapper.
  /// </summary>
  public IEnumerator<ElementCroSec> GetEnumerator() {
    for (int i = 0; i < Count; ++i)
      yield return this[i];
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }
}

}

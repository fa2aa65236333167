/*
 * Wraps a native vector of double so .NET code can use it as an enumerable, indexable list and
 * release it through IDisposable. Values pass as doubles straight through quadariaPINVOKE, with
 * swigCPtr naming the native vector on every call. Ownership decides whether Dispose deletes the
 * vector or just drops the handle.
 */
namespace priletix {

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// Proxy of the native std::vector<double>.
/// </summary>
public class VectReal : IDisposable, IEnumerable<double> {
  private HandleRef swigCPtr;
  public bool swigCMemOwn;

  internal VectReal(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Native calls that take this vector as an argument get the stored handle; a null wrapper
  /// becomes a zero pointer.
  /// </summary>
  internal static HandleRef getCPtr(VectReal obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VectReal() {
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
          quadariaPINVOKE.delete_VectReal(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public VectReal() : this(quadariaPINVOKE.new_VectReal__SWIG_0(), true) {
  }

  public VectReal(int capacity) : this(quadariaPINVOKE.new_VectReal__SWIG_2(capacity), true) {
  }

  public VectReal(IEnumerable<double> c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (double element in c) {
      this.Add(element);
    }
  }

  public int Count {
    get {
      return quadariaPINVOKE.VectReal_size(swigCPtr);
    }
  }

  public double this[int index] {
    get {
      checkIndex(index);
      // checkIndex runs first, so an index outside 0 to Count - 1 throws before the native call:
      // with two items, index 2 and index -1 both fail.
      return quadariaPINVOKE.VectReal_getitem(swigCPtr, index);
    }
    set {
      checkIndex(index);
      quadariaPINVOKE.VectReal_setitem(swigCPtr, index, value);
    }
  }

  public void Add(double x) {
    quadariaPINVOKE.VectReal_Add(swigCPtr, x);
  }

  public void Insert(int index, double x) {
    // Both ends are allowed here: index 0 prepends and index Count appends.
    if (index < 0 || index > Count)
      throw new ArgumentOutOfRangeException("index");
    quadariaPINVOKE.VectReal_Insert(swigCPtr, index, x);
  }

  private void checkIndex(int index) {
    if (index < 0 || index >= Count)
      throw new ArgumentOutOfRangeException("index");
  }

  public IEnumerator<double> GetEnumerator() {
    for (int i = 0; i < Count; ++i)
      yield return this[i];
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }
}

}

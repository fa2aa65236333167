/*
 * Exposes a native vector of int through a .NET wrapper that implements IDisposable and
 * IEnumerable<int>. Items cross quadariaPINVOKE as plain int values, so no element wrappers are
 * built and reads return the number itself. The handle in swigCPtr is the only state; Count,
 * bounds checks and enumeration all query the native size afresh.
 */
namespace priletix {

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// Proxy of the native std::vector<int>.
/// </summary>
public class VectInt : IDisposable, IEnumerable<int> {
  private HandleRef swigCPtr;
  public bool swigCMemOwn;

  internal VectInt(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(VectInt obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VectInt() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // A zero handle marks a wrapper that is already disposed, so later calls to Dispose, or the
      // finalizer, do nothing.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_VectInt(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public VectInt() : this(quadariaPINVOKE.new_VectInt__SWIG_0(), true) {
  }

  public VectInt(int capacity) : this(quadariaPINVOKE.new_VectInt__SWIG_2(capacity), true) {
  }

  /// <summary>
  /// The chained constructor creates the empty vector first, then each element is appended in the
  /// source's order. A null source throws after that vector already exists.
  /// </summary>
  public VectInt(IEnumerable<int> c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (int element in c) {
      this.Add(element);
    }
  }

  public int Count {
    get {
      return quadariaPINVOKE.VectInt_size(swigCPtr);
    }
  }

  public int this[int index] {
    get {
      checkIndex(index);
      return quadariaPINVOKE.VectInt_getitem(swigCPtr, index);
    }
    set {
      checkIndex(index);
      quadariaPINVOKE.VectInt_setitem(swigCPtr, index, value);
    }
  }

  public void Add(int x) {
    quadariaPINVOKE.VectInt_Add(swigCPtr, x);
  }

  public void Insert(int index, int x) {
    if (index < 0 || index > Count)
      throw new ArgumentOutOfRangeException("index");
    quadariaPINVOKE.VectInt_Insert(swigCPtr, index, x);
  }

  /// <summary>
  /// Valid indices run from 0 to Count - 1: with Count 0 every index throws, and with Count 5 index
  /// 5 throws.
  /// </summary>
  private void checkIndex(int index) {
    if (index < 0 || index >= Count)
      throw new ArgumentOutOfRangeException("index");
  }

  public IEnumerator<int> GetEnumerator() {
    for (int i = 0; i < Count; ++i)
      yield return this[i];
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }
}

}

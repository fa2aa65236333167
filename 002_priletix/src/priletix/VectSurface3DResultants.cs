/*
 * Wraps a native vector of Surface3DResultants values as a .NET collection that can be indexed,
 * appended to, inserted into and enumerated. The wrapper holds only the handle and an ownership
 * flag. Each member forwards to a quadariaPINVOKE function named after the operation, so the
 * native vector stays the source of truth. Dispose or the finalizer deletes the native vector
 * once, and only when this wrapper owns it.
 */
namespace priletix {

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// Proxy of the native std::vector<Surface3DResultants>, elements copied in and out.
/// </summary>
public class VectSurface3DResultants : IDisposable, IEnumerable<Surface3DResultants> {
  private HandleRef swigCPtr;
  /// <summary>
  /// Because the field is public, it can be cleared from outside; after that, Dispose only drops
  /// the handle.
  /// </summary>
  public bool swigCMemOwn;

  internal VectSurface3DResultants(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(VectSurface3DResultants obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VectSurface3DResultants() {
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
          quadariaPINVOKE.delete_VectSurface3DResultants(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public VectSurface3DResultants() : this(quadariaPINVOKE.new_VectSurface3DResultants__SWIG_0(), true) {
  }

  public VectSurface3DResultants(int capacity) : this(quadariaPINVOKE.new_VectSurface3DResultants__SWIG_2(capacity), true) {
  }

  public VectSurface3DResultants(IEnumerable<Surface3DResultants> c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (Surface3DResultants element in c) {
      this.Add(element);
    }
  }

  public int Count {
    get {
      return quadariaPINVOKE.VectSurface3DResultants_size(swigCPtr);
    }
  }

  public Surface3DResultants this[int index] {
    get {
      checkIndex(index);
      // The getter returns null for a zero native pointer. Otherwise it builds a
      // Surface3DResultants with the ownership flag true.
      return (quadariaPINVOKE.VectSurface3DResultants_getitem(swigCPtr, index) is IntPtr cPtr && cPtr != IntPtr.Zero) ? new Surface3DResultants(cPtr, true) : null;
    }
    set {
      checkIndex(index);
      quadariaPINVOKE.VectSurface3DResultants_setitem(swigCPtr, index, Surface3DResultants.getCPtr(value));
    }
  }

  public void Add(Surface3DResultants x) {
    quadariaPINVOKE.VectSurface3DResultants_Add(swigCPtr, Surface3DResultants.getCPtr(x));
  }

  public void Insert(int index, Surface3DResultants x) {
    if (index < 0 || index > Count)
      throw new ArgumentOutOfRangeException("index");
    quadariaPINVOKE.VectSurface3DResultants_Insert(swigCPtr, index, Surface3DResultants.getCPtr(x));
  }

  private void checkIndex(int index) {
    if (index < 0 || index >= Count)
      throw new ArgumentOutOfRangeException("index");
  }

  public IEnumerator<Surface3DResultants> GetEnumerator() {
    // The enumerator goes through the checked indexer, so each item costs one size call and one
    // get call on the native side.
    for (int i = 0; i < Count; ++i)
      yield return this[i];
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }
}

}

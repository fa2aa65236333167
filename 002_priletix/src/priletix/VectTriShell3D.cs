namespace priletix {

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// Proxy of the native std::vector<TriShell3D*>, elements not owned.
/// </summary>
public class VectTriShell3D : IDisposable, IEnumerable<TriShell3D> {
  private HandleRef swigCPtr;
  /// <summary>
  /// If false, Dispose leaves the native vector in place and only forgets the handle.
  /// </summary>
  public bool swigCMemOwn;

  internal VectTriShell3D(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(VectTriShell3D obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VectTriShell3D() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Ownership goes false before delete, so repeated disposal deletes at most once.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_VectTriShell3D(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public VectTriShell3D() : this(quadariaPINVOKE.new_VectTriShell3D__SWIG_0(), true) {
  }

  public VectTriShell3D(int capacity) : this(quadariaPINVOKE.new_VectTriShell3D__SWIG_2(capacity), true) {
  }

  /// <summary>
  /// A null source throws; elements are added one by one in source order.
  /// </summary>
  public VectTriShell3D(IEnumerable<TriShell3D> c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (TriShell3D element in c) {
      this.Add(element);
    }
  }

  public int Count {
    get {
      return quadariaPINVOKE.VectTriShell3D_size(swigCPtr);
    }
  }

  public TriShell3D this[int index] {
    get {
      checkIndex(index);
      // The TriShell3D wrapper does not own the pointer: disposing it frees nothing, and it stays
      // valid only as long as the native shell does. Zero yields null.
      return (quadariaPINVOKE.VectTriShell3D_getitem(swigCPtr, index) is IntPtr cPtr && cPtr != IntPtr.Zero) ? new TriShell3D(cPtr, false) : null;
    }
    set {
      checkIndex(index);
      quadariaPINVOKE.VectTriShell3D_setitem(swigCPtr, index, TriShell3D.getCPtr(value));
    }
  }

  public void Add(TriShell3D x) {
    quadariaPINVOKE.VectTriShell3D_Add(swigCPtr, TriShell3D.getCPtr(x));
  }

  public void Insert(int index, TriShell3D x) {
    // Insert permits index == Count, appending; negative or larger values throw.
    if (index < 0 || index > Count)
      throw new ArgumentOutOfRangeException("index");
    quadariaPINVOKE.VectTriShell3D_Insert(swigCPtr, index, TriShell3D.getCPtr(x));
  }

  private void checkIndex(int index) {
    if (index < 0 || index >= Count)
      throw new ArgumentOutOfRangeException("index");
  }

  public IEnumerator<TriShell3D> GetEnumerator() {
    for (int i = 0; i < Count; ++i)
      yield return this[i];
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }
}

}

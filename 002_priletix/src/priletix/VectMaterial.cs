/*
 * Wraps a native vector of Material pointers so .NET code can read, replace, append, insert and
 * enumerate entries. All access goes through quadariaPINVOKE with the handle in swigCPtr, and the
 * wrapper keeps no item cache. The vector itself is deleted on Dispose or finalization when
 * swigCMemOwn is set. Entries read back are handed out as Material wrappers with their ownership
 * flag false.
 */
namespace priletix {

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// Proxy of the native std::vector<Material*>, elements not owned.
/// </summary>
public class VectMaterial : IDisposable, IEnumerable<Material> {
  private HandleRef swigCPtr;
  public bool swigCMemOwn;

  internal VectMaterial(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Passing null yields a zero handle instead of throwing, which lets a missing vector be sent to
  /// native functions as a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(VectMaterial obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VectMaterial() {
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
          quadariaPINVOKE.delete_VectMaterial(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public VectMaterial() : this(quadariaPINVOKE.new_VectMaterial__SWIG_0(), true) {
  }

  public VectMaterial(int capacity) : this(quadariaPINVOKE.new_VectMaterial__SWIG_2(capacity), true) {
  }

  public VectMaterial(IEnumerable<Material> c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (Material element in c) {
      this.Add(element);
    }
  }

  public int Count {
    get {
      return quadariaPINVOKE.VectMaterial_size(swigCPtr);
    }
  }

  public Material this[int index] {
    get {
      checkIndex(index);
      // Each read builds a new Material wrapper, so two reads of the same index give distinct .NET
      // objects over one native pointer. A zero pointer comes back as null.
      return (quadariaPINVOKE.VectMaterial_getitem(swigCPtr, index) is IntPtr cPtr && cPtr != IntPtr.Zero) ? new Material(cPtr, false) : null;
    }
    set {
      checkIndex(index);
      quadariaPINVOKE.VectMaterial_setitem(swigCPtr, index, Material.getCPtr(value));
    }
  }

  public void Add(Material x) {
    quadariaPINVOKE.VectMaterial_Add(swigCPtr, Material.getCPtr(x));
  }

  public void Insert(int index, Material x) {
    if (index < 0 || index > Count)
      throw new ArgumentOutOfRangeException("index");
    quadariaPINVOKE.VectMaterial_Insert(swigCPtr, index, Material.getCPtr(x));
  }

  private void checkIndex(int index) {
    if (index < 0 || index >= Count)
      throw new ArgumentOutOfRangeException("index");
  }

  public IEnumerator<Material> GetEnumerator() {
    for (int i = 0; i < Count; ++i)
      yield return this[i];
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }
}

}

/*
 * Exposes a native vector of Surface3DSigEps values to .NET with list operations and deterministic
 * cleanup. Every member passes the handle in swigCPtr to quadariaPINVOKE, and index checks in C#
 * use the native Count fetched at that moment. A vector built by a public constructor is owned and
 * is deleted on Dispose or finalization. Entries read back come as Surface3DSigEps wrappers with
 * the ownership flag true.
 */
namespace priletix {

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// Proxy of the native std::vector<Surface3DSigEps>, elements copied in and out.
/// </summary>
public class VectSurface3DSigEps : IDisposable, IEnumerable<Surface3DSigEps> {
  private HandleRef swigCPtr;
  public bool swigCMemOwn;

  internal VectSurface3DSigEps(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for null, letting callers pass an absent vector to native code without
  /// their own null check.
  /// </summary>
  internal static HandleRef getCPtr(VectSurface3DSigEps obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VectSurface3DSigEps() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // After the first cleanup the handle is zero, so this block is skipped and the vector is never
    // deleted twice.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_VectSurface3DSigEps(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public VectSurface3DSigEps() : this(quadariaPINVOKE.new_VectSurface3DSigEps__SWIG_0(), true) {
  }

  /// <summary>
  /// The capacity is handed to the native constructor unchanged, and the new wrapper owns the
  /// vector.
  /// </summary>
  public VectSurface3DSigEps(int capacity) : this(quadariaPINVOKE.new_VectSurface3DSigEps__SWIG_2(capacity), true) {
  }

  public VectSurface3DSigEps(IEnumerable<Surface3DSigEps> c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (Surface3DSigEps element in c) {
      this.Add(element);
    }
  }

  public int Count {
    get {
      return quadariaPINVOKE.VectSurface3DSigEps_size(swigCPtr);
    }
  }

  public Surface3DSigEps this[int index] {
    get {
      checkIndex(index);
      return (quadariaPINVOKE.VectSurface3DSigEps_getitem(swigCPtr, index) is IntPtr cPtr && cPtr != IntPtr.Zero) ? new Surface3DSigEps(cPtr, true) : null;
    }
    set {
      checkIndex(index);
      quadariaPINVOKE.VectSurface3DSigEps_setitem(swigCPtr, index, Surface3DSigEps.getCPtr(value));
    }
  }

  public void Add(Surface3DSigEps x) {
    quadariaPINVOKE.VectSurface3DSigEps_Add(swigCPtr, Surface3DSigEps.getCPtr(x));
  }

  public void Insert(int index, Surface3DSigEps x) {
    if (index < 0 || index > Count)
      throw new ArgumentOutOfRangeException("index");
    quadariaPINVOKE.VectSurface3DSigEps_Insert(swigCPtr, index, Surface3DSigEps.getCPtr(x));
  }

  private void checkIndex(int index) {
    if (index < 0 || index >= Count)
      throw new ArgumentOutOfRangeException("index");
  }

  public IEnumerator<Surface3DSigEps> GetEnumerator() {
    for (int i = 0; i < Count; ++i)
      yield return this[i];
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }
}

}

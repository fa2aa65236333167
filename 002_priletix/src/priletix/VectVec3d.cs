namespace priletix {

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// Proxy of the native std::vector<Vec3d>, elements copied in and out.
/// </summary>
public class VectVec3d : IDisposable, IEnumerable<Vec3d> {
  private HandleRef swigCPtr;
  public bool swigCMemOwn;

  internal VectVec3d(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(VectVec3d obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VectVec3d() {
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
          quadariaPINVOKE.delete_VectVec3d(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public VectVec3d() : this(quadariaPINVOKE.new_VectVec3d__SWIG_0(), true) {
  }

  public VectVec3d(int capacity) : this(quadariaPINVOKE.new_VectVec3d__SWIG_2(capacity), true) {
  }

  public VectVec3d(IEnumerable<Vec3d> c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (Vec3d element in c) {
      this.Add(element);
    }
  }

  public int Count {
    get {
      return quadariaPINVOKE.VectVec3d_size(swigCPtr);
    }
  }

  public Vec3d this[int index] {
    get {
      checkIndex(index);
      return (quadariaPINVOKE.VectVec3d_getitem(swigCPtr, index) is IntPtr cPtr && cPtr != IntPtr.Zero) ? new Vec3d(cPtr, true) : null;
    }
    set {
      checkIndex(index);
      quadariaPINVOKE.VectVec3d_setitem(swigCPtr, index, Vec3d.getCPtr(value));
    }
  }

  public void Add(Vec3d x) {
    quadariaPINVOKE.VectVec3d_Add(swigCPtr, Vec3d.getCPtr(x));
  }

  public void Insert(int index, Vec3d x) {
    if (index < 0 || index > Count)
      throw new ArgumentOutOfRangeException("index");
    quadariaPINVOKE.VectVec3d_Insert(swigCPtr, index, Vec3d.getCPtr(x));
  }

  private void checkIndex(int index) {
    if (index < 0 || index >= Count)
      throw new ArgumentOutOfRangeException("index");
  }

  public IEnumerator<Vec3d> GetEnumerator() {
    for (int i = 0; i < Count; ++i)
      yield return this[i];
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }
}

}

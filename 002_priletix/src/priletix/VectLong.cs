/*
 * Mirrors a native vector of long values as a .NET list that can be indexed, extended and
 * enumerated, and that frees its native storage when disposed. Element values cross
 * quadariaPINVOKE directly with no per-item wrapper, and each operation reads or writes the native
 * vector named by swigCPtr.
 */
namespace priletix {

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// Proxy of the native std::vector<long>.
/// </summary>
public class VectLong : IDisposable, IEnumerable<long> {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native vector. The public constructors set it; the
  /// internal one takes it from the caller.
  /// </summary>
  public bool swigCMemOwn;

  internal VectLong(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(VectLong obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VectLong() {
    Dispose(false);
  }

  /// <summary>
  /// Dispose runs the cleanup once and then suppresses the finalizer, since nothing is left for it
  /// to release.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_VectLong(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public VectLong() : this(quadariaPINVOKE.new_VectLong__SWIG_0(), true) {
  }

  public VectLong(int capacity) : this(quadariaPINVOKE.new_VectLong__SWIG_2(capacity), true) {
  }

  public VectLong(IEnumerable<long> c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (long element in c) {
      this.Add(element);
    }
  }

  public int Count {
    get {
      return quadariaPINVOKE.VectLong_size(swigCPtr);
    }
  }

  public long this[int index] {
    get {
      checkIndex(index);
      return quadariaPINVOKE.VectLong_getitem(swigCPtr, index);
    }
    set {
      checkIndex(index);
      quadariaPINVOKE.VectLong_setitem(swigCPtr, index, value);
    }
  }

  public void Add(long x) {
    quadariaPINVOKE.VectLong_Add(swigCPtr, x);
  }

  /// <summary>
  /// The bound is index &gt; Count rather than &gt;= Count, so the position just past the last item
  /// is accepted and appends.
  /// </summary>
  public void Insert(int index, long x) {
    if (index < 0 || index > Count)
      throw new ArgumentOutOfRangeException("index");
    quadariaPINVOKE.VectLong_Insert(swigCPtr, index, x);
  }

  private void checkIndex(int index) {
    if (index < 0 || index >= Count)
      throw new ArgumentOutOfRangeException("index");
  }

  public IEnumerator<long> GetEnumerator() {
    for (int i = 0; i < Count; ++i)
      yield return this[i];
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }
}

}

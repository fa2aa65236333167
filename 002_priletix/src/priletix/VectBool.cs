/*
 * Gives list-style access to a native vector of bools. Every count, read, write and insert is a
 * quadariaPINVOKE call on the handle in swigCPtr, so the items themselves are never held in .NET
 * memory. Indexes are checked here before each native call. Whether Dispose or the finalizer
 * deletes the native vector depends on swigCMemOwn.
 */
namespace priletix {

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// Proxy of the native std::vector<bool>.
/// </summary>
public class VectBool : IDisposable, IEnumerable<bool> {
  /// <summary>
  /// Tying the handle to this object in a HandleRef keeps the wrapper from being collected while a
  /// native call that was passed the handle is still running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, disposing deletes the native vector. The public constructors set it; the internal
  /// constructor takes it from the caller, who passes false for a vector that native code keeps.
  /// </summary>
  public bool swigCMemOwn;

  internal VectBool(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(VectBool obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VectBool() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock, together with resetting the handle to zero, turns a second call (for example the
  /// finalizer running after Dispose) into a no-op. The flag is cleared before delete_VectBool so
  /// the native vector is deleted at most once.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_VectBool(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public VectBool() : this(quadariaPINVOKE.new_VectBool__SWIG_0(), true) {
  }

  public VectBool(int capacity) : this(quadariaPINVOKE.new_VectBool__SWIG_2(capacity), true) {
  }

  /// <summary>
  /// Appends each item in order. A null c throws, but only after the empty native vector has
  /// already been created.
  /// </summary>
  public VectBool(IEnumerable<bool> c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (bool element in c) {
      this.Add(element);
    }
  }

  public int Count {
    get {
      return quadariaPINVOKE.VectBool_size(swigCPtr);
    }
  }

  /// <summary>
  /// Valid indexes are 0 to Count-1: with Count 3, index 3 throws ArgumentOutOfRangeException
  /// before any native call is made.
  /// </summary>
  public bool this[int index] {
    get {
      checkIndex(index);
      return quadariaPINVOKE.VectBool_getitem(swigCPtr, index);
    }
    set {
      checkIndex(index);
      quadariaPINVOKE.VectBool_setitem(swigCPtr, index, value);
    }
  }

  public void Add(bool x) {
    quadariaPINVOKE.VectBool_Add(swigCPtr, x);
  }

  /// <summary>
  /// Unlike the indexer, index may equal Count, which appends: with Count 3, Insert(3, x) adds at
  /// the end and Insert(4, x) throws.
  /// </summary>
  public void Insert(int index, bool x) {
    if (index < 0 || index > Count)
      throw new ArgumentOutOfRangeException("index");
    quadariaPINVOKE.VectBool_Insert(swigCPtr, index, x);
  }

  private void checkIndex(int index) {
    if (index < 0 || index >= Count)
      throw new ArgumentOutOfRangeException("index");
  }

  /// <summary>
  /// Count is asked of native code again before every step, so items added during the loop are also
  /// visited.
  /// </summary>
  public IEnumerator<bool> GetEnumerator() {
    for (int i = 0; i < Count; ++i)
      yield return this[i];
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }
}

}

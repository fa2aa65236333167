/*
 * Bridges a native vector of SolutionInfo values to .NET as a disposable, enumerable list. Reads,
 * writes, Add and Insert all hand swigCPtr and the element's own handle to quadariaPINVOKE. Count
 * is fetched from the native side whenever it is needed. The vector is deleted on disposal only
 * when swigCMemOwn is true.
 */
namespace priletix {

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// Proxy of the native std::vector<SolutionInfo>, elements copied in and out.
/// </summary>
public class VectSolutionInfo : IDisposable, IEnumerable<SolutionInfo> {
  private HandleRef swigCPtr;
  public bool swigCMemOwn;

  internal VectSolutionInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(VectSolutionInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VectSolutionInfo() {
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
          quadariaPINVOKE.delete_VectSolutionInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public VectSolutionInfo() : this(quadariaPINVOKE.new_VectSolutionInfo__SWIG_0(), true) {
  }

  public VectSolutionInfo(int capacity) : this(quadariaPINVOKE.new_VectSolutionInfo__SWIG_2(capacity), true) {
  }

  public VectSolutionInfo(IEnumerable<SolutionInfo> c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (SolutionInfo element in c) {
      this.Add(element);
    }
  }

  public int Count {
    get {
      return quadariaPINVOKE.VectSolutionInfo_size(swigCPtr);
    }
  }

  public SolutionInfo this[int index] {
    get {
      checkIndex(index);
      // A non-zero pointer is wrapped as a SolutionInfo with the ownership flag true, the same
      // choice the other value vectors make, whereas the pointer vectors pass false.
      return (quadariaPINVOKE.VectSolutionInfo_getitem(swigCPtr, index) is IntPtr cPtr && cPtr != IntPtr.Zero) ? new SolutionInfo(cPtr, true) : null;
    }
    set {
      checkIndex(index);
      quadariaPINVOKE.VectSolutionInfo_setitem(swigCPtr, index, SolutionInfo.getCPtr(value));
    }
  }

  public void Add(SolutionInfo x) {
    // Add has no bounds check because it always appends at the end.
    quadariaPINVOKE.VectSolutionInfo_Add(swigCPtr, SolutionInfo.getCPtr(x));
  }

  public void Insert(int index, SolutionInfo x) {
    if (index < 0 || index > Count)
      throw new ArgumentOutOfRangeException("index");
    quadariaPINVOKE.VectSolutionInfo_Insert(swigCPtr, index, SolutionInfo.getCPtr(x));
  }

  private void checkIndex(int index) {
    if (index < 0 || index >= Count)
      throw new ArgumentOutOfRangeException("index");
  }

  public IEnumerator<SolutionInfo> GetEnumerator() {
    // Enumeration yields items in index order and reads Count on each pass, so a vector emptied
    // mid-loop ends the loop instead of indexing past the end.
    for (int i = 0; i < Count; ++i)
      yield return this[i];
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }
}

}

/*
 * Lets .NET code work with a native vector of CroSecStrain values through indexing, Add, Insert
 * and foreach, and frees the native vector through IDisposable. Every member is a thin call into
 * quadariaPINVOKE on the handle in swigCPtr, with argument checks done in C# before the call.
 * Items read out are CroSecStrain wrappers created with the ownership flag true.
 */
namespace priletix {

using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

/// <summary>
/// Proxy of the native std::vector<CroSecStrain>, elements copied in and out.
/// </summary>
public class VectStrain : IDisposable, IEnumerable<CroSecStrain> {
  private HandleRef swigCPtr;
  public bool swigCMemOwn;

  internal VectStrain(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(VectStrain obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VectStrain() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// disposing is true when called from Dispose and false when called from the finalizer; both
  /// paths run the same cleanup.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_VectStrain(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public VectStrain() : this(quadariaPINVOKE.new_VectStrain__SWIG_0(), true) {
  }

  public VectStrain(int capacity) : this(quadariaPINVOKE.new_VectStrain__SWIG_2(capacity), true) {
  }

  /// <summary>
  /// A null source throws ArgumentNullException; an empty one leaves the new vector with Count 0.
  /// </summary>
  public VectStrain(IEnumerable<CroSecStrain> c) : this() {
    if (c == null)
      throw new ArgumentNullException("c");
    foreach (CroSecStrain element in c) {
      this.Add(element);
    }
  }

  public int Count {
    get {
      return quadariaPINVOKE.VectStrain_size(swigCPtr);
    }
  }

  public CroSecStrain this[int index] {
    get {
      checkIndex(index);
      return (quadariaPINVOKE.VectStrain_getitem(swigCPtr, index) is IntPtr cPtr && cPtr != IntPtr.Zero) ? new CroSecStrain(cPtr, true) : null;
    }
    set {
      checkIndex(index);
      quadariaPINVOKE.VectStrain_setitem(swigCPtr, index, CroSecStrain.getCPtr(value));
    }
  }

  public void Add(CroSecStrain x) {
    quadariaPINVOKE.VectStrain_Add(swigCPtr, CroSecStrain.getCPtr(x));
  }

  public void Insert(int index, CroSecStrain x) {
    // Rejects only index < 0 and index > Count: with Count 4, indices 0 through 4 are valid, and 4
    // appends.
    if (index < 0 || index > Count)
      throw new ArgumentOutOfRangeException("index");
    quadariaPINVOKE.VectStrain_Insert(swigCPtr, index, CroSecStrain.getCPtr(x));
  }

  private void checkIndex(int index) {
    if (index < 0 || index >= Count)
      throw new ArgumentOutOfRangeException("index");
  }

  public IEnumerator<CroSecStrain> GetEnumerator() {
    for (int i = 0; i < Count; ++i)
      yield return this[i];
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }
}

}

/*
 * Holds a native pair of an int lc_ind and a double lc_fac, both set by the public constructor,
 * which owns the object it creates.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class LoadCaseHistoryEntry : IDisposable {
  private HandleRef swigCPtr;
  public bool swigCMemOwn;

  internal LoadCaseHistoryEntry(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(LoadCaseHistoryEntry obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LoadCaseHistoryEntry() {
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
          quadariaPINVOKE.delete_LoadCaseHistoryEntry(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The two values go to the native constructor; the new wrapper owns the result and deletes it on
  /// Dispose.
  /// </summary>
  public LoadCaseHistoryEntry(int _lc_ind, double _lc_fac) : this(quadariaPINVOKE.new_LoadCaseHistoryEntry(_lc_ind, _lc_fac), true) {
  }

  public int lc_ind {
    set {
      // Each set or get goes straight to the native field, and no copy is kept in managed memory.
      quadariaPINVOKE.LoadCaseHistoryEntry_lc_ind_set(swigCPtr, value);
    } 
    get {
      int ret = quadariaPINVOKE.LoadCaseHistoryEntry_lc_ind_get(swigCPtr);
      return ret;
    } 
  }

  public double lc_fac {
    set {
      quadariaPINVOKE.LoadCaseHistoryEntry_lc_fac_set(swigCPtr, value);
    } 
    get {
      double ret = quadariaPINVOKE.LoadCaseHistoryEntry_lc_fac_get(swigCPtr);
      return ret;
    } 
  }
}

}

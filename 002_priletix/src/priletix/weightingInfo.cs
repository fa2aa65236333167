/*
 * Holds a native pointer in a HandleRef and frees the native object through
 * quadariaPINVOKE.delete_weightingInfo, from Dispose or the finalizer, only when this wrapper owns
 * it; afterwards the handle is zero, so later calls do nothing.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Weighting data of BESO elements and groups; handed between native calls only.
/// </summary>
public class weightingInfo : IDisposable {
  private HandleRef swigCPtr;
  public bool swigCMemOwn;

  internal weightingInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(weightingInfo obj) {
    // A null wrapper passes a zero handle to native calls.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~weightingInfo() {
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
          quadariaPINVOKE.delete_weightingInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

}

}

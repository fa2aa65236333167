/*
 * Gives C# access to a native CooSysConst obtained through getInstance, and reads and writes its
 * limit_parallel value through a property. getInstance wraps the returned pointer without
 * ownership, so disposing the wrapper never deletes the native instance. Each call creates a fresh
 * wrapper around whatever pointer native code returns.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class CooSysConst : IDisposable {
  private HandleRef swigCPtr;
  public bool swigCMemOwn;

  internal CooSysConst(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CooSysConst obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CooSysConst() {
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
          quadariaPINVOKE.delete_CooSysConst(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public static CooSysConst getInstance() {
    // Ownership is false, so Dispose only zeroes this wrapper's handle.
    CooSysConst ret = new CooSysConst(quadariaPINVOKE.CooSysConst_getInstance(), false);
    return ret;
  }

  /// <summary>
  /// Every get and set goes straight to native memory with nothing cached in C#, so a value set
  /// through another wrapper of the same pointer is seen on the next read.
  /// </summary>
  public double limit_parallel {
    set {
      quadariaPINVOKE.CooSysConst_limit_parallel_set(swigCPtr, value);
    } 
    get {
      double ret = quadariaPINVOKE.CooSysConst_limit_parallel_get(swigCPtr);
      return ret;
    } 
  }

}

}

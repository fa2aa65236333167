/*
 * Exposes a native logger through static methods: log overloads for strings, doubles, ints and
 * Vec3d, the activate and deactivate switches, and named counters that incCounter raises and
 * listCounters and resetCounters act on. The class has only an internal constructor.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class Logger : IDisposable {
  private HandleRef swigCPtr;
  public bool swigCMemOwn;

  internal Logger(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Logger obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Logger() {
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
          // An owning instance cannot be released here: Dispose clears the flag and then throws
          // MethodAccessException, leaving the handle set.
          throw new MethodAccessException("C++ destructor does not have public access");
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public static void log(string msg) {
    quadariaPINVOKE.Logger_log__SWIG_0(msg);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void log(double num) {
    // The numeric overloads pass plain values and skip the pending-exception check.
    quadariaPINVOKE.Logger_log__SWIG_1(num);
  }

  public static void log(int num) {
    quadariaPINVOKE.Logger_log__SWIG_2(num);
  }

  public static void log(Vec3d vec) {
    quadariaPINVOKE.Logger_log__SWIG_4(Vec3d.getCPtr(vec));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void activate() {
    quadariaPINVOKE.Logger_activate();
  }

  public static void deactivate() {
    quadariaPINVOKE.Logger_deactivate();
  }

  public static void incCounter(string arg0) {
    // Counter names are strings, so a native error while handling them is rethrown here.
    quadariaPINVOKE.Logger_incCounter(arg0);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public static void listCounters() {
    quadariaPINVOKE.Logger_listCounters();
  }

  public static void resetCounters() {
    quadariaPINVOKE.Logger_resetCounters();
  }
}

}

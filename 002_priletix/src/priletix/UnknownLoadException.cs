/*
 * Holds a native object through a HandleRef and deletes it on Dispose or finalization when the
 * wrapper owns it; the public constructor creates a new owned instance.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class UnknownLoadException : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Public ownership flag; Dispose clears it before the delete so the native delete runs at most
  /// once.
  /// </summary>
  public bool swigCMemOwn;

  internal UnknownLoadException(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(UnknownLoadException obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer passes false, and Dispose() suppresses finalization once cleanup has run.
  /// </summary>
  ~UnknownLoadException() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_UnknownLoadException(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public UnknownLoadException() : this(quadariaPINVOKE.new_UnknownLoadException(), true) {
  }

}

}

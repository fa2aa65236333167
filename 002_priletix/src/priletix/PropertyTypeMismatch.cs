/*
 * Holds a handle to a native object made with no arguments, and deletes it on Dispose or
 * finalization, but only while swigCMemOwn is true.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class PropertyTypeMismatch : IDisposable {
  private HandleRef swigCPtr;
  public bool swigCMemOwn;

  internal PropertyTypeMismatch(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PropertyTypeMismatch obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer passes false, and Dispose() suppresses finalization, so a disposed object is not
  /// handled again by the finalizer.
  /// </summary>
  ~PropertyTypeMismatch() {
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
          quadariaPINVOKE.delete_PropertyTypeMismatch(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public PropertyTypeMismatch() : this(quadariaPINVOKE.new_PropertyTypeMismatch(), true) {
  }

}

}

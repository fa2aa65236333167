/*
 * Wraps a native ConflictingConstraints object, which C# can only default-construct. An owning
 * wrapper deletes the native object once, and every disposal zeroes the handle.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class ConflictingConstraints : IDisposable {
  private HandleRef swigCPtr;
  public bool swigCMemOwn;

  internal ConflictingConstraints(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ConflictingConstraints obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ConflictingConstraints() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Clearing swigCMemOwn before delete_ConflictingConstraints and then zeroing the handle means a
  /// second Dispose finds a zero handle and does nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_ConflictingConstraints(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ConflictingConstraints() : this(quadariaPINVOKE.new_ConflictingConstraints(), true) {
  }

}

}

/*
 * Wraps a native force iterator with the same owned-handle lifecycle as the other wrappers. The
 * copy constructor creates and owns a new native iterator. assign and copy pass this handle and
 * other's handle to native entry points.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class CSForceIterator : IDisposable {
  private HandleRef swigCPtr;
  public bool swigCMemOwn;

  internal CSForceIterator(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CSForceIterator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CSForceIterator() {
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
          quadariaPINVOKE.delete_CSForceIterator(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// A null other is passed as a zero pointer, and whatever the native constructor does with it
  /// surfaces through the pending-exception check.
  /// </summary>
  public CSForceIterator(CSForceIterator other) : this(quadariaPINVOKE.new_CSForceIterator(CSForceIterator.getCPtr(other)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The result is a new non-owning wrapper, not this instance, even if the native side returns the
  /// same pointer; disposing it never deletes anything.
  /// </summary>
  public CSForceIterator assign(CSForceIterator other) {
    CSForceIterator ret = new CSForceIterator(quadariaPINVOKE.CSForceIterator_assign(swigCPtr, CSForceIterator.getCPtr(other)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void copy(CSForceIterator other) {
    quadariaPINVOKE.CSForceIterator_copy(swigCPtr, CSForceIterator.getCPtr(other));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

}

}

/*
 * Wraps a native const_CSForceIterator whose only public constructor copies another iterator.
 * After that it can be reassigned, copied into, or queried for lc_ind. The copy constructor yields
 * an owning wrapper, while assign returns a non-owning wrapper of the native result. Every call
 * that takes another iterator rethrows a pending native exception.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class const_CSForceIterator : IDisposable {
  private HandleRef swigCPtr;
  public bool swigCMemOwn;

  internal const_CSForceIterator(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(const_CSForceIterator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~const_CSForceIterator() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Clears the owner flag before delete_const_CSForceIterator and then zeroes the handle, so a
  /// second Dispose does nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_const_CSForceIterator(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// A null other becomes a zero handle before the native copy; any native error that results comes
  /// back as a C# exception.
  /// </summary>
  public const_CSForceIterator(const_CSForceIterator other) : this(quadariaPINVOKE.new_const_CSForceIterator(const_CSForceIterator.getCPtr(other)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public const_CSForceIterator assign(const_CSForceIterator other) {
    // ret does not own its pointer, so disposing it leaves the native iterator alone.
    const_CSForceIterator ret = new const_CSForceIterator(quadariaPINVOKE.const_CSForceIterator_assign(swigCPtr, const_CSForceIterator.getCPtr(other)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void copy(const_CSForceIterator other) {
    // Virtual, so a subclass can override it; it overwrites this iterator's native state from
    // other.
    quadariaPINVOKE.const_CSForceIterator_copy(swigCPtr, const_CSForceIterator.getCPtr(other));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public int lc_ind() {
    // Reads a native int without checking for a pending exception.
    int ret = quadariaPINVOKE.const_CSForceIterator_lc_ind(swigCPtr);
    return ret;
  }

}

}

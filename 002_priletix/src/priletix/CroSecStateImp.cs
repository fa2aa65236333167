/*
 * Base managed wrapper for native state implementations, exposing clone, utilization for one
 * Element, and accept for a visitor. Derived wrappers pass in a pointer already upcast to this
 * class and keep their own pointer, which their overrides use to call the matching native entry
 * points. Both clone overloads return non-owning wrappers, so a clone is never deleted from
 * managed code.
 */
using System;
using System.Runtime.InteropServices;

namespace priletix {
public class CroSecStateImp : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Ownership flag shared with the derived wrappers. Each of them clears it before deleting, so
  /// only one native delete runs.
  /// </summary>
  public bool swigCMemOwn;

  internal CroSecStateImp(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CroSecStateImp obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CroSecStateImp() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Derived overrides call this last, after deleting the object and clearing the flag, so in that
  /// case it only zeroes the handle.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_CroSecStateImp(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public virtual CroSecStateImp clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    // mapDict is passed through to the native clone as its handle; a zero result becomes null.
    IntPtr cPtr = quadariaPINVOKE.CroSecStateImp_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    CroSecStateImp ret = (cPtr == IntPtr.Zero) ? null : new CroSecStateImp(cPtr, false);
    return ret;
  }

  public virtual CroSecStateImp clone() {
    IntPtr cPtr = quadariaPINVOKE.CroSecStateImp_clone__SWIG_1(swigCPtr);
    CroSecStateImp ret = (cPtr == IntPtr.Zero) ? null : new CroSecStateImp(cPtr, false);
    return ret;
  }

  public virtual double utilization(Element elem, ActionVisitor action, BucklingLength bkl_len, ElementCroSec crosec, bool can_buckle) {
    // can_buckle is passed along with elem. A recorded native exception is thrown instead of
    // returning the value.
    double ret = quadariaPINVOKE.CroSecStateImp_utilization(swigCPtr, Element.getCPtr(elem), ActionVisitor.getCPtr(action), BucklingLength.getCPtr(bkl_len), ElementCroSec.getCPtr(crosec), can_buckle);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void accept(CroSecStateVisitor visitor) {
    quadariaPINVOKE.CroSecStateImp_accept(swigCPtr, CroSecStateVisitor.getCPtr(visitor));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

}

}

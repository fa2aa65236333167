/*
 * Managed handle to a native state that is set up from a VectElem and then answers utilization and
 * sufficiency queries for given actions, buckling lengths and ElementCroSec values. Only the
 * internal constructor is shown, so instances are built from pointers obtained elsewhere, and the
 * ownership flag is chosen there. Calls that can fail natively are followed by a pending-exception
 * check that rethrows on the managed side. accept hands a CroSecStateVisitor to the native object.
 */
using System;
using System.Runtime.InteropServices;

namespace priletix {
public class CroSecState : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Public ownership flag; when it is false, Dispose only forgets the pointer.
  /// </summary>
  public bool swigCMemOwn;

  internal CroSecState(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CroSecState obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CroSecState() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_CroSecState(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public CroSecState assign(CroSecState arg) {
    // The returned wrapper never owns its pointer, so disposing it leaves the native object alone.
    // It is built before the exception check, but on failure the exception is thrown and the
    // wrapper is not returned.
    CroSecState ret = new CroSecState(quadariaPINVOKE.CroSecState_assign(swigCPtr, CroSecState.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// copy changes this object's native state in place instead of returning a new wrapper.
  /// </summary>
  public void copy(CroSecState orig) {
    quadariaPINVOKE.CroSecState_copy(swigCPtr, CroSecState.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Null arguments reach native code as zero pointers. If native code records an exception, it is
  /// thrown here instead of a value being returned.
  /// </summary>
  public double utilization(ActionVisitor action, BucklingLength bkl_len, ElementCroSec crosec) {
    double ret = quadariaPINVOKE.CroSecState_utilization(swigCPtr, ActionVisitor.getCPtr(action), BucklingLength.getCPtr(bkl_len), ElementCroSec.getCPtr(crosec));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Takes the same arguments as utilization but returns only the native true or false result.
  /// </summary>
  public bool isSufficient(ActionVisitor action, BucklingLength bkl_len, ElementCroSec crosec) {
    bool ret = quadariaPINVOKE.CroSecState_isSufficient(swigCPtr, ActionVisitor.getCPtr(action), BucklingLength.getCPtr(bkl_len), ElementCroSec.getCPtr(crosec));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ElementCroSec getElementCroSec() {
    IntPtr cPtr = quadariaPINVOKE.CroSecState_getElementCroSec(swigCPtr);
    // A zero pointer gives null rather than an empty wrapper.
    ElementCroSec ret = (cPtr == IntPtr.Zero) ? null : new ElementCroSec(cPtr, false);
    return ret;
  }

  public void setElementCroSec(ElementCroSec _crosec) {
    quadariaPINVOKE.CroSecState_setElementCroSec(swigCPtr, ElementCroSec.getCPtr(_crosec));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public VectElem elems() {
    // The VectElem wrapper does not own the vector, so disposing it frees nothing.
    VectElem ret = new VectElem(quadariaPINVOKE.CroSecState_elems(swigCPtr), false);
    return ret;
  }

  public virtual void accept(CroSecStateVisitor visitor) {
    quadariaPINVOKE.CroSecState_accept(swigCPtr, CroSecStateVisitor.getCPtr(visitor));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void init(VectElem elems, bool can_buckle) {
    // elems is passed to the native init only as its handle, together with can_buckle.
    quadariaPINVOKE.CroSecState_init(swigCPtr, VectElem.getCPtr(elems), can_buckle);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

}

}

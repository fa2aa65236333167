/*
 * Wraps a native designer implementation that uses the same construction, optimize, hasChanged and
 * getter calls as ElementDesigner, but routed to its own native entry points. The cross-section
 * accessors are named getElementCroSec and setElementCroSec rather than overloads. Construction
 * takes a cross-section state and space and owns the resulting native object. Getters hand back
 * borrowed wrappers that never delete. Errors raised by the constructor, optimize and the setter
 * surface as managed exceptions straight after each call.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class ElementDesignerImp : IDisposable {
  private HandleRef swigCPtr;
  public bool swigCMemOwn;

  internal ElementDesignerImp(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ElementDesignerImp obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ElementDesignerImp() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock serialises Dispose with the finalizer, and clearing the handle afterwards makes every
  /// later call do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_ElementDesignerImp(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// A null state or space is sent as a zero pointer, and any native error from construction is
  /// thrown here.
  /// </summary>
  public ElementDesignerImp(CroSecState crosec_state, ElementCroSecSpace crosec_space) : this(quadariaPINVOKE.new_ElementDesignerImp(CroSecState.getCPtr(crosec_state), ElementCroSecSpace.getCPtr(crosec_space)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// n_changes and n_insufficient are native int pointers that the native optimizer can write into;
  /// there is no managed return value.
  /// </summary>
  public virtual void optimize(ActionVisitor action, BucklingLength bkl_len, SWIGTYPE_p_int n_changes, SWIGTYPE_p_int n_insufficient) {
    quadariaPINVOKE.ElementDesignerImp_optimize(swigCPtr, ActionVisitor.getCPtr(action), BucklingLength.getCPtr(bkl_len), SWIGTYPE_p_int.getCPtr(n_changes), SWIGTYPE_p_int.getCPtr(n_insufficient));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool hasChanged() {
    bool ret = quadariaPINVOKE.ElementDesignerImp_hasChanged(swigCPtr);
    return ret;
  }

  public CroSecState crosecState() {
    CroSecState ret = new CroSecState(quadariaPINVOKE.ElementDesignerImp_crosecState(swigCPtr), false);
    return ret;
  }

  public ElementCroSecSpace crosecSpace() {
    ElementCroSecSpace ret = new ElementCroSecSpace(quadariaPINVOKE.ElementDesignerImp_crosecSpace(swigCPtr), false);
    return ret;
  }

  public VectElem elems() {
    // Borrowed wrapper: ownership is false, so the element vector is never deleted through it.
    VectElem ret = new VectElem(quadariaPINVOKE.ElementDesignerImp_elems(swigCPtr), false);
    return ret;
  }

  public ElementCroSec getElementCroSec() {
    ElementCroSec ret = new ElementCroSec(quadariaPINVOKE.ElementDesignerImp_getElementCroSec(swigCPtr), false);
    return ret;
  }

  public void setElementCroSec(ElementCroSec crosec) {
    // A null argument is sent as a zero pointer, and a pending native error is rethrown right
    // after the call.
    quadariaPINVOKE.ElementDesignerImp_setElementCroSec(swigCPtr, ElementCroSec.getCPtr(crosec));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }
}

}

/*
 * Wraps a native element designer that is built from a cross-section state and a cross-section
 * space. Once built, its optimize call is run. Afterwards, hasChanged can be read and the state,
 * space, element vector and current cross-section can be fetched. Every getter returns a borrowed
 * wrapper, so the designer's native parts are never deleted through them. Native errors raised by
 * the constructor, optimize and the crosec setter are rethrown as managed exceptions immediately
 * after each call.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class ElementDesigner : IDisposable {
  private HandleRef swigCPtr;
  public bool swigCMemOwn;

  internal ElementDesigner(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ElementDesigner obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ElementDesigner() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Only an owning wrapper with a non-zero handle deletes, and the handle is then zeroed, so a
  /// second Dispose or a later finalizer does nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_ElementDesigner(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The state and space go in as raw pointers, with null sent as zero. The new native designer is
  /// owned by this wrapper, and a native construction error is thrown once the handle is stored.
  /// </summary>
  public ElementDesigner(CroSecState crosec_state, ElementCroSecSpace crosec_space) : this(quadariaPINVOKE.new_ElementDesigner(CroSecState.getCPtr(crosec_state), ElementCroSecSpace.getCPtr(crosec_space)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The two counters are passed as native int pointers, so the results land in memory the caller
  /// holds rather than in a return value.
  /// </summary>
  public virtual void optimize(ActionVisitor action, BucklingLength bkl_len, SWIGTYPE_p_int n_changes, SWIGTYPE_p_int n_insufficient) {
    quadariaPINVOKE.ElementDesigner_optimize(swigCPtr, ActionVisitor.getCPtr(action), BucklingLength.getCPtr(bkl_len), SWIGTYPE_p_int.getCPtr(n_changes), SWIGTYPE_p_int.getCPtr(n_insufficient));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool hasChanged() {
    bool ret = quadariaPINVOKE.ElementDesigner_hasChanged(swigCPtr);
    return ret;
  }

  public CroSecState crosecState() {
    // Created without ownership, so disposing the returned state never deletes the designer's
    // native object; the same holds for the other getters.
    CroSecState ret = new CroSecState(quadariaPINVOKE.ElementDesigner_crosecState(swigCPtr), false);
    return ret;
  }

  public ElementCroSecSpace crosecSpace() {
    ElementCroSecSpace ret = new ElementCroSecSpace(quadariaPINVOKE.ElementDesigner_crosecSpace(swigCPtr), false);
    return ret;
  }

  public VectElem elems() {
    VectElem ret = new VectElem(quadariaPINVOKE.ElementDesigner_elems(swigCPtr), false);
    return ret;
  }

  public ElementCroSec crosec() {
    // Without an argument, crosec reads the current cross-section as a borrowed wrapper; the
    // overload below sets it natively and rethrows any native error.
    ElementCroSec ret = new ElementCroSec(quadariaPINVOKE.ElementDesigner_crosec__SWIG_0(swigCPtr), false);
    return ret;
  }

  public void crosec(ElementCroSec crosec) {
    quadariaPINVOKE.ElementDesigner_crosec__SWIG_1(swigCPtr, ElementCroSec.getCPtr(crosec));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }
}

}

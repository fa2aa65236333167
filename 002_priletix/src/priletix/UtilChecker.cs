/*
 * Wraps a native checker derived from CroSecVisitor_Element that returns double results from
 * visitForUtilization, either for one Element with an ElementCroSec or for a VectElem with a
 * util_target. There is no public constructor, so instances come from native pointers or from the
 * subclasses below. clone and accept are virtual and are overridden by subclasses with their own
 * native calls. UtilCheckerVisitor declares a visit overload for each checker subclass shown, and
 * accept hands such a visitor to the native object.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class UtilChecker : CroSecVisitor_Element {
  private HandleRef swigCPtr;

  internal UtilChecker(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.UtilChecker_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(UtilChecker obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clears the shared ownership flag before deleting so the base Dispose does not delete the
  /// object again.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_UtilChecker(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The result is wrapped without ownership.
  /// </summary>
  public UtilChecker assign(UtilChecker arg) {
    UtilChecker ret = new UtilChecker(quadariaPINVOKE.UtilChecker_assign(swigCPtr, UtilChecker.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Virtual so subclasses can route to their own native clone; a zero pointer becomes null, and
  /// any other result is wrapped without ownership.
  /// </summary>
  public virtual UtilChecker clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.UtilChecker_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    UtilChecker ret = (cPtr == IntPtr.Zero) ? null : new UtilChecker(cPtr, false);
    return ret;
  }

  public virtual UtilChecker clone() {
    IntPtr cPtr = quadariaPINVOKE.UtilChecker_clone__SWIG_1(swigCPtr);
    UtilChecker ret = (cPtr == IntPtr.Zero) ? null : new UtilChecker(cPtr, false);
    return ret;
  }

  public void copy(UtilChecker orig, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    quadariaPINVOKE.UtilChecker_copy__SWIG_0(swigCPtr, UtilChecker.getCPtr(orig), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public void copy(UtilChecker orig) {
    quadariaPINVOKE.UtilChecker_copy__SWIG_1(swigCPtr, UtilChecker.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native result for one element and cross-section object, rethrowing any exception
  /// recorded during the call.
  /// </summary>
  public virtual double visitForUtilization(Element elem, ElementCroSec crosec) {
    double ret = quadariaPINVOKE.UtilChecker_visitForUtilization__SWIG_0(swigCPtr, Element.getCPtr(elem), ElementCroSec.getCPtr(crosec));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// util_target is passed through unchanged to the native call along with the whole element
  /// collection.
  /// </summary>
  public virtual double visitForUtilization(VectElem elems, ElementCroSec crosec, double util_target) {
    double ret = quadariaPINVOKE.UtilChecker_visitForUtilization__SWIG_1(swigCPtr, VectElem.getCPtr(elems), ElementCroSec.getCPtr(crosec), util_target);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each subclass below overrides this with its own native accept entry.
  /// </summary>
  public virtual void accept(UtilCheckerVisitor visitor) {
    quadariaPINVOKE.UtilChecker_accept(swigCPtr, UtilCheckerVisitor.getCPtr(visitor));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

}

}

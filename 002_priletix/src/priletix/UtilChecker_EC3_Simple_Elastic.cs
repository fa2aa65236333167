/*
 * Exposes a native simple elastic checker that derives directly from UtilChecker, forwarding each
 * call through quadariaPINVOKE with the stored handle. The same ownership rule applies as in the
 * other wrappers: the internal constructor passes an upcast pointer to the base and keeps the
 * derived one, and Dispose deletes only when the flag is set. Callers can construct, copy or clone
 * a checker, then read utilization, compressive and can_buckle, or pass it to a UtilCheckerVisitor
 * through accept.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class UtilChecker_EC3_Simple_Elastic : UtilChecker {
  private HandleRef swigCPtr;

  internal UtilChecker_EC3_Simple_Elastic(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.UtilChecker_EC3_Simple_Elastic_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(UtilChecker_EC3_Simple_Elastic obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Clearing the flag first means repeated Dispose calls skip the delete.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_UtilChecker_EC3_Simple_Elastic(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Reached on every call, also after this handle was already cleared.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Unlike the other constructors, no pending native exception is checked here.
  /// </summary>
  public UtilChecker_EC3_Simple_Elastic() : this(quadariaPINVOKE.new_UtilChecker_EC3_Simple_Elastic__SWIG_0(), true) {
  }

  /// <summary>
  /// The action and buckling length are passed as raw handles, so a null argument reaches the
  /// native constructor as a zero pointer.
  /// </summary>
  public UtilChecker_EC3_Simple_Elastic(CSForceCollection action, BucklingLength bkl_len) : this(quadariaPINVOKE.new_UtilChecker_EC3_Simple_Elastic__SWIG_1(CSForceCollection.getCPtr(action), BucklingLength.getCPtr(bkl_len)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public UtilChecker_EC3_Simple_Elastic(CSForceCollection action) : this(quadariaPINVOKE.new_UtilChecker_EC3_Simple_Elastic__SWIG_2(CSForceCollection.getCPtr(action)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// mapDict is an opaque native map handle passed alongside the source object; the wrapper only
  /// forwards it.
  /// </summary>
  public UtilChecker_EC3_Simple_Elastic(UtilChecker_EC3_Simple_Elastic arg, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) : this(quadariaPINVOKE.new_UtilChecker_EC3_Simple_Elastic__SWIG_3(UtilChecker_EC3_Simple_Elastic.getCPtr(arg), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public UtilChecker_EC3_Simple_Elastic(UtilChecker_EC3_Simple_Elastic arg) : this(quadariaPINVOKE.new_UtilChecker_EC3_Simple_Elastic__SWIG_4(UtilChecker_EC3_Simple_Elastic.getCPtr(arg)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The result does not own its pointer, so disposing it leaves the native object alive.
  /// </summary>
  public UtilChecker_EC3_Simple_Elastic assign(UtilChecker_EC3_Simple_Elastic arg) {
    UtilChecker_EC3_Simple_Elastic ret = new UtilChecker_EC3_Simple_Elastic(quadariaPINVOKE.UtilChecker_EC3_Simple_Elastic_assign(swigCPtr, UtilChecker_EC3_Simple_Elastic.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero pointer returns null. Otherwise the result is a UtilChecker_EC3_Simple_Elastic wrapped
  /// without ownership.
  /// </summary>
  public override UtilChecker clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.UtilChecker_EC3_Simple_Elastic_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    UtilChecker_EC3_Simple_Elastic ret = (cPtr == IntPtr.Zero) ? null : new UtilChecker_EC3_Simple_Elastic(cPtr, false);
    return ret;
  }

  public override UtilChecker clone() {
    IntPtr cPtr = quadariaPINVOKE.UtilChecker_EC3_Simple_Elastic_clone__SWIG_1(swigCPtr);
    UtilChecker_EC3_Simple_Elastic ret = (cPtr == IntPtr.Zero) ? null : new UtilChecker_EC3_Simple_Elastic(cPtr, false);
    return ret;
  }

  /// <summary>
  /// orig is passed by its UtilChecker base pointer, and this object's native state is overwritten
  /// in place.
  /// </summary>
  public void copy(UtilChecker orig, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    quadariaPINVOKE.UtilChecker_EC3_Simple_Elastic_copy__SWIG_0(swigCPtr, UtilChecker.getCPtr(orig), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public void copy(UtilChecker orig) {
    quadariaPINVOKE.UtilChecker_EC3_Simple_Elastic_copy__SWIG_1(swigCPtr, UtilChecker.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native value as is, with no pending exception check.
  /// </summary>
  public double utilization() {
    double ret = quadariaPINVOKE.UtilChecker_EC3_Simple_Elastic_utilization(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The visitor is passed by handle, and any exception raised during the native visit is rethrown
  /// here.
  /// </summary>
  public override void accept(UtilCheckerVisitor visitor) {
    quadariaPINVOKE.UtilChecker_EC3_Simple_Elastic_accept(swigCPtr, UtilCheckerVisitor.getCPtr(visitor));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Like utilization and can_buckle, this reads a native result without an exception check.
  /// </summary>
  public bool compressive() {
    bool ret = quadariaPINVOKE.UtilChecker_EC3_Simple_Elastic_compressive(swigCPtr);
    return ret;
  }

  public bool can_buckle() {
    bool ret = quadariaPINVOKE.UtilChecker_EC3_Simple_Elastic_can_buckle(swigCPtr);
    return ret;
  }

}

}

/*
 * Wraps a native checker derived from UtilChecker_EC3_Simple_Elastic. Constructors take a
 * CSForceCollection and a BucklingLength with up to two gamma values, or copy an existing instance
 * with or without mapDict. The class overrides clone and accept with its own native entries and
 * adds copy overloads that take any UtilChecker. utilization_details and calculation_details
 * return the same UtilDetailsEC3 and CalcDetailsEC3 types that UtilCheckerVisitor_EC3 holds in
 * util and calc. Every wrapper it hands back is created without ownership.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class UtilChecker_EC3_Elastic : UtilChecker_EC3_Simple_Elastic {
  private HandleRef swigCPtr;

  internal UtilChecker_EC3_Elastic(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.UtilChecker_EC3_Elastic_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(UtilChecker_EC3_Elastic obj) {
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
          quadariaPINVOKE.delete_UtilChecker_EC3_Elastic(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// This constructor has no pending-exception check, unlike the other overloads.
  /// </summary>
  public UtilChecker_EC3_Elastic() : this(quadariaPINVOKE.new_UtilChecker_EC3_Elastic__SWIG_0(), true) {
  }

  public UtilChecker_EC3_Elastic(CSForceCollection action, BucklingLength bkl_len, double gamma_m0, double gamma_m1) : this(quadariaPINVOKE.new_UtilChecker_EC3_Elastic__SWIG_1(CSForceCollection.getCPtr(action), BucklingLength.getCPtr(bkl_len), gamma_m0, gamma_m1), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Leaving out gamma_m1, or both gamma values, selects a different native constructor rather than
  /// passing a default from C#.
  /// </summary>
  public UtilChecker_EC3_Elastic(CSForceCollection action, BucklingLength bkl_len, double gamma_m0) : this(quadariaPINVOKE.new_UtilChecker_EC3_Elastic__SWIG_2(CSForceCollection.getCPtr(action), BucklingLength.getCPtr(bkl_len), gamma_m0), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public UtilChecker_EC3_Elastic(CSForceCollection action, BucklingLength bkl_len) : this(quadariaPINVOKE.new_UtilChecker_EC3_Elastic__SWIG_3(CSForceCollection.getCPtr(action), BucklingLength.getCPtr(bkl_len)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// mapDict is passed to the native copy constructor alongside arg.
  /// </summary>
  public UtilChecker_EC3_Elastic(UtilChecker_EC3_Elastic arg, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) : this(quadariaPINVOKE.new_UtilChecker_EC3_Elastic__SWIG_4(UtilChecker_EC3_Elastic.getCPtr(arg), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public UtilChecker_EC3_Elastic(UtilChecker_EC3_Elastic arg) : this(quadariaPINVOKE.new_UtilChecker_EC3_Elastic__SWIG_5(UtilChecker_EC3_Elastic.getCPtr(arg)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The result is wrapped without ownership, so disposing it leaves the native object alone.
  /// </summary>
  public UtilChecker_EC3_Elastic assign(UtilChecker_EC3_Elastic arg) {
    UtilChecker_EC3_Elastic ret = new UtilChecker_EC3_Elastic(quadariaPINVOKE.UtilChecker_EC3_Elastic_assign(swigCPtr, UtilChecker_EC3_Elastic.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The declared return type stays UtilChecker so that it overrides the base method; callers must
  /// cast to reach members of this type.
  /// </summary>
  public override UtilChecker clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.UtilChecker_EC3_Elastic_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    UtilChecker_EC3_Elastic ret = (cPtr == IntPtr.Zero) ? null : new UtilChecker_EC3_Elastic(cPtr, false);
    return ret;
  }

  public override UtilChecker clone() {
    IntPtr cPtr = quadariaPINVOKE.UtilChecker_EC3_Elastic_clone__SWIG_1(swigCPtr);
    UtilChecker_EC3_Elastic ret = (cPtr == IntPtr.Zero) ? null : new UtilChecker_EC3_Elastic(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Accepts any UtilChecker as the source. The copy methods in UtilChecker are not virtual, so a
  /// call made through a UtilChecker reference runs that version, not this one.
  /// </summary>
  public void copy(UtilChecker orig, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    quadariaPINVOKE.UtilChecker_EC3_Elastic_copy__SWIG_0(swigCPtr, UtilChecker.getCPtr(orig), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public void copy(UtilChecker orig) {
    quadariaPINVOKE.UtilChecker_EC3_Elastic_copy__SWIG_1(swigCPtr, UtilChecker.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Routes to this type's own native accept, so the visitor receives this checker through the
  /// native dispatch.
  /// </summary>
  public override void accept(UtilCheckerVisitor visitor) {
    quadariaPINVOKE.UtilChecker_EC3_Elastic_accept(swigCPtr, UtilCheckerVisitor.getCPtr(visitor));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike the clone methods, this has no zero-pointer test: the wrapper is created from whatever
  /// the native call returns, without ownership.
  /// </summary>
  public UtilDetailsEC3 utilization_details() {
    UtilDetailsEC3 ret = new UtilDetailsEC3(quadariaPINVOKE.UtilChecker_EC3_Elastic_utilization_details(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// Same handling as utilization_details: no zero-pointer test, and the result is not owned.
  /// </summary>
  public CalcDetailsEC3 calculation_details() {
    CalcDetailsEC3 ret = new CalcDetailsEC3(quadariaPINVOKE.UtilChecker_EC3_Elastic_calculation_details(swigCPtr), false);
    return ret;
  }

}

}

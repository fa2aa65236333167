/*
 * A concrete visitor with a public constructor that overrides all four visit overloads with its
 * own native calls. It exposes two members held on the native side, util of type UtilDetailsEC3
 * and calc of type CalcDetailsEC3. Getters return wrappers without ownership, or null for a zero
 * pointer, so disposing what they return leaves the data in place. Setters pass the value's
 * pointer to native code.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class UtilCheckerVisitor_EC3 : UtilCheckerVisitor {
  private HandleRef swigCPtr;

  internal UtilCheckerVisitor_EC3(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.UtilCheckerVisitor_EC3_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(UtilCheckerVisitor_EC3 obj) {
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
          quadariaPINVOKE.delete_UtilCheckerVisitor_EC3(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public UtilCheckerVisitor_EC3() : this(quadariaPINVOKE.new_UtilCheckerVisitor_EC3(), true) {
  }

  /// <summary>
  /// A null value passes a zero pointer through getCPtr.
  /// </summary>
  public UtilDetailsEC3 util {
    set {
      quadariaPINVOKE.UtilCheckerVisitor_EC3_util_set(swigCPtr, UtilDetailsEC3.getCPtr(value));
    } 
    get {
      // A zero pointer becomes null; otherwise the wrapper is created without ownership.
      IntPtr cPtr = quadariaPINVOKE.UtilCheckerVisitor_EC3_util_get(swigCPtr);
      UtilDetailsEC3 ret = (cPtr == IntPtr.Zero) ? null : new UtilDetailsEC3(cPtr, false);
      return ret;
    } 
  }

  public CalcDetailsEC3 calc {
    set {
      quadariaPINVOKE.UtilCheckerVisitor_EC3_calc_set(swigCPtr, CalcDetailsEC3.getCPtr(value));
    } 
    get {
      IntPtr cPtr = quadariaPINVOKE.UtilCheckerVisitor_EC3_calc_get(swigCPtr);
      CalcDetailsEC3 ret = (cPtr == IntPtr.Zero) ? null : new CalcDetailsEC3(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// The overrides are declared in a different order from the base class, but override resolution
  /// goes by parameter type, so each one still replaces the matching base method.
  /// </summary>
  public override void visit(SWIGTYPE_p_CroSecDesign__UtilChecker_EC3_Simple_Plastic arg0) {
    quadariaPINVOKE.UtilCheckerVisitor_EC3_visit__SWIG_0(swigCPtr, SWIGTYPE_p_CroSecDesign__UtilChecker_EC3_Simple_Plastic.getCPtr(arg0));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void visit(UtilChecker_EC3_Simple_Elastic arg0) {
    quadariaPINVOKE.UtilCheckerVisitor_EC3_visit__SWIG_1(swigCPtr, UtilChecker_EC3_Simple_Elastic.getCPtr(arg0));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void visit(UtilChecker_EC3_Elastic checker) {
    quadariaPINVOKE.UtilCheckerVisitor_EC3_visit__SWIG_2(swigCPtr, UtilChecker_EC3_Elastic.getCPtr(checker));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void visit(UtilChecker_EC3_Plastic checker) {
    quadariaPINVOKE.UtilCheckerVisitor_EC3_visit__SWIG_3(swigCPtr, UtilChecker_EC3_Plastic.getCPtr(checker));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

}

}

/*
 * Wraps a native visitor with one visit overload per checker type: UtilChecker_EC3_Simple_Elastic,
 * UtilChecker_EC3_Elastic, UtilChecker_EC3_Plastic, and
 * SWIGTYPE_p_CroSecDesign__UtilChecker_EC3_Simple_Plastic, which is an opaque pointer wrapper
 * rather than the UtilCheckerEC3_Simple_Plastic class. There is no public constructor, so usable
 * instances come from subclasses such as UtilCheckerVisitor_EC3. Each overload calls a separate
 * native entry and rethrows recorded exceptions.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class UtilCheckerVisitor : IDisposable {
  private HandleRef swigCPtr;
  public bool swigCMemOwn;

  internal UtilCheckerVisitor(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(UtilCheckerVisitor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~UtilCheckerVisitor() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Resetting the handle to zero makes later Dispose calls, including the finalizer's, do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_UtilCheckerVisitor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The overload is chosen by the argument's static C# type, so a checker held through a base-type
  /// reference reaches the base-type overload.
  /// </summary>
  public virtual void visit(UtilChecker_EC3_Simple_Elastic arg0) {
    quadariaPINVOKE.UtilCheckerVisitor_visit__SWIG_0(swigCPtr, UtilChecker_EC3_Simple_Elastic.getCPtr(arg0));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A UtilCheckerEC3_Simple_Plastic instance is not this type; as a UtilChecker_EC3_Simple_Elastic
  /// subclass it binds to the first overload instead.
  /// </summary>
  public virtual void visit(SWIGTYPE_p_CroSecDesign__UtilChecker_EC3_Simple_Plastic arg0) {
    quadariaPINVOKE.UtilCheckerVisitor_visit__SWIG_1(swigCPtr, SWIGTYPE_p_CroSecDesign__UtilChecker_EC3_Simple_Plastic.getCPtr(arg0));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void visit(UtilChecker_EC3_Elastic arg0) {
    quadariaPINVOKE.UtilCheckerVisitor_visit__SWIG_2(swigCPtr, UtilChecker_EC3_Elastic.getCPtr(arg0));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void visit(UtilChecker_EC3_Plastic arg0) {
    quadariaPINVOKE.UtilCheckerVisitor_visit__SWIG_3(swigCPtr, UtilChecker_EC3_Plastic.getCPtr(arg0));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

}

}

/*
 * Wraps a native visitor that has one visit overload per state implementation type. Two overloads
 * take opaque pointer wrappers for the simplified beam types, and four take the managed wrappers
 * defined alongside this class. Each overload forwards to its own native entry point and rethrows
 * any recorded native exception. Only the internal constructor is shown, so instances come from
 * pointers created elsewhere.
 */
using System;
using System.Runtime.InteropServices;

namespace priletix {
public class CroSecStateVisitor : IDisposable {
  /// <summary>
  /// This handle is what every accept method passes as its visitor argument.
  /// </summary>
  private HandleRef swigCPtr;
  public bool swigCMemOwn;

  internal CroSecStateVisitor(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CroSecStateVisitor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CroSecStateVisitor() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Only an owned visitor is deleted; otherwise the handle is just zeroed.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_CroSecStateVisitor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public virtual void visit(SWIGTYPE_p_CroSecDesign__CroSecStateImp_LinearElastic_Beam_EC3_Simplified arg0) {
    // The argument is an opaque pointer wrapper, so only its handle is available here.
    quadariaPINVOKE.CroSecStateVisitor_visit__SWIG_0(swigCPtr, SWIGTYPE_p_CroSecDesign__CroSecStateImp_LinearElastic_Beam_EC3_Simplified.getCPtr(arg0));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void visit(SWIGTYPE_p_CroSecDesign__CroSecStateImp_Plastic_Beam_EC3_Simplified arg0) {
    quadariaPINVOKE.CroSecStateVisitor_visit__SWIG_1(swigCPtr, SWIGTYPE_p_CroSecDesign__CroSecStateImp_Plastic_Beam_EC3_Simplified.getCPtr(arg0));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void visit(CroSecStateImp_LinearElastic_Beam_EC3 arg0) {
    // getCPtr of the argument's own class is used, so native code receives the pointer as that
    // exact type; a null argument becomes a zero pointer.
    quadariaPINVOKE.CroSecStateVisitor_visit__SWIG_2(swigCPtr, CroSecStateImp_LinearElastic_Beam_EC3.getCPtr(arg0));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void visit(CroSecStateImp_Plastic_Beam_EC3 arg0) {
    // C# picks this overload for an argument whose static type is CroSecStateImp_Plastic_Beam_EC3,
    // even though that class derives from the linear elastic beam class.
    quadariaPINVOKE.CroSecStateVisitor_visit__SWIG_3(swigCPtr, CroSecStateImp_Plastic_Beam_EC3.getCPtr(arg0));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void visit(CroSecStateImp_LinearElastic_Shell arg0) {
    quadariaPINVOKE.CroSecStateVisitor_visit__SWIG_4(swigCPtr, CroSecStateImp_LinearElastic_Shell.getCPtr(arg0));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void visit(CroSecStateImp_Plastic_Shell arg0) {
    // If the static type is only CroSecStateImp_LinearElastic_Shell, the previous overload is
    // chosen instead.
    quadariaPINVOKE.CroSecStateVisitor_visit__SWIG_5(swigCPtr, CroSecStateImp_Plastic_Shell.getCPtr(arg0));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

}

}

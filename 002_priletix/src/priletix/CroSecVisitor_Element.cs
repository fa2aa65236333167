/*
 * Matches CroSecVisitor, but each visit also passes an Element along with the cross-section, so
 * the native side gets both pointers. The four overloads cover truss, symmetric beam, spring and
 * surface sections, and each checks for a recorded native error and rethrows it. Instances come
 * only from the internal constructor. Dispose deletes the native visitor only when this wrapper
 * owns it.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class CroSecVisitor_Element : IDisposable {
  private HandleRef swigCPtr;
  public bool swigCMemOwn;

  internal CroSecVisitor_Element(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CroSecVisitor_Element obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CroSecVisitor_Element() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locking on this wrapper serialises an explicit Dispose and the finalizer. Clearing the flag
    // first means at most one delete runs.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_CroSecVisitor_Element(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Both arguments go through getCPtr, so a null section or null element each become a zero
  /// handle.
  /// </summary>
  public virtual void visit(Truss3DCroSec arg0, Element arg1) {
    quadariaPINVOKE.CroSecVisitor_Element_visit__SWIG_0(swigCPtr, Truss3DCroSec.getCPtr(arg0), Element.getCPtr(arg1));
    // Rethrows an error recorded during the native call before control returns to the caller.
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void visit(Beam3DCroSecYZSymm arg0, Element arg1) {
    quadariaPINVOKE.CroSecVisitor_Element_visit__SWIG_1(swigCPtr, Beam3DCroSecYZSymm.getCPtr(arg0), Element.getCPtr(arg1));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void visit(Spring3DCroSec arg0, Element arg1) {
    quadariaPINVOKE.CroSecVisitor_Element_visit__SWIG_2(swigCPtr, Spring3DCroSec.getCPtr(arg0), Element.getCPtr(arg1));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void visit(Surface3DCroSec arg0, Element arg1) {
    quadariaPINVOKE.CroSecVisitor_Element_visit__SWIG_3(swigCPtr, Surface3DCroSec.getCPtr(arg0), Element.getCPtr(arg1));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

}

}

/*
 * Base wrapper for a native visitor over four cross-section types: truss, symmetric beam, spring
 * and surface. Each virtual visit overload forwards the section pointer to its own native entry
 * and rethrows any error recorded there. There is no public constructor, so instances come only
 * from the internal one with an existing pointer. Dispose deletes the native visitor only when
 * owned, then zeroes the handle.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class CroSecVisitor : IDisposable {
  private HandleRef swigCPtr;
  public bool swigCMemOwn;

  internal CroSecVisitor(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CroSecVisitor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CroSecVisitor() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock and the early flag reset stop the finalizer and an explicit Dispose from deleting
    // twice.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_CroSecVisitor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The overload is chosen by the section's declared C# type. A null section reaches native code
  /// as a zero handle.
  /// </summary>
  public virtual void visit(Truss3DCroSec arg0) {
    quadariaPINVOKE.CroSecVisitor_visit__SWIG_0(swigCPtr, Truss3DCroSec.getCPtr(arg0));
    // Rethrows an exception recorded during the native visit, so the caller sees it right after
    // the call.
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void visit(Beam3DCroSecYZSymm arg0) {
    quadariaPINVOKE.CroSecVisitor_visit__SWIG_1(swigCPtr, Beam3DCroSecYZSymm.getCPtr(arg0));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void visit(Spring3DCroSec arg0) {
    quadariaPINVOKE.CroSecVisitor_visit__SWIG_2(swigCPtr, Spring3DCroSec.getCPtr(arg0));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void visit(Surface3DCroSec arg0) {
    quadariaPINVOKE.CroSecVisitor_visit__SWIG_3(swigCPtr, Surface3DCroSec.getCPtr(arg0));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

}

}

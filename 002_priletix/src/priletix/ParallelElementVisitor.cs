/*
 * Lets managed code run a native parallel element visitor over a model, a list of elements, or a
 * single element of one of four kinds. Each visit overload forwards the wrapped pointer and the
 * argument's native pointer to its own native function, then rethrows any error the native side
 * recorded. The only constructor is internal and takes an existing native pointer, so callers
 * outside this assembly cannot construct instances directly.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class ParallelElementVisitor : ElementVisitor {
  /// <summary>
  /// Native visitor address, distinct from the upcast pointer stored by ElementVisitor.
  /// </summary>
  private HandleRef swigCPtr;

  internal ParallelElementVisitor(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.ParallelElementVisitor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ParallelElementVisitor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes the native visitor only when this wrapper owns it, clearing the flag first so a second
  /// Dispose does not delete it again.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_ParallelElementVisitor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Model.getCPtr maps a null model to a zero pointer, which is passed to the native visit
  /// unchanged.
  /// </summary>
  public override void visit(Model model) {
    quadariaPINVOKE.ParallelElementVisitor_visit__SWIG_0(swigCPtr, Model.getCPtr(model));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void visit(VectElem elems) {
    quadariaPINVOKE.ParallelElementVisitor_visit__SWIG_1(swigCPtr, VectElem.getCPtr(elems));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The element overloads differ only in the native function they call, chosen at compile time by
  /// the argument's static type.
  /// </summary>
  public override void visit(Beam3D elem) {
    quadariaPINVOKE.ParallelElementVisitor_visit__SWIG_2(swigCPtr, Beam3D.getCPtr(elem));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void visit(Truss3D elem) {
    quadariaPINVOKE.ParallelElementVisitor_visit__SWIG_3(swigCPtr, Truss3D.getCPtr(elem));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void visit(Spring3D elem) {
    quadariaPINVOKE.ParallelElementVisitor_visit__SWIG_4(swigCPtr, Spring3D.getCPtr(elem));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void visit(TriShell3D elem) {
    quadariaPINVOKE.ParallelElementVisitor_visit__SWIG_5(swigCPtr, TriShell3D.getCPtr(elem));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

}

}

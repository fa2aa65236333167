/*
 * Lets managed code drive a native visitor that, by its name, partitions elements for parallel
 * processing, over a model, an element list, or a single Beam3D, Truss3D, Spring3D or TriShell3D.
 * Each visit call passes both native pointers to a matching native function and then rethrows any
 * error recorded there. Instances can only be created inside this assembly from an existing native
 * pointer, and the ownership flag decides whether Dispose deletes the native object.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class ParallelPartionElementVisitor : ElementVisitor {
  private HandleRef swigCPtr;

  /// <summary>
  /// ElementVisitor stores the upcast pointer, while this class keeps the original address for its
  /// own visit calls.
  /// </summary>
  internal ParallelPartionElementVisitor(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.ParallelPartionElementVisitor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ParallelPartionElementVisitor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The handle is zeroed after the first Dispose, so later calls skip the native delete but still
  /// dispose the base.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_ParallelPartionElementVisitor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// A null model is sent as a zero pointer, and a native error is rethrown after the call.
  /// </summary>
  public override void visit(Model model) {
    quadariaPINVOKE.ParallelPartionElementVisitor_visit__SWIG_0(swigCPtr, Model.getCPtr(model));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Visits the whole element list in one native call instead of one call per element.
  /// </summary>
  public override void visit(VectElem elems) {
    quadariaPINVOKE.ParallelPartionElementVisitor_visit__SWIG_1(swigCPtr, VectElem.getCPtr(elems));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overload selection happens on the argument's static type, so an element held as a base type
  /// does not reach these overloads.
  /// </summary>
  public override void visit(Beam3D elem) {
    quadariaPINVOKE.ParallelPartionElementVisitor_visit__SWIG_2(swigCPtr, Beam3D.getCPtr(elem));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void visit(Truss3D elem) {
    quadariaPINVOKE.ParallelPartionElementVisitor_visit__SWIG_3(swigCPtr, Truss3D.getCPtr(elem));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void visit(Spring3D elem) {
    quadariaPINVOKE.ParallelPartionElementVisitor_visit__SWIG_4(swigCPtr, Spring3D.getCPtr(elem));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void visit(TriShell3D elem) {
    quadariaPINVOKE.ParallelPartionElementVisitor_visit__SWIG_5(swigCPtr, TriShell3D.getCPtr(elem));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

}

}

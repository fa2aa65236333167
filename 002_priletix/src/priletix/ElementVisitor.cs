/*
 * Wraps a native visitor that walks elements. Each visit overload forwards to its own native entry
 * point, and C# overload resolution picks it from the argument's compile-time type. The overloads
 * accept a whole Model, an element vector, or one of four element kinds. Every visit rethrows any
 * pending native exception, and disposal follows the same owned-handle pattern as the other
 * wrappers.
 */
using System;
using System.Runtime.InteropServices;

namespace priletix {
  public class ElementVisitor : IDisposable {
    private HandleRef swigCPtr;
    /// <summary>
    /// Public ownership flag; Dispose deletes the native visitor only while it is true.
    /// </summary>
    public bool swigCMemOwn;

    internal ElementVisitor(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(ElementVisitor obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The finalizer ensures an owned native visitor is deleted even without an explicit Dispose.
    /// </summary>
    ~ElementVisitor() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            quadariaPINVOKE.delete_ElementVisitor(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    /// <summary>
    /// A Model argument goes to its own native entry point rather than being broken into elements
    /// here.
    /// </summary>
    public virtual void visit(Model model) {
      quadariaPINVOKE.ElementVisitor_visit__SWIG_0(swigCPtr, Model.getCPtr(model));
      if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    }

    public virtual void visit(VectElem elems) {
      quadariaPINVOKE.ElementVisitor_visit__SWIG_1(swigCPtr, VectElem.getCPtr(elems));
      if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Beam3D, Truss3D, Spring3D and TriShell3D each call a separate native entry point. A
    /// reference typed as a base class will not bind to these overloads.
    /// </summary>
    public virtual void visit(Beam3D elem) {
      quadariaPINVOKE.ElementVisitor_visit__SWIG_2(swigCPtr, Beam3D.getCPtr(elem));
      if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    }

    public virtual void visit(Truss3D elem) {
      quadariaPINVOKE.ElementVisitor_visit__SWIG_3(swigCPtr, Truss3D.getCPtr(elem));
      if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    }

    public virtual void visit(Spring3D elem) {
      quadariaPINVOKE.ElementVisitor_visit__SWIG_4(swigCPtr, Spring3D.getCPtr(elem));
      if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    }

    public virtual void visit(TriShell3D elem) {
      quadariaPINVOKE.ElementVisitor_visit__SWIG_5(swigCPtr, TriShell3D.getCPtr(elem));
      if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    }
  }
}

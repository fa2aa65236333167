/*
 * Wraps a native IntersectionAnalysis that has no C# base class, so it carries its own ownership
 * flag, finalizer and IDisposable cleanup. Instances come from a default constructor, one taking
 * an ElementStraightLine, or a copy, and are then used through the intersect overloads. The
 * pairwise overloads take a Model and two Elements and return a Node or null. The model-wide
 * overloads take a Model and an optional start index and return nothing. Dropping trailing
 * arguments selects a different numbered native entry instead of passing a C# default.
 */
using System;
using System.Runtime.InteropServices;

namespace priletix {

public class IntersectionAnalysis : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// This field is public and mutable. Dispose deletes the native object only while it is true, and
  /// sets it to false before deleting.
  /// </summary>
  public bool swigCMemOwn;

  internal IntersectionAnalysis(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IntersectionAnalysis obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Dispose(bool) never reads its disposing flag, so the finalizer path and an explicit Dispose
  /// release the native object the same way.
  /// </summary>
  ~IntersectionAnalysis() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // After an explicit Dispose, finalization is suppressed so the finalizer does not run the same
    // path again. A repeat would find a zero handle anyway.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locking on the instance keeps two concurrent Dispose calls from both passing the ownership
    // check. Resetting swigCPtr to zero makes any later call a no-op.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_IntersectionAnalysis(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public IntersectionAnalysis() : this(quadariaPINVOKE.new_IntersectionAnalysis__SWIG_0(), true) {
  }

  public IntersectionAnalysis(ElementStraightLine elem) : this(quadariaPINVOKE.new_IntersectionAnalysis__SWIG_1(ElementStraightLine.getCPtr(elem)), true) {
  }

  public IntersectionAnalysis(IntersectionAnalysis arg) : this(quadariaPINVOKE.new_IntersectionAnalysis__SWIG_2(IntersectionAnalysis.getCPtr(arg)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public IntersectionAnalysis assign(IntersectionAnalysis arg) {
    // The returned wrapper is created with ownership false, so its Dispose never calls
    // delete_IntersectionAnalysis.
    IntersectionAnalysis ret = new IntersectionAnalysis(quadariaPINVOKE.IntersectionAnalysis_assign(swigCPtr, IntersectionAnalysis.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// These methods are virtual so subclasses can override them. mapDict is passed through as an
  /// opaque native map pointer, a zero result yields null, and the clone wrapper is non-owning.
  /// </summary>
  public virtual IntersectionAnalysis clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.IntersectionAnalysis_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    IntersectionAnalysis ret = (cPtr == IntPtr.Zero) ? null : new IntersectionAnalysis(cPtr, false);
    return ret;
  }

  public virtual IntersectionAnalysis clone() {
    IntPtr cPtr = quadariaPINVOKE.IntersectionAnalysis_clone__SWIG_1(swigCPtr);
    IntersectionAnalysis ret = (cPtr == IntPtr.Zero) ? null : new IntersectionAnalysis(cPtr, false);
    return ret;
  }

  public virtual void copy(IntersectionAnalysis orig) {
    quadariaPINVOKE.IntersectionAnalysis_copy(swigCPtr, IntersectionAnalysis.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// In the pairwise form, Node is null when the native call returns a zero pointer, and any
  /// returned Node is wrapped with ownership false. Unlike copy and the copy constructor, no
  /// pending-exception check follows.
  /// </summary>
  public Node intersect(Model model, Element e0, Element e1, double lim_dist, double split_tolerance, ElementStraightLine curr_proto_elem) {
    IntPtr cPtr = quadariaPINVOKE.IntersectionAnalysis_intersect__SWIG_0(swigCPtr, Model.getCPtr(model), Element.getCPtr(e0), Element.getCPtr(e1), lim_dist, split_tolerance, ElementStraightLine.getCPtr(curr_proto_elem));
    Node ret = (cPtr == IntPtr.Zero) ? null : new Node(cPtr, false);
    return ret;
  }

  public Node intersect(Model model, Element e0, Element e1, double lim_dist, double split_tolerance) {
    IntPtr cPtr = quadariaPINVOKE.IntersectionAnalysis_intersect__SWIG_1(swigCPtr, Model.getCPtr(model), Element.getCPtr(e0), Element.getCPtr(e1), lim_dist, split_tolerance);
    Node ret = (cPtr == IntPtr.Zero) ? null : new Node(cPtr, false);
    return ret;
  }

  public Node intersect(Model model, Element e0, Element e1, double lim_dist) {
    IntPtr cPtr = quadariaPINVOKE.IntersectionAnalysis_intersect__SWIG_2(swigCPtr, Model.getCPtr(model), Element.getCPtr(e0), Element.getCPtr(e1), lim_dist);
    Node ret = (cPtr == IntPtr.Zero) ? null : new Node(cPtr, false);
    return ret;
  }

  public Node intersect(Model model, Element e0, Element e1) {
    IntPtr cPtr = quadariaPINVOKE.IntersectionAnalysis_intersect__SWIG_3(swigCPtr, Model.getCPtr(model), Element.getCPtr(e0), Element.getCPtr(e1));
    Node ret = (cPtr == IntPtr.Zero) ? null : new Node(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The model-wide form returns nothing to C#. Each shorter overload below drops the last argument
  /// and calls the next numbered entry, down to the form taking only the Model.
  /// </summary>
  public void intersect(Model model, int start_ind, double lim_dist, double lim_length, int n_intersects, double max_length) {
    quadariaPINVOKE.IntersectionAnalysis_intersect__SWIG_4(swigCPtr, Model.getCPtr(model), start_ind, lim_dist, lim_length, n_intersects, max_length);
  }

  public void intersect(Model model, int start_ind, double lim_dist, double lim_length, int n_intersects) {
    quadariaPINVOKE.IntersectionAnalysis_intersect__SWIG_5(swigCPtr, Model.getCPtr(model), start_ind, lim_dist, lim_length, n_intersects);
  }

  public void intersect(Model model, int start_ind, double lim_dist, double lim_length) {
    quadariaPINVOKE.IntersectionAnalysis_intersect__SWIG_6(swigCPtr, Model.getCPtr(model), start_ind, lim_dist, lim_length);
  }

  public void intersect(Model model, int start_ind, double lim_dist) {
    quadariaPINVOKE.IntersectionAnalysis_intersect__SWIG_7(swigCPtr, Model.getCPtr(model), start_ind, lim_dist);
  }

  public void intersect(Model model, int start_ind) {
    quadariaPINVOKE.IntersectionAnalysis_intersect__SWIG_8(swigCPtr, Model.getCPtr(model), start_ind);
  }

  public void intersect(Model model) {
    quadariaPINVOKE.IntersectionAnalysis_intersect__SWIG_9(swigCPtr, Model.getCPtr(model));
  }

}

}

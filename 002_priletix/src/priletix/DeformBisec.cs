/*
 * Managed handle around a native DeformBisec object, which sits on top of DeformNonLin. Each
 * constructor passes a pointer converted to the base type up the chain and keeps its own typed
 * pointer for the calls made in this class. Settings passed at construction can be read back, and
 * some can be changed afterwards, through getter/setter overload pairs. analyze runs the native
 * computation and returns its integer result. loadFactors and solutionInfo wrap native vectors
 * without taking ownership of them. Dispose deletes the native object only when this wrapper owns
 * it.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class DeformBisec : DeformNonLin {
  /// <summary>
  /// Typed pointer to the native object, separate from the upcast pointer the base classes hold;
  /// Dispose resets it to zero, so calls made afterwards pass a null handle to native code.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object; the base constructor receives
  /// the pointer already converted to its own type.
  /// </summary>
  internal DeformBisec(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.DeformBisec_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DeformBisec obj) {
    // A null wrapper maps to a zero handle, so native code gets a null pointer instead of this
    // call throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // Locking on the instance stops two concurrent Dispose calls from both reaching the delete
    // below.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before deleting, so DeformNonLin.Dispose, called below, sees no
          // ownership and only zeroes its own handle; the native object is deleted once, at this
          // level.
          swigCMemOwn = false;
          quadariaPINVOKE.delete_DeformBisec(swigCPtr);
        }
        // With the handle zeroed, a repeated Dispose skips straight to the base call.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Full overload; each shorter overload below drops trailing parameters in this same order and
  /// calls its own native constructor entry; the new wrapper owns the native object.
  /// </summary>
  public DeformBisec(Model model, int n_load_steps, double equi_tol, int max_equi_iter, int max_load_inc, double limit_tol, int max_limit_iter, bool with_ThII, bool with_shallow_arch_displacement_terms) : this(quadariaPINVOKE.new_DeformBisec__SWIG_1(Model.getCPtr(model), n_load_steps, equi_tol, max_equi_iter, max_load_inc, limit_tol, max_limit_iter, with_ThII, with_shallow_arch_displacement_terms), true) {
    // A native failure is recorded as pending during the call and rethrown here, after the wrapper
    // has already been built.
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public DeformBisec(Model model, int n_load_steps, double equi_tol, int max_equi_iter, int max_load_inc, double limit_tol, int max_limit_iter, bool with_ThII) : this(quadariaPINVOKE.new_DeformBisec__SWIG_2(Model.getCPtr(model), n_load_steps, equi_tol, max_equi_iter, max_load_inc, limit_tol, max_limit_iter, with_ThII), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public DeformBisec(Model model, int n_load_steps, double equi_tol, int max_equi_iter, int max_load_inc, double limit_tol, int max_limit_iter) : this(quadariaPINVOKE.new_DeformBisec__SWIG_3(Model.getCPtr(model), n_load_steps, equi_tol, max_equi_iter, max_load_inc, limit_tol, max_limit_iter), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public DeformBisec(Model model, int n_load_steps, double equi_tol, int max_equi_iter, int max_load_inc, double limit_tol) : this(quadariaPINVOKE.new_DeformBisec__SWIG_4(Model.getCPtr(model), n_load_steps, equi_tol, max_equi_iter, max_load_inc, limit_tol), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public DeformBisec(Model model, int n_load_steps, double equi_tol, int max_equi_iter, int max_load_inc) : this(quadariaPINVOKE.new_DeformBisec__SWIG_5(Model.getCPtr(model), n_load_steps, equi_tol, max_equi_iter, max_load_inc), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public DeformBisec(Model model, int n_load_steps, double equi_tol, int max_equi_iter) : this(quadariaPINVOKE.new_DeformBisec__SWIG_6(Model.getCPtr(model), n_load_steps, equi_tol, max_equi_iter), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public DeformBisec(Model model, int n_load_steps, double equi_tol) : this(quadariaPINVOKE.new_DeformBisec__SWIG_7(Model.getCPtr(model), n_load_steps, equi_tol), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public DeformBisec(Model model, int n_load_steps) : this(quadariaPINVOKE.new_DeformBisec__SWIG_8(Model.getCPtr(model), n_load_steps), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public DeformBisec(Model model) : this(quadariaPINVOKE.new_DeformBisec__SWIG_9(Model.getCPtr(model)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copy constructor producing a new owned native object; a null arg sends a null pointer to
  /// native code.
  /// </summary>
  public DeformBisec(DeformBisec arg) : this(quadariaPINVOKE.new_DeformBisec__SWIG_10(DeformBisec.getCPtr(arg)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public DeformBisec assign(DeformBisec arg) {
    // The returned wrapper does not own the native object, so disposing it leaves that object in
    // place.
    DeformBisec ret = new DeformBisec(quadariaPINVOKE.DeformBisec_assign(swigCPtr, DeformBisec.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Deform clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    // mapDict goes to native code as an opaque handle; nothing on the managed side reads it.
    IntPtr cPtr = quadariaPINVOKE.DeformBisec_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    // A zero pointer becomes null; any clone is wrapped without ownership, so its Dispose does not
    // delete it.
    DeformBisec ret = (cPtr == IntPtr.Zero) ? null : new DeformBisec(cPtr, false);
    return ret;
  }

  public override Deform clone() {
    IntPtr cPtr = quadariaPINVOKE.DeformBisec_clone__SWIG_1(swigCPtr);
    DeformBisec ret = (cPtr == IntPtr.Zero) ? null : new DeformBisec(cPtr, false);
    return ret;
  }

  public override void copy(Deform orig) {
    // Deform.getCPtr yields the base-typed pointer, so any Deform wrapper is accepted here and
    // native code handles the type.
    quadariaPINVOKE.DeformBisec_copy(swigCPtr, Deform.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public int nLoadSteps() {
    int ret = quadariaPINVOKE.DeformBisec_nLoadSteps__SWIG_0(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Setter overload sharing the getter's name; the value goes to native code with no managed range
  /// check.
  /// </summary>
  public void nLoadSteps(int val) {
    quadariaPINVOKE.DeformBisec_nLoadSteps__SWIG_1(swigCPtr, val);
  }

  public double loadFactorTolerance() {
    double ret = quadariaPINVOKE.DeformBisec_loadFactorTolerance__SWIG_0(swigCPtr);
    return ret;
  }

  public void loadFactorTolerance(double val) {
    quadariaPINVOKE.DeformBisec_loadFactorTolerance__SWIG_1(swigCPtr, val);
  }

  public int maxLimitIter() {
    int ret = quadariaPINVOKE.DeformBisec_maxLimitIter__SWIG_0(swigCPtr);
    return ret;
  }

  public void maxLimitIter(int val) {
    quadariaPINVOKE.DeformBisec_maxLimitIter__SWIG_1(swigCPtr, val);
  }

  public VectReal loadFactors() {
    // The VectReal wrapper is created without ownership, so disposing it does not free the native
    // vector.
    VectReal ret = new VectReal(quadariaPINVOKE.DeformBisec_loadFactors(swigCPtr), false);
    return ret;
  }

  public VectSolutionInfo solutionInfo() {
    VectSolutionInfo ret = new VectSolutionInfo(quadariaPINVOKE.DeformBisec_solutionInfo(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// Overrides the base analyze so that the DeformBisec native entry is called; the integer result
  /// is returned unchanged.
  /// </summary>
  public override int analyze() {
    int ret = quadariaPINVOKE.DeformBisec_analyze(swigCPtr);
    return ret;
  }

}

}

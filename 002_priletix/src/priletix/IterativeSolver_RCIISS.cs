/*
 * Wraps a native IterativeSolver_RCIISS as a LinearSystemSolver, built with an optional iteration
 * cap and relative tolerance. It offers init with a MatSymCSR and an initialized query. Some solve
 * overloads take the matrix, others take only right-hand-side data, and one takes raw double
 * pointers. nNegEigenvalues and nKinematicModes return integers from the native solver. Most solve
 * overloads and init rethrow native errors through SWIGPendingException.
 */
using System;
using System.Runtime.InteropServices;

namespace priletix {

public class IterativeSolver_RCIISS : LinearSystemSolver {
  private HandleRef swigCPtr;

  internal IterativeSolver_RCIISS(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.IterativeSolver_RCIISS_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IterativeSolver_RCIISS obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The native solver is deleted only while swigCMemOwn is set, the handle is zeroed, and then the
  /// base cleanup runs.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_IterativeSolver_RCIISS(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The shorter constructors drop rel_tol, then max_iter, each calling a separate native entry
  /// instead of supplying C# defaults.
  /// </summary>
  public IterativeSolver_RCIISS(int max_iter, double rel_tol) : this(quadariaPINVOKE.new_IterativeSolver_RCIISS__SWIG_0(max_iter, rel_tol), true) {
  }

  public IterativeSolver_RCIISS(int max_iter) : this(quadariaPINVOKE.new_IterativeSolver_RCIISS__SWIG_1(max_iter), true) {
  }

  public IterativeSolver_RCIISS() : this(quadariaPINVOKE.new_IterativeSolver_RCIISS__SWIG_2(), true) {
  }

  /// <summary>
  /// The declared return type is LinearSystemSolver. A zero pointer gives null, and the clone
  /// wrapper has ownership false.
  /// </summary>
  public override LinearSystemSolver clone() {
    IntPtr cPtr = quadariaPINVOKE.IterativeSolver_RCIISS_clone(swigCPtr);
    IterativeSolver_RCIISS ret = (cPtr == IntPtr.Zero) ? null : new IterativeSolver_RCIISS(cPtr, false);
    return ret;
  }

  public override void init(SWIGTYPE_p_MatSparse__MatSymCSR a) {
    quadariaPINVOKE.IterativeSolver_RCIISS_init(swigCPtr, SWIGTYPE_p_MatSparse__MatSymCSR.getCPtr(a));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override bool initialized() {
    bool ret = quadariaPINVOKE.IterativeSolver_RCIISS_initialized(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The matrix form passes a, b and x. The forms without a take only right-hand-side data, and the
  /// shown code does not check initialized before calling them.
  /// </summary>
  public override void solve(SWIGTYPE_p_MatSparse__MatSymCSR a, SWIGTYPE_p_MatReal b, SWIGTYPE_p_MatReal x) {
    quadariaPINVOKE.IterativeSolver_RCIISS_solve__SWIG_0(swigCPtr, SWIGTYPE_p_MatSparse__MatSymCSR.getCPtr(a), SWIGTYPE_p_MatReal.getCPtr(b), SWIGTYPE_p_MatReal.getCPtr(x));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void solve(SWIGTYPE_p_MatReal b, SWIGTYPE_p_MatReal x) {
    quadariaPINVOKE.IterativeSolver_RCIISS_solve__SWIG_1(swigCPtr, SWIGTYPE_p_MatReal.getCPtr(b), SWIGTYPE_p_MatReal.getCPtr(x));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void solve(SWIGTYPE_p_MatReal b) {
    quadariaPINVOKE.IterativeSolver_RCIISS_solve__SWIG_2(swigCPtr, SWIGTYPE_p_MatReal.getCPtr(b));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void solve(SWIGTYPE_p_VecReal b) {
    quadariaPINVOKE.IterativeSolver_RCIISS_solve__SWIG_3(swigCPtr, SWIGTYPE_p_VecReal.getCPtr(b));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The raw form passes nrhs and two opaque double pointers straight through. Unlike the other
  /// solve overloads, no pending-exception check follows.
  /// </summary>
  public override void solve(int nrhs, SWIGTYPE_p_double b, SWIGTYPE_p_double x) {
    quadariaPINVOKE.IterativeSolver_RCIISS_solve__SWIG_4(swigCPtr, nrhs, SWIGTYPE_p_double.getCPtr(b), SWIGTYPE_p_double.getCPtr(x));
  }

  public override int nNegEigenvalues() {
    int ret = quadariaPINVOKE.IterativeSolver_RCIISS_nNegEigenvalues(swigCPtr);
    return ret;
  }

  public override int nKinematicModes() {
    int ret = quadariaPINVOKE.IterativeSolver_RCIISS_nKinematicModes(swigCPtr);
    return ret;
  }

}

}

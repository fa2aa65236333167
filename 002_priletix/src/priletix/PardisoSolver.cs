/*
 * Wraps a native sparse linear solver behind the LinearSystemSolver interface. Each method passes
 * the stored native handle to a matching quadariaPINVOKE entry point. After calls that can fail in
 * native code, it checks for a queued error and rethrows it. A caller first runs init with a
 * symmetric CSR matrix, then picks a solve overload. The eigenvalue, mode and determinant queries
 * read values held by the native object. The ownership flag makes Dispose delete that object at
 * most once.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class PardisoSolver : LinearSystemSolver {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class gets the pointer converted to its own native type. This class keeps the
  /// original pointer for its own calls.
  /// </summary>
  internal PardisoSolver(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.PardisoSolver_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PardisoSolver obj) {
    // A null wrapper becomes a zero handle, so native code receives a null pointer instead of
    // managed code throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete, so a repeated Dispose, and the base.Dispose
          // call below, both find it false and skip the delete.
          swigCMemOwn = false;
          quadariaPINVOKE.delete_PardisoSolver(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public PardisoSolver() : this(quadariaPINVOKE.new_PardisoSolver(), true) {
  }

  public override LinearSystemSolver clone() {
    IntPtr cPtr = quadariaPINVOKE.PardisoSolver_clone(swigCPtr);
    // The clone wrapper is built with ownership false, so disposing it does not delete the native
    // clone. A zero pointer yields null.
    PardisoSolver ret = (cPtr == IntPtr.Zero) ? null : new PardisoSolver(cPtr, false);
    return ret;
  }

  public override void init(SWIGTYPE_p_MatSparse__MatSymCSR a) {
    quadariaPINVOKE.PardisoSolver_init(swigCPtr, SWIGTYPE_p_MatSparse__MatSymCSR.getCPtr(a));
    // Errors raised in native code are held as pending and are only turned into a managed
    // exception here, after the call returns.
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override bool initialized() {
    bool ret = quadariaPINVOKE.PardisoSolver_initialized(swigCPtr);
    return ret;
  }

  public override void solve(SWIGTYPE_p_MatSparse__MatSymCSR a, SWIGTYPE_p_MatReal b, SWIGTYPE_p_MatReal x) {
    // This overload passes the matrix, right-hand side and result matrix together. The overloads
    // below take only right-hand data, or a raw count and pointers.
    quadariaPINVOKE.PardisoSolver_solve__SWIG_0(swigCPtr, SWIGTYPE_p_MatSparse__MatSymCSR.getCPtr(a), SWIGTYPE_p_MatReal.getCPtr(b), SWIGTYPE_p_MatReal.getCPtr(x));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void solve(SWIGTYPE_p_MatReal b) {
    quadariaPINVOKE.PardisoSolver_solve__SWIG_1(swigCPtr, SWIGTYPE_p_MatReal.getCPtr(b));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void solve(SWIGTYPE_p_VecReal b) {
    quadariaPINVOKE.PardisoSolver_solve__SWIG_2(swigCPtr, SWIGTYPE_p_VecReal.getCPtr(b));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void solve(SWIGTYPE_p_MatReal b, SWIGTYPE_p_MatReal x) {
    quadariaPINVOKE.PardisoSolver_solve__SWIG_3(swigCPtr, SWIGTYPE_p_MatReal.getCPtr(b), SWIGTYPE_p_MatReal.getCPtr(x));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void solve(int nrhs, SWIGTYPE_p_double b, SWIGTYPE_p_double x) {
    quadariaPINVOKE.PardisoSolver_solve__SWIG_4(swigCPtr, nrhs, SWIGTYPE_p_double.getCPtr(b), SWIGTYPE_p_double.getCPtr(x));
  }

  public override int nNegEigenvalues() {
    int ret = quadariaPINVOKE.PardisoSolver_nNegEigenvalues(swigCPtr);
    return ret;
  }

  public override int nKinematicModes() {
    int ret = quadariaPINVOKE.PardisoSolver_nKinematicModes(swigCPtr);
    return ret;
  }

  public override double logDeterminantNumber() {
    double ret = quadariaPINVOKE.PardisoSolver_logDeterminantNumber(swigCPtr);
    return ret;
  }

  public override void setMatrixType(LinearSystemSolver.MatrixType mat_type) {
    // The enum crosses to native code as its underlying integer value.
    quadariaPINVOKE.PardisoSolver_setMatrixType(swigCPtr, (int)mat_type);
  }

}

}

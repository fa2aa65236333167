/*
 * Wraps a native sparse linear-system solver. init takes a MatSymCSR matrix, the solve overloads
 * take right-hand sides as MatReal, VecReal or raw double pointers, and the accessors return
 * counts and a double from the native object. Every method is virtual and forwards to
 * quadariaPINVOKE with the stored handle. setMatrixType sends its MatrixType value as an int.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class LinearSystemSolver : IDisposable {
  private HandleRef swigCPtr;
  public bool swigCMemOwn;

  internal LinearSystemSolver(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(LinearSystemSolver obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LinearSystemSolver() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_LinearSystemSolver(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public virtual LinearSystemSolver clone() {
    IntPtr cPtr = quadariaPINVOKE.LinearSystemSolver_clone(swigCPtr);
    // clone wraps the new native pointer with ownership false, so disposing the returned object
    // does not delete the copy; a zero pointer gives null.
    LinearSystemSolver ret = (cPtr == IntPtr.Zero) ? null : new LinearSystemSolver(cPtr, false);
    return ret;
  }

  public virtual void init(SWIGTYPE_p_MatSparse__MatSymCSR a) {
    quadariaPINVOKE.LinearSystemSolver_init(swigCPtr, SWIGTYPE_p_MatSparse__MatSymCSR.getCPtr(a));
    // The matrix wrapper's handle is passed as it is, or a zero handle when the matrix is null.
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool initialized() {
    bool ret = quadariaPINVOKE.LinearSystemSolver_initialized(swigCPtr);
    return ret;
  }

  public virtual void solve(SWIGTYPE_p_MatSparse__MatSymCSR a, SWIGTYPE_p_MatReal b, SWIGTYPE_p_MatReal x) {
    // This three-argument overload sends the matrix with every call, while the one- and
    // two-argument overloads pass no matrix, only right-hand sides and a solution.
    quadariaPINVOKE.LinearSystemSolver_solve__SWIG_0(swigCPtr, SWIGTYPE_p_MatSparse__MatSymCSR.getCPtr(a), SWIGTYPE_p_MatReal.getCPtr(b), SWIGTYPE_p_MatReal.getCPtr(x));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void solve(SWIGTYPE_p_MatReal b) {
    quadariaPINVOKE.LinearSystemSolver_solve__SWIG_1(swigCPtr, SWIGTYPE_p_MatReal.getCPtr(b));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void solve(SWIGTYPE_p_VecReal b) {
    quadariaPINVOKE.LinearSystemSolver_solve__SWIG_2(swigCPtr, SWIGTYPE_p_VecReal.getCPtr(b));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void solve(SWIGTYPE_p_MatReal b, SWIGTYPE_p_MatReal x) {
    quadariaPINVOKE.LinearSystemSolver_solve__SWIG_3(swigCPtr, SWIGTYPE_p_MatReal.getCPtr(b), SWIGTYPE_p_MatReal.getCPtr(x));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void solve(int nrhs, SWIGTYPE_p_double b, SWIGTYPE_p_double x) {
    // Among the solve overloads, only this one skips the pending-exception check after the native
    // call.
    quadariaPINVOKE.LinearSystemSolver_solve__SWIG_4(swigCPtr, nrhs, SWIGTYPE_p_double.getCPtr(b), SWIGTYPE_p_double.getCPtr(x));
  }

  public virtual int nNegEigenvalues() {
    int ret = quadariaPINVOKE.LinearSystemSolver_nNegEigenvalues(swigCPtr);
    return ret;
  }

  public virtual int nKinematicModes() {
    int ret = quadariaPINVOKE.LinearSystemSolver_nKinematicModes(swigCPtr);
    return ret;
  }

  public virtual double logDeterminantNumber() {
    double ret = quadariaPINVOKE.LinearSystemSolver_logDeterminantNumber(swigCPtr);
    return ret;
  }

  public virtual void setMatrixType(LinearSystemSolver.MatrixType mat_type) {
    // The cast sends -2 or 2 for the two named members, or whatever other int an unchecked enum
    // value holds.
    quadariaPINVOKE.LinearSystemSolver_setMatrixType(swigCPtr, (int)mat_type);
  }

  public enum MatrixType {
    RealSymmetricIndefinite = -2,
    RealSymmetricPosDefinite = 2
  }

}

}

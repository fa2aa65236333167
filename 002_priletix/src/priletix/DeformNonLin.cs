/*
 * Managed handle around a native nonlinear deformation object derived from Deform; DeformBisec and
 * DeformThII derive from it, and DynamicRelax derives from it through DeformBisec. Each
 * constructor hands an upcast pointer to Deform and keeps its own typed pointer. Read-only
 * accessors query convergence state, equilibrium error, tolerance and iteration limits from native
 * code at each call. Dispose deletes the native object only when this wrapper still owns it, then
 * hands on to Deform.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class DeformNonLin : Deform {
  private HandleRef swigCPtr;

  /// <summary>
  /// The Deform base gets the converted pointer; swigCPtr keeps the DeformNonLin-typed one.
  /// </summary>
  internal DeformNonLin(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.DeformNonLin_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DeformNonLin obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // When a subclass Dispose has already cleared this flag, the delete here is skipped and
          // only the handle is reset.
          swigCMemOwn = false;
          quadariaPINVOKE.delete_DeformNonLin(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public DeformNonLin(Model model) : this(quadariaPINVOKE.new_DeformNonLin__SWIG_1(Model.getCPtr(model)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overloads take (model), (model, equi_tol, max_equi_iter) or this form with max_load_inc added;
  /// each calls a separate native constructor.
  /// </summary>
  public DeformNonLin(Model model, double equi_tol, int max_equi_iter, int max_load_inc) : this(quadariaPINVOKE.new_DeformNonLin__SWIG_2(Model.getCPtr(model), equi_tol, max_equi_iter, max_load_inc), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public DeformNonLin(Model model, double equi_tol, int max_equi_iter) : this(quadariaPINVOKE.new_DeformNonLin__SWIG_3(Model.getCPtr(model), equi_tol, max_equi_iter), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A null arg becomes a null native pointer; any failure surfaces through the pending-exception
  /// check.
  /// </summary>
  public DeformNonLin(DeformNonLin arg) : this(quadariaPINVOKE.new_DeformNonLin__SWIG_4(DeformNonLin.getCPtr(arg)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public DeformNonLin assign(DeformNonLin arg) {
    // The result wraps the native return value without ownership.
    DeformNonLin ret = new DeformNonLin(quadariaPINVOKE.DeformNonLin_assign(swigCPtr, DeformNonLin.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Deform clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.DeformNonLin_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    // Null when native code returns a zero pointer; otherwise the clone is wrapped without
    // ownership.
    DeformNonLin ret = (cPtr == IntPtr.Zero) ? null : new DeformNonLin(cPtr, false);
    return ret;
  }

  public override Deform clone() {
    IntPtr cPtr = quadariaPINVOKE.DeformNonLin_clone__SWIG_1(swigCPtr);
    DeformNonLin ret = (cPtr == IntPtr.Zero) ? null : new DeformNonLin(cPtr, false);
    return ret;
  }

  public override void copy(Deform orig) {
    quadariaPINVOKE.DeformNonLin_copy(swigCPtr, Deform.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This accessor and the ones below read native state on every call; nothing is cached on the
  /// managed side.
  /// </summary>
  public bool converged() {
    bool ret = quadariaPINVOKE.DeformNonLin_converged(swigCPtr);
    return ret;
  }

  public double equiError() {
    double ret = quadariaPINVOKE.DeformNonLin_equiError(swigCPtr);
    return ret;
  }

  public double equiTol() {
    double ret = quadariaPINVOKE.DeformNonLin_equiTol(swigCPtr);
    return ret;
  }

  public int maxEquiIter() {
    int ret = quadariaPINVOKE.DeformNonLin_maxEquiIter(swigCPtr);
    return ret;
  }

  public int maxLoadInc() {
    int ret = quadariaPINVOKE.DeformNonLin_maxLoadInc(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Virtual, so a subclass may override it; this version calls the DeformNonLin native entry.
  /// </summary>
  public virtual int nNegEigenvalues() {
    int ret = quadariaPINVOKE.DeformNonLin_nNegEigenvalues(swigCPtr);
    return ret;
  }

  public void returnAtIter(int iter) {
    // iter is forwarded as given, with no managed range check.
    quadariaPINVOKE.DeformNonLin_returnAtIter(swigCPtr, iter);
  }

}

}

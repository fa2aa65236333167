/*
 * Managed handle around a native DeformThII object derived from DeformNonLin. Each constructor
 * hands an upcast pointer to the base and keeps its own typed pointer. Constructors take a model,
 * then optionally lc, equi_tol, max_equi_iter and nii_lt0, dropped from the end. analyze overrides
 * the base entry so that the DeformThII native routine runs. Dispose frees the native object once,
 * at this level, when it is owned.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class DeformThII : DeformNonLin {
  /// <summary>
  /// Typed pointer used for the DeformThII-specific calls; the base classes hold their own
  /// converted copies.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn is passed down so that the shared ownership flag is set once for the whole chain.
  /// </summary>
  internal DeformThII(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.DeformThII_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DeformThII obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing the flag here stops DeformNonLin.Dispose from deleting the same object a
          // second time.
          swigCMemOwn = false;
          quadariaPINVOKE.delete_DeformThII(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Full overload; the shorter ones omit nii_lt0, then max_equi_iter, equi_tol and lc, each with
  /// its own native entry.
  /// </summary>
  public DeformThII(Model model, int lc, double equi_tol, int max_equi_iter, bool nii_lt0) : this(quadariaPINVOKE.new_DeformThII__SWIG_1(Model.getCPtr(model), lc, equi_tol, max_equi_iter, nii_lt0), true) {
    // Rethrows a failure that native code recorded during construction.
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public DeformThII(Model model, int lc, double equi_tol, int max_equi_iter) : this(quadariaPINVOKE.new_DeformThII__SWIG_2(Model.getCPtr(model), lc, equi_tol, max_equi_iter), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public DeformThII(Model model, int lc, double equi_tol) : this(quadariaPINVOKE.new_DeformThII__SWIG_3(Model.getCPtr(model), lc, equi_tol), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public DeformThII(Model model, int lc) : this(quadariaPINVOKE.new_DeformThII__SWIG_4(Model.getCPtr(model), lc), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public DeformThII(Model model) : this(quadariaPINVOKE.new_DeformThII__SWIG_5(Model.getCPtr(model)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public DeformThII(DeformThII arg) : this(quadariaPINVOKE.new_DeformThII__SWIG_6(DeformThII.getCPtr(arg)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public DeformThII assign(DeformThII arg) {
    // Wraps the native assignment result without ownership.
    DeformThII ret = new DeformThII(quadariaPINVOKE.DeformThII_assign(swigCPtr, DeformThII.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Deform clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.DeformThII_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    // A zero pointer gives null; any other result is wrapped without ownership.
    DeformThII ret = (cPtr == IntPtr.Zero) ? null : new DeformThII(cPtr, false);
    return ret;
  }

  public override Deform clone() {
    IntPtr cPtr = quadariaPINVOKE.DeformThII_clone__SWIG_1(swigCPtr);
    DeformThII ret = (cPtr == IntPtr.Zero) ? null : new DeformThII(cPtr, false);
    return ret;
  }

  public override void copy(Deform orig) {
    // orig is passed as a base-typed Deform pointer, so any Deform wrapper fits the signature.
    quadariaPINVOKE.DeformThII_copy(swigCPtr, Deform.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override int analyze() {
    // Calls the DeformThII native entry and returns its integer result unchanged.
    int ret = quadariaPINVOKE.DeformThII_analyze(swigCPtr);
    return ret;
  }

}

}

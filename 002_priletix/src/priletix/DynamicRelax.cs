/*
 * Managed handle around a native DynamicRelax object derived from DeformBisec, so it inherits
 * load-step, tolerance and result accessors. The class adds only constructors, assign, clone and
 * copy. analyze is not overridden here, so calling it runs DeformBisec.analyze, which invokes the
 * DeformBisec native entry with the DeformBisec-typed pointer. The constructor argument order
 * differs from DeformBisec: n_load_inc comes second, and each iteration limit precedes its
 * tolerance. Dispose deletes the native object once, here, when it is owned.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class DynamicRelax : DeformBisec {
  /// <summary>
  /// This typed pointer is used only for the DynamicRelax-specific native calls in this class.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// DeformBisec receives the converted pointer and stores its own copy for the inherited calls.
  /// </summary>
  internal DynamicRelax(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.DynamicRelax_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero handle, so native code gets a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(DynamicRelax obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The instance lock stops concurrent Dispose calls from deleting the object twice.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing ownership first means DeformBisec.Dispose and the other base classes skip
          // their delete calls.
          swigCMemOwn = false;
          quadariaPINVOKE.delete_DynamicRelax(swigCPtr);
        }
        // A zeroed handle makes a later Dispose skip straight to the base call.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Full overload with eleven arguments; each shorter overload drops parameters from the end, down
  /// to model alone, and calls a distinct native entry.
  /// </summary>
  public DynamicRelax(Model model, int n_load_steps, int n_load_inc, int max_equi_iter, double equi_tol, int max_limit_iter, double limit_tol, bool with_ThII, double alpha, double beta, bool use_stiffness_scaling) : this(quadariaPINVOKE.new_DynamicRelax__SWIG_1(Model.getCPtr(model), n_load_steps, n_load_inc, max_equi_iter, equi_tol, max_limit_iter, limit_tol, with_ThII, alpha, beta, use_stiffness_scaling), true) {
    // Native failures are recorded as pending and rethrown here after the wrapper is built.
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public DynamicRelax(Model model, int n_load_steps, int n_load_inc, int max_equi_iter, double equi_tol, int max_limit_iter, double limit_tol, bool with_ThII, double alpha, double beta) : this(quadariaPINVOKE.new_DynamicRelax__SWIG_2(Model.getCPtr(model), n_load_steps, n_load_inc, max_equi_iter, equi_tol, max_limit_iter, limit_tol, with_ThII, alpha, beta), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public DynamicRelax(Model model, int n_load_steps, int n_load_inc, int max_equi_iter, double equi_tol, int max_limit_iter, double limit_tol, bool with_ThII, double alpha) : this(quadariaPINVOKE.new_DynamicRelax__SWIG_3(Model.getCPtr(model), n_load_steps, n_load_inc, max_equi_iter, equi_tol, max_limit_iter, limit_tol, with_ThII, alpha), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public DynamicRelax(Model model, int n_load_steps, int n_load_inc, int max_equi_iter, double equi_tol, int max_limit_iter, double limit_tol, bool with_ThII) : this(quadariaPINVOKE.new_DynamicRelax__SWIG_4(Model.getCPtr(model), n_load_steps, n_load_inc, max_equi_iter, equi_tol, max_limit_iter, limit_tol, with_ThII), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public DynamicRelax(Model model, int n_load_steps, int n_load_inc, int max_equi_iter, double equi_tol, int max_limit_iter, double limit_tol) : this(quadariaPINVOKE.new_DynamicRelax__SWIG_5(Model.getCPtr(model), n_load_steps, n_load_inc, max_equi_iter, equi_tol, max_limit_iter, limit_tol), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public DynamicRelax(Model model, int n_load_steps, int n_load_inc, int max_equi_iter, double equi_tol, int max_limit_iter) : this(quadariaPINVOKE.new_DynamicRelax__SWIG_6(Model.getCPtr(model), n_load_steps, n_load_inc, max_equi_iter, equi_tol, max_limit_iter), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public DynamicRelax(Model model, int n_load_steps, int n_load_inc, int max_equi_iter, double equi_tol) : this(quadariaPINVOKE.new_DynamicRelax__SWIG_7(Model.getCPtr(model), n_load_steps, n_load_inc, max_equi_iter, equi_tol), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public DynamicRelax(Model model, int n_load_steps, int n_load_inc, int max_equi_iter) : this(quadariaPINVOKE.new_DynamicRelax__SWIG_8(Model.getCPtr(model), n_load_steps, n_load_inc, max_equi_iter), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public DynamicRelax(Model model, int n_load_steps, int n_load_inc) : this(quadariaPINVOKE.new_DynamicRelax__SWIG_9(Model.getCPtr(model), n_load_steps, n_load_inc), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public DynamicRelax(Model model, int n_load_steps) : this(quadariaPINVOKE.new_DynamicRelax__SWIG_10(Model.getCPtr(model), n_load_steps), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Model-only overload; every other parameter is left to the native constructor.
  /// </summary>
  public DynamicRelax(Model model) : this(quadariaPINVOKE.new_DynamicRelax__SWIG_11(Model.getCPtr(model)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copy constructor; the copy is a new native object owned by the new wrapper.
  /// </summary>
  public DynamicRelax(DynamicRelax arg) : this(quadariaPINVOKE.new_DynamicRelax__SWIG_12(DynamicRelax.getCPtr(arg)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public DynamicRelax assign(DynamicRelax arg) {
    // The assignment result is wrapped without ownership, so disposing it leaves the native object
    // in place.
    DynamicRelax ret = new DynamicRelax(quadariaPINVOKE.DynamicRelax_assign(swigCPtr, DynamicRelax.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Deform clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.DynamicRelax_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    // Null for a zero pointer; otherwise the clone is wrapped without ownership.
    DynamicRelax ret = (cPtr == IntPtr.Zero) ? null : new DynamicRelax(cPtr, false);
    return ret;
  }

  public override Deform clone() {
    IntPtr cPtr = quadariaPINVOKE.DynamicRelax_clone__SWIG_1(swigCPtr);
    // The parameterless clone calls a separate native entry that takes no map.
    DynamicRelax ret = (cPtr == IntPtr.Zero) ? null : new DynamicRelax(cPtr, false);
    return ret;
  }

  public override void copy(Deform orig) {
    // Passes the base-typed pointer of orig; native code works with whatever Deform it refers to.
    quadariaPINVOKE.DynamicRelax_copy(swigCPtr, Deform.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

}

}

/*
 * Exposes the native ArcLength nonlinear deformation solver to managed code as a DeformNonLin.
 * Constructors take the model followed by a chain of optional settings: load steps, equilibrium
 * tolerance, maximum and target equilibrium iterations, maximum load increment, initial load
 * factor and a ThII flag. Each shorter overload drops the last setting and calls a matching native
 * constructor. After analyze runs, the load factors and solution info can be read back. Every call
 * goes through quadariaPINVOKE with this object's handle. Constructors, assign and copy rethrow a
 * pending native exception.
 */
using System;
using System.Runtime.InteropServices;

namespace priletix {
  public class ArcLength : DeformNonLin {
    private HandleRef swigCPtr;

    /// <summary>
    /// The base class is handed the pointer upcast to DeformNonLin, while swigCPtr keeps the
    /// ArcLength pointer used by this class's calls.
    /// </summary>
    internal ArcLength(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.ArcLength_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Returns a zero handle for null, so null arguments reach native code as a null pointer.
    /// </summary>
    internal static HandleRef getCPtr(ArcLength obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Deletes the native solver only when this wrapper owns it. The ownership flag is cleared
    /// before the delete and the handle is zeroed afterwards, so repeated Dispose calls do nothing
    /// natively. The lock serialises concurrent disposal.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            quadariaPINVOKE.delete_ArcLength(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Passing all settings selects the fullest native overload. The wrapper owns the new native
    /// object.
    /// </summary>
    public ArcLength(Model model, int n_load_steps, double equi_tol, int max_equi_iter, int target_equi_iter, int max_load_inc, double init_load_fac, bool with_ThII) : this(quadariaPINVOKE.new_ArcLength__SWIG_1(Model.getCPtr(model), n_load_steps, equi_tol, max_equi_iter, target_equi_iter, max_load_inc, init_load_fac, with_ThII), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    }

    public ArcLength(Model model, int n_load_steps, double equi_tol, int max_equi_iter, int target_equi_iter, int max_load_inc, double init_load_fac) : this(quadariaPINVOKE.new_ArcLength__SWIG_2(Model.getCPtr(model), n_load_steps, equi_tol, max_equi_iter, target_equi_iter, max_load_inc, init_load_fac), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    }

    public ArcLength(Model model, int n_load_steps, double equi_tol, int max_equi_iter, int target_equi_iter, int max_load_inc) : this(quadariaPINVOKE.new_ArcLength__SWIG_3(Model.getCPtr(model), n_load_steps, equi_tol, max_equi_iter, target_equi_iter, max_load_inc), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    }

    public ArcLength(Model model, int n_load_steps, double equi_tol, int max_equi_iter, int target_equi_iter) : this(quadariaPINVOKE.new_ArcLength__SWIG_4(Model.getCPtr(model), n_load_steps, equi_tol, max_equi_iter, target_equi_iter), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    }

    public ArcLength(Model model, int n_load_steps, double equi_tol, int max_equi_iter) : this(quadariaPINVOKE.new_ArcLength__SWIG_5(Model.getCPtr(model), n_load_steps, equi_tol, max_equi_iter), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    }

    public ArcLength(Model model, int n_load_steps, double equi_tol) : this(quadariaPINVOKE.new_ArcLength__SWIG_6(Model.getCPtr(model), n_load_steps, equi_tol), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    }

    public ArcLength(Model model, int n_load_steps) : this(quadariaPINVOKE.new_ArcLength__SWIG_7(Model.getCPtr(model), n_load_steps), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    }

    public ArcLength(Model model) : this(quadariaPINVOKE.new_ArcLength__SWIG_8(Model.getCPtr(model)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Copy-constructs a new native solver from an existing one. The result is owned by the new
    /// wrapper.
    /// </summary>
    public ArcLength(ArcLength arg) : this(quadariaPINVOKE.new_ArcLength__SWIG_9(ArcLength.getCPtr(arg)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The returned wrapper does not own its pointer, so disposing it does not delete the native
    /// object it refers to.
    /// </summary>
    public ArcLength assign(ArcLength arg) {
      ArcLength ret = new ArcLength(quadariaPINVOKE.ArcLength_assign(swigCPtr, ArcLength.getCPtr(arg)), false);
      if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Returns null when native code yields a zero pointer. Otherwise it returns a wrapper created
    /// without ownership, so disposing it does not delete the clone. The map argument is passed
    /// through to the native clone.
    /// </summary>
    public override Deform clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
      IntPtr cPtr = quadariaPINVOKE.ArcLength_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
      ArcLength ret = (cPtr == IntPtr.Zero) ? null : new ArcLength(cPtr, false);
      return ret;
    }

    public override Deform clone() {
      IntPtr cPtr = quadariaPINVOKE.ArcLength_clone__SWIG_1(swigCPtr);
      ArcLength ret = (cPtr == IntPtr.Zero) ? null : new ArcLength(cPtr, false);
      return ret;
    }

    /// <summary>
    /// Copies the state of another Deform into this native object and rethrows any native
    /// exception.
    /// </summary>
    public override void copy(Deform orig) {
      quadariaPINVOKE.ArcLength_copy(swigCPtr, Deform.getCPtr(orig));
      if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Returns a non-owning view of the native load factor vector.
    /// </summary>
    public VectReal loadFactors() {
      VectReal ret = new VectReal(quadariaPINVOKE.ArcLength_loadFactors(swigCPtr), false);
      return ret;
    }

    public VectSolutionInfo solutionInfo() {
      VectSolutionInfo ret = new VectSolutionInfo(quadariaPINVOKE.ArcLength_solutionInfo(swigCPtr), false);
      return ret;
    }

    public double initLoadFac() {
      double ret = quadariaPINVOKE.ArcLength_initLoadFac(swigCPtr);
      return ret;
    }

    public int target_equi_iter() {
      int ret = quadariaPINVOKE.ArcLength_target_equi_iter(swigCPtr);
      return ret;
    }

    /// <summary>
    /// Runs the native analysis and returns its integer result unchanged. Unlike the constructors,
    /// this call does not check for a pending native exception.
    /// </summary>
    public override int analyze() {
      int ret = quadariaPINVOKE.ArcLength_analyze(swigCPtr);
      return ret;
    }
  }

}

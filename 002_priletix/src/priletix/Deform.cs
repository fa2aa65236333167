/*
 * Wraps a native deformation analysis tied to a model, built from a model or copied from another
 * Deform. analyze, compliance and deadWeight per load case, stiffness_numequ and nKinematicModes
 * read their values from the native side. assign, clone and model return non-owning wrappers,
 * while the constructors own theirs.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class Deform : IDisposable {
  private HandleRef swigCPtr;
  public bool swigCMemOwn;

  internal Deform(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Deform obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Deform() {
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
          quadariaPINVOKE.delete_Deform(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public Deform(Model model) : this(quadariaPINVOKE.new_Deform__SWIG_1(Model.getCPtr(model)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copy constructor: owns the new native object independently of arg's wrapper.
  /// </summary>
  public Deform(Deform arg) : this(quadariaPINVOKE.new_Deform__SWIG_2(Deform.getCPtr(arg)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a new non-owning wrapper instead of this instance, so it is not reference-equal to
  /// this.
  /// </summary>
  public Deform assign(Deform arg) {
    Deform ret = new Deform(quadariaPINVOKE.Deform_assign(swigCPtr, Deform.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Null on a zero result; otherwise non-owning, so disposing the returned wrapper does not free
  /// the native object.
  /// </summary>
  public virtual Deform clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.Deform_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    Deform ret = (cPtr == IntPtr.Zero) ? null : new Deform(cPtr, false);
    return ret;
  }

  public virtual Deform clone() {
    IntPtr cPtr = quadariaPINVOKE.Deform_clone__SWIG_1(swigCPtr);
    Deform ret = (cPtr == IntPtr.Zero) ? null : new Deform(cPtr, false);
    return ret;
  }

  public virtual void copy(Deform orig) {
    quadariaPINVOKE.Deform_copy(swigCPtr, Deform.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Null when the native result is zero; this wrapper never owns the model.
  /// </summary>
  public Model model() {
    IntPtr cPtr = quadariaPINVOKE.Deform_model(swigCPtr);
    Model ret = (cPtr == IntPtr.Zero) ? null : new Model(cPtr, false);
    return ret;
  }

  public virtual int analyze() {
    int ret = quadariaPINVOKE.Deform_analyze(swigCPtr);
    return ret;
  }

  /// <summary>
  /// lc is forwarded as-is and is not range-checked here.
  /// </summary>
  public double compliance(int lc) {
    double ret = quadariaPINVOKE.Deform_compliance(swigCPtr, lc);
    return ret;
  }

  public double deadWeight(int lc) {
    double ret = quadariaPINVOKE.Deform_deadWeight(swigCPtr, lc);
    return ret;
  }

  public void touch() {
    quadariaPINVOKE.Deform_touch(swigCPtr);
  }

  public int stiffness_numequ() {
    int ret = quadariaPINVOKE.Deform_stiffness_numequ(swigCPtr);
    return ret;
  }

  public virtual int nKinematicModes() {
    int ret = quadariaPINVOKE.Deform_nKinematicModes(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Only the solver's handle is passed; this wrapper keeps no managed reference to the solver.
  /// </summary>
  public void setSolver(LinearSystemSolver linsys_solver) {
    quadariaPINVOKE.Deform_setSolver(swigCPtr, LinearSystemSolver.getCPtr(linsys_solver));
  }

}

}

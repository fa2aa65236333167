namespace priletix {

using System;
using System.Runtime.InteropServices;

/* Implements iterative form-finding algorithm to adjust geometry such that
   it fulfills given stress profile
   \class FormFinder formfinder.h
*/
public class FormFinder : IDisposable {
  private HandleRef swigCPtr;
  public bool swigCMemOwn;

  internal FormFinder(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FormFinder obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FormFinder() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_FormFinder(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// n_load_inc goes straight to the native constructor; the one-argument overload leaves the
  /// choice to native code.
  /// </summary>
  public FormFinder(Model model, int n_load_inc) : this(quadariaPINVOKE.new_FormFinder__SWIG_0(Model.getCPtr(model), n_load_inc), true) {
  }

  public FormFinder(Model model) : this(quadariaPINVOKE.new_FormFinder__SWIG_1(Model.getCPtr(model)), true) {
  }

  public FormFinder assign(FormFinder arg) {
    // The result is wrapped without ownership, so disposing it never frees this object's native
    // memory.
    FormFinder ret = new FormFinder(quadariaPINVOKE.FormFinder_assign(swigCPtr, FormFinder.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /* copies the given object into this one*/
  public virtual void copy(FormFinder orig) {
    quadariaPINVOKE.FormFinder_copy(swigCPtr, FormFinder.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /* Defines the maximum deflection of the stucture.*/
  public void targetDeflection(double max_def) {
    quadariaPINVOKE.FormFinder_targetDeflection(swigCPtr, max_def);
  }

  /* Performs the form-finding calculation.*/
  public Model findForm() {
    IntPtr cPtr = quadariaPINVOKE.FormFinder_findForm(swigCPtr);
    // The returned Model does not own its native object, and is null when the native call returns
    // no model.
    Model ret = (cPtr == IntPtr.Zero) ? null : new Model(cPtr, false);
    return ret;
  }

  /* Z deflection of highest node.*/
  public double maxTotDeflection() {
    double ret = quadariaPINVOKE.FormFinder_maxTotDeflection(swigCPtr);
    return ret;
  }

  /* Sets the linear system solver used by the form-finder.*/
  public void setSolver(LinearSystemSolver linsys_solver) {
    quadariaPINVOKE.FormFinder_setSolver(swigCPtr, LinearSystemSolver.getCPtr(linsys_solver));
  }

  /* Transforms local vector into global coordinates*/
  public Vec3d transformToGlobal(Model model, int node_ind, double x, double y, double z) {
    // Unlike the other getters here, this result owns its native vector and frees it when
    // disposed.
    Vec3d ret = new Vec3d(quadariaPINVOKE.FormFinder_transformToGlobal(swigCPtr, Model.getCPtr(model), node_ind, x, y, z), true);
    return ret;
  }

}

}

/*
 * Wraps a native optimization model built from a response and a force collection, with optional
 * ULS and SLS design-iteration limits and a deformation target. Elements are registered with add
 * and the model is run by optimize, which returns the native int result. Each limit has a getter
 * form and a one-argument form that passes a new value and also returns a number.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class CSOptiModel : IDisposable {
  private HandleRef swigCPtr;
  public bool swigCMemOwn;

  internal CSOptiModel(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CSOptiModel obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CSOptiModel() {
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
          quadariaPINVOKE.delete_CSOptiModel(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Overloads drop trailing limits from the right, each calling its own native constructor.
  /// Response and actions are passed only as handles, so this class keeps no managed reference to
  /// either.
  /// </summary>
  public CSOptiModel(Response response, CSForceCollection actions, int max_ULS_design_iter, int max_SLS_design_iter, double max_deform_target) : this(quadariaPINVOKE.new_CSOptiModel__SWIG_0(Response.getCPtr(response), CSForceCollection.getCPtr(actions), max_ULS_design_iter, max_SLS_design_iter, max_deform_target), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public CSOptiModel(Response response, CSForceCollection actions, int max_ULS_design_iter, int max_SLS_design_iter) : this(quadariaPINVOKE.new_CSOptiModel__SWIG_1(Response.getCPtr(response), CSForceCollection.getCPtr(actions), max_ULS_design_iter, max_SLS_design_iter), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public CSOptiModel(Response response, CSForceCollection actions, int max_ULS_design_iter) : this(quadariaPINVOKE.new_CSOptiModel__SWIG_2(Response.getCPtr(response), CSForceCollection.getCPtr(actions), max_ULS_design_iter), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public CSOptiModel(Response response, CSForceCollection actions) : this(quadariaPINVOKE.new_CSOptiModel__SWIG_3(Response.getCPtr(response), CSForceCollection.getCPtr(actions)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Only the handle is passed; the element wrapper's ownership flag is unchanged, so disposing
  /// that wrapper still deletes its native element if it owns it.
  /// </summary>
  public void add(CSOptiElement cs_opti_elem) {
    quadariaPINVOKE.CSOptiModel_add(swigCPtr, CSOptiElement.getCPtr(cs_opti_elem));
  }

  /// <summary>
  /// Returns an opaque, non-owning pointer wrapper for the native element container.
  /// </summary>
  public SWIGTYPE_p_std__vectorT_CroSecDesign__CSOptiElement_p_t csOptiElements() {
    SWIGTYPE_p_std__vectorT_CroSecDesign__CSOptiElement_p_t ret = new SWIGTYPE_p_std__vectorT_CroSecDesign__CSOptiElement_p_t(quadariaPINVOKE.CSOptiModel_csOptiElements(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// The int result is returned unchanged from the native call, and no exception check follows.
  /// </summary>
  public int optimize() {
    int ret = quadariaPINVOKE.CSOptiModel_optimize(swigCPtr);
    return ret;
  }

  public int maxULSDesignIterations() {
    int ret = quadariaPINVOKE.CSOptiModel_maxULSDesignIterations__SWIG_0(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The setter form forwards n and returns whatever the native call gives back; n is not validated
  /// here.
  /// </summary>
  public int maxULSDesignIterations(int n) {
    int ret = quadariaPINVOKE.CSOptiModel_maxULSDesignIterations__SWIG_1(swigCPtr, n);
    return ret;
  }

  public int maxSLSDesignIterations() {
    int ret = quadariaPINVOKE.CSOptiModel_maxSLSDesignIterations__SWIG_0(swigCPtr);
    return ret;
  }

  public int maxSLSDesignIterations(int n) {
    int ret = quadariaPINVOKE.CSOptiModel_maxSLSDesignIterations__SWIG_1(swigCPtr, n);
    return ret;
  }

  public double maxDeformationTarget() {
    double ret = quadariaPINVOKE.CSOptiModel_maxDeformationTarget__SWIG_0(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Like the iteration setters, val is forwarded unchecked and the native double result is
  /// returned.
  /// </summary>
  public double maxDeformationTarget(double val) {
    double ret = quadariaPINVOKE.CSOptiModel_maxDeformationTarget__SWIG_1(swigCPtr, val);
    return ret;
  }

}

}

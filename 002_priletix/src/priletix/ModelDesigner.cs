/*
 * Wraps a native model designer behind a handle. A constructor builds it from a response, an
 * action visitor and optional ULS and SLS iteration limits. add registers cross-section state and
 * space pairs, and optimize runs the native routine and returns its int result. Every method
 * forwards the stored handle, so the wrapper must stay undisposed while it is in use.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class ModelDesigner : IDisposable {
  /// <summary>
  /// Native pointer paired with this wrapper, so the wrapper stays reachable during each interop
  /// call; zeroed on dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object on dispose; the public constructors pass
  /// true.
  /// </summary>
  public bool swigCMemOwn;

  internal ModelDesigner(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ModelDesigner obj) {
    // A null wrapper maps to a zero handle, so passing null sends a null pointer to the native
    // side instead of throwing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ModelDesigner() {
    // Finalizer path that frees an owned native object if Dispose was never called.
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Runs under a lock on this. The flag is cleared before the delete and the handle is zeroed
  /// after it, so a second call finds a zero handle and does nothing: for example, the finalizer
  /// running after an explicit Dispose.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_ModelDesigner(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ModelDesigner(Response response, ActionVisitor actions, int max_ULS_design_iter, int max_SLS_design_iter) : this(quadariaPINVOKE.new_ModelDesigner__SWIG_0(Response.getCPtr(response), ActionVisitor.getCPtr(actions), max_ULS_design_iter, max_SLS_design_iter), true) {
    // Native errors recorded during the call are rethrown here as a managed exception.
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public ModelDesigner(Response response, ActionVisitor actions, int max_ULS_design_iter) : this(quadariaPINVOKE.new_ModelDesigner__SWIG_1(Response.getCPtr(response), ActionVisitor.getCPtr(actions), max_ULS_design_iter), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Both iteration limits are left to whatever the native constructor uses without them.
  /// </summary>
  public ModelDesigner(Response response, ActionVisitor actions) : this(quadariaPINVOKE.new_ModelDesigner__SWIG_2(Response.getCPtr(response), ActionVisitor.getCPtr(actions)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public void add(CroSecState crosec_state, ElementCroSecSpace crosec_space) {
    quadariaPINVOKE.ModelDesigner_add(swigCPtr, CroSecState.getCPtr(crosec_state), ElementCroSecSpace.getCPtr(crosec_space));
  }

  public int optimize() {
    int ret = quadariaPINVOKE.ModelDesigner_optimize(swigCPtr);
    return ret;
  }

  public int crosecInd2DesignSpaceInd(int ind) {
    int ret = quadariaPINVOKE.ModelDesigner_crosecInd2DesignSpaceInd(swigCPtr, ind);
    return ret;
  }

  public int elemInd2DesignSpaceInd(int ind) {
    int ret = quadariaPINVOKE.ModelDesigner_elemInd2DesignSpaceInd(swigCPtr, ind);
    return ret;
  }

  public int maxULSDesignIterations() {
    int ret = quadariaPINVOKE.ModelDesigner_maxULSDesignIterations__SWIG_0(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Passes n to the native side and returns the int it reports; the parameterless overload only
  /// reads.
  /// </summary>
  public int maxULSDesignIterations(int n) {
    int ret = quadariaPINVOKE.ModelDesigner_maxULSDesignIterations__SWIG_1(swigCPtr, n);
    return ret;
  }

  public int maxSLSDesignIterations() {
    int ret = quadariaPINVOKE.ModelDesigner_maxSLSDesignIterations__SWIG_0(swigCPtr);
    return ret;
  }

  public int maxSLSDesignIterations(int n) {
    int ret = quadariaPINVOKE.ModelDesigner_maxSLSDesignIterations__SWIG_1(swigCPtr, n);
    return ret;
  }

  public double maxDeformationTarget() {
    double ret = quadariaPINVOKE.ModelDesigner_maxDeformationTarget__SWIG_0(swigCPtr);
    return ret;
  }

  public double maxDeformationTarget(double val) {
    double ret = quadariaPINVOKE.ModelDesigner_maxDeformationTarget__SWIG_1(swigCPtr, val);
    return ret;
  }

}
}

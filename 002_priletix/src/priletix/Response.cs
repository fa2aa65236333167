/*
 * Wraps a native response object built from a Deform analysis. It exposes the analysis and model,
 * displacement maxima and dead weight, and calls that refresh member forces and nodal
 * displacements. Constructors create an owning wrapper, the lock-guarded Dispose deletes the
 * native object once and zeroes the handle, and the finalizer covers wrappers never disposed.
 * Objects returned by assign, clone, analysis and model are non-owning, so disposing them never
 * deletes native memory.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class Response : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object; clearing it makes Dispose skip the delete.
  /// </summary>
  public bool swigCMemOwn;

  internal Response(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Response obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Response() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The flag is cleared before the delete and the handle zeroed after it, so repeated or
  /// concurrent Dispose and finalizer runs delete at most once.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_Response(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Owns a new native object built from analysis; a null analysis goes through as a zero handle,
  /// and any recorded native exception is rethrown after construction.
  /// </summary>
  public Response(Deform analysis) : this(quadariaPINVOKE.new_Response__SWIG_1(Deform.getCPtr(analysis)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public Response(Response arg) : this(quadariaPINVOKE.new_Response__SWIG_2(Response.getCPtr(arg)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned wrapper is non-owning, so disposing it does not delete the native object.
  /// </summary>
  public Response assign(Response arg) {
    Response ret = new Response(quadariaPINVOKE.Response_assign(swigCPtr, Response.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Null for a zero pointer; otherwise a non-owning wrapper, which Dispose will not delete.
  /// </summary>
  public virtual Response clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.Response_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    Response ret = (cPtr == IntPtr.Zero) ? null : new Response(cPtr, false);
    return ret;
  }

  public virtual Response clone() {
    IntPtr cPtr = quadariaPINVOKE.Response_clone__SWIG_1(swigCPtr);
    Response ret = (cPtr == IntPtr.Zero) ? null : new Response(cPtr, false);
    return ret;
  }

  public virtual void copy(Response orig) {
    quadariaPINVOKE.Response_copy(swigCPtr, Response.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Non-owning wrapper, or null for a zero pointer; analysis() and model() both follow this
  /// pattern, so disposing the result does not delete the native object.
  /// </summary>
  public Deform analysis() {
    IntPtr cPtr = quadariaPINVOKE.Response_analysis(swigCPtr);
    Deform ret = (cPtr == IntPtr.Zero) ? null : new Deform(cPtr, false);
    return ret;
  }

  public Model model() {
    IntPtr cPtr = quadariaPINVOKE.Response_model(swigCPtr);
    Model ret = (cPtr == IntPtr.Zero) ? null : new Model(cPtr, false);
    return ret;
  }

  public double maxNodalDisplacement() {
    double ret = quadariaPINVOKE.Response_maxNodalDisplacement__SWIG_0(swigCPtr);
    return ret;
  }

  /// <summary>
  /// lc is forwarded unchecked to a native entry point separate from the parameterless overload;
  /// maxDisplacement has the same split.
  /// </summary>
  public double maxNodalDisplacement(int lc) {
    double ret = quadariaPINVOKE.Response_maxNodalDisplacement__SWIG_1(swigCPtr, lc);
    return ret;
  }

  public double maxDisplacement() {
    double ret = quadariaPINVOKE.Response_maxDisplacement__SWIG_0(swigCPtr);
    return ret;
  }

  public double maxDisplacement(int lc) {
    double ret = quadariaPINVOKE.Response_maxDisplacement__SWIG_1(swigCPtr, lc);
    return ret;
  }

  public double deadWeight(int lc) {
    double ret = quadariaPINVOKE.Response_deadWeight(swigCPtr, lc);
    return ret;
  }

  /// <summary>
  /// Both update calls return the native int result unchanged, and no pending-exception check
  /// follows them.
  /// </summary>
  public int updateMemberForces() {
    int ret = quadariaPINVOKE.Response_updateMemberForces(swigCPtr);
    return ret;
  }

  public int updateNodalDisplacements() {
    int ret = quadariaPINVOKE.Response_updateNodalDisplacements(swigCPtr);
    return ret;
  }

  public void touch() {
    quadariaPINVOKE.Response_touch(swigCPtr);
  }

}

}

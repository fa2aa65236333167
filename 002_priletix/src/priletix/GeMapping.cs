/*
 * Exposes a native parameter-to-geometry mapping through a managed handle; every method forwards
 * the stored pointer to quadariaPINVOKE. Instances come only from the internal constructor, which
 * wraps pointers returned by native calls, and the ownership flag decides whether disposal deletes
 * the native object. Cloning wraps native copies, and map hands a range of parameters to a
 * GeModel.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

/* Generic base object for parameter / geometry-mappings
    \class GeMapping genericmapping.h
*/
public class GeMapping : IDisposable {
  private HandleRef swigCPtr;
  public bool swigCMemOwn;

  internal GeMapping(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero handle, so passing null sends a null pointer to native code
  /// instead of throwing here.
  /// </summary>
  internal static HandleRef getCPtr(GeMapping obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~GeMapping() {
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
          // Ownership is dropped before the delete, so repeated Dispose calls free the native
          // object at most once.
          swigCMemOwn = false;
          quadariaPINVOKE.delete_GeMapping(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public GeMapping assign(GeMapping arg) {
    // The returned pointer is wrapped without ownership, so disposing the result never deletes a
    // native object.
    GeMapping ret = new GeMapping(quadariaPINVOKE.GeMapping_assign(swigCPtr, GeMapping.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /* returns deepcopy of object*/
  public virtual GeMapping clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.GeMapping_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    // A zero pointer yields null. Otherwise the new wrapper does not own the copy it refers to.
    GeMapping ret = (cPtr == IntPtr.Zero) ? null : new GeMapping(cPtr, false);
    return ret;
  }

  public virtual GeMapping clone() {
    IntPtr cPtr = quadariaPINVOKE.GeMapping_clone__SWIG_1(swigCPtr);
    GeMapping ret = (cPtr == IntPtr.Zero) ? null : new GeMapping(cPtr, false);
    return ret;
  }

  /* copies the given object into this one*/
  public void copy(GeMapping orig) {
    // Errors from the native copy are stored as pending and rethrown after the call returns.
    quadariaPINVOKE.GeMapping_copy(swigCPtr, GeMapping.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /* parameter changes per connection*/
  public virtual int parametersPerConnection() {
    int ret = quadariaPINVOKE.GeMapping_parametersPerConnection(swigCPtr);
    return ret;
  }

  /* total number of required parameters*/
  public virtual int numberOfParameters() {
    int ret = quadariaPINVOKE.GeMapping_numberOfParameters(swigCPtr);
    return ret;
  }

  /* Passes the parameters to the FE_Model object underlying the generic model object*/
  public virtual void map(GeModel gemodel, SWIGTYPE_p_std__vectorT_double_t__const_iterator params_begin, SWIGTYPE_p_std__vectorT_double_t__const_iterator params_end) {
    // The two iterator handles are passed as the start and end of the native parameter range, and
    // the mapping reads the range between them.
    quadariaPINVOKE.GeMapping_map(swigCPtr, GeModel.getCPtr(gemodel), SWIGTYPE_p_std__vectorT_double_t__const_iterator.getCPtr(params_begin), SWIGTYPE_p_std__vectorT_double_t__const_iterator.getCPtr(params_end));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

}

}

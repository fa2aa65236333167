/*
 * Managed base for natively clonable objects. clone and deepclone each exist with and without a
 * map argument passed as an opaque native map pointer. Each returns null for a zero result and
 * otherwise a non-owning DeepCloneable wrapper. The parameterless constructor creates an owned
 * native object.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class DeepCloneable : IDisposable {
  private HandleRef swigCPtr;
  public bool swigCMemOwn;

  internal DeepCloneable(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DeepCloneable obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DeepCloneable() {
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
          quadariaPINVOKE.delete_DeepCloneable(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public virtual DeepCloneable clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.DeepCloneable_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    // The result is non-owning, so disposing it frees nothing. Its static type is DeepCloneable
    // whatever the native object is.
    DeepCloneable ret = (cPtr == IntPtr.Zero) ? null : new DeepCloneable(cPtr, false);
    return ret;
  }

  public virtual DeepCloneable clone() {
    IntPtr cPtr = quadariaPINVOKE.DeepCloneable_clone__SWIG_1(swigCPtr);
    DeepCloneable ret = (cPtr == IntPtr.Zero) ? null : new DeepCloneable(cPtr, false);
    return ret;
  }

  public virtual DeepCloneable deepclone() {
    IntPtr cPtr = quadariaPINVOKE.DeepCloneable_deepclone__SWIG_0(swigCPtr);
    DeepCloneable ret = (cPtr == IntPtr.Zero) ? null : new DeepCloneable(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Only this overload checks for a pending native exception after the call.
  /// </summary>
  public virtual DeepCloneable deepclone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.DeepCloneable_deepclone__SWIG_1(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    DeepCloneable ret = (cPtr == IntPtr.Zero) ? null : new DeepCloneable(cPtr, false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Calls the native default constructor and owns the result.
  /// </summary>
  public DeepCloneable() : this(quadariaPINVOKE.new_DeepCloneable(), true) {
  }

}

}

/*
 * Wraps a native cross-section space and forwards every call through quadariaPINVOKE using the
 * pointer held in swigCPtr. Sections are registered with add under an integer UID and read back
 * either as a vector or through an iterator. The iterator's search mode can be switched between
 * linear and bisection. The section-to-UID mapping is written into a native map that the caller
 * supplies. A wrapper either owns its native object and deletes it once, or only borrows it, as
 * the copies returned by the designers' crosecSpace do.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class ElementCroSecSpace : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable for the length of each native call, so the finalizer
  /// cannot delete the native object while a call is still using it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, the native object is deleted by Dispose or the finalizer; it is cleared before that
  /// delete, so the delete runs at most once.
  /// </summary>
  public bool swigCMemOwn;

  internal ElementCroSecSpace(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero handle, so native code receives a null pointer rather than this
  /// call throwing.
  /// </summary>
  internal static HandleRef getCPtr(ElementCroSecSpace obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ElementCroSecSpace() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Zeroing the handle under the lock makes repeated calls, and a finalizer that runs after
  /// Dispose, do nothing. A borrowed wrapper only drops its handle.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_ElementCroSecSpace(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ElementCroSecSpace() : this(quadariaPINVOKE.new_ElementCroSecSpace(), true) {
  }

  public void add(ElementCroSec crosec, int crosec_uid) {
    quadariaPINVOKE.ElementCroSecSpace_add(swigCPtr, ElementCroSec.getCPtr(crosec), crosec_uid);
  }

  public VectCroSec croSecs() {
    // The vector wrapper is created without ownership, so disposing it never deletes the native
    // vector.
    VectCroSec ret = new VectCroSec(quadariaPINVOKE.ElementCroSecSpace_croSecs(swigCPtr), false);
    return ret;
  }

  public SWIGTYPE_p_CroSecDesign__CroSecSpaceIteratorT_ElementCroSec_p_t croSecIter() {
    IntPtr cPtr = quadariaPINVOKE.ElementCroSecSpace_croSecIter__SWIG_0(swigCPtr);
    // A zero pointer from native code comes back as null rather than as a wrapper around nothing.
    SWIGTYPE_p_CroSecDesign__CroSecSpaceIteratorT_ElementCroSec_p_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_CroSecDesign__CroSecSpaceIteratorT_ElementCroSec_p_t(cPtr, false);
    return ret;
  }

  public void croSecIter(SWIGTYPE_p_CroSecDesign__CroSecSpaceIteratorT_ElementCroSec_p_t crosec_iter) {
    quadariaPINVOKE.ElementCroSecSpace_croSecIter__SWIG_1(swigCPtr, SWIGTYPE_p_CroSecDesign__CroSecSpaceIteratorT_ElementCroSec_p_t.getCPtr(crosec_iter));
  }

  public void setLinearSearchIterator() {
    quadariaPINVOKE.ElementCroSecSpace_setLinearSearchIterator(swigCPtr);
  }

  public void setBisectionSearchIterator() {
    quadariaPINVOKE.ElementCroSecSpace_setBisectionSearchIterator(swigCPtr);
  }

  public void mapCroSecToUID(SWIGTYPE_p_std__mapT_ElementCroSec_const_p_long_std__lessT_ElementCroSec_const_p_t_t crosec_to_uid) {
    quadariaPINVOKE.ElementCroSecSpace_mapCroSecToUID(swigCPtr, SWIGTYPE_p_std__mapT_ElementCroSec_const_p_long_std__lessT_ElementCroSec_const_p_t_t.getCPtr(crosec_to_uid));
    // A native error is stored as a pending exception and is rethrown here, straight after the
    // call.
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }
}

}

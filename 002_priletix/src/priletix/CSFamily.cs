/*
 * Wraps a native cross-section family and forwards each call to it through quadariaPINVOKE. Items
 * go in one at a time (an ElementCroSec with an int uid) or in bulk from a VectCroSec and a
 * matching VectLong. croSecItems exposes the native item vector, and croSecIter reads or replaces
 * the current iterator. setLinearSearchIterator and setBisectionSearchIterator choose the search
 * style on the native side. Dispose frees the native object only when this wrapper owns it, then
 * zeroes the handle.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class CSFamily : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable for the length of each native call, so the finalizer
  /// cannot free the object while a call is running.
  /// </summary>
  private HandleRef swigCPtr;
  public bool swigCMemOwn;

  internal CSFamily(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CSFamily obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CSFamily() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock keeps an explicit Dispose and the finalizer from running this block at the same
    // time. Clearing swigCMemOwn before the delete means a second pass skips the delete.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_CSFamily(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public CSFamily() : this(quadariaPINVOKE.new_CSFamily(), true) {
  }

  public CSFamilyIterator croSecIter() {
    IntPtr cPtr = quadariaPINVOKE.CSFamily_croSecIter__SWIG_0(swigCPtr);
    // The iterator wrapper is built with ownership false, so disposing or finalizing it never
    // deletes the native iterator. A zero pointer comes back as null.
    CSFamilyIterator ret = (cPtr == IntPtr.Zero) ? null : new CSFamilyIterator(cPtr, false);
    return ret;
  }

  public SWIGTYPE_p_std__vectorT_CroSecDesign__CSFamilyItem_t croSecItems() {
    SWIGTYPE_p_std__vectorT_CroSecDesign__CSFamilyItem_t ret = new SWIGTYPE_p_std__vectorT_CroSecDesign__CSFamilyItem_t(quadariaPINVOKE.CSFamily_croSecItems(swigCPtr), false);
    return ret;
  }

  public void croSecIter(CSFamilyIterator crosec_iter) {
    quadariaPINVOKE.CSFamily_croSecIter__SWIG_1(swigCPtr, CSFamilyIterator.getCPtr(crosec_iter));
  }

  public void setLinearSearchIterator() {
    quadariaPINVOKE.CSFamily_setLinearSearchIterator(swigCPtr);
  }

  public void setBisectionSearchIterator() {
    quadariaPINVOKE.CSFamily_setBisectionSearchIterator(swigCPtr);
  }

  public void add(ElementCroSec crosec, int crosec_uid) {
    quadariaPINVOKE.CSFamily_add__SWIG_0(swigCPtr, ElementCroSec.getCPtr(crosec), crosec_uid);
  }

  public void add(VectCroSec crosecs, VectLong crosecs_uid) {
    quadariaPINVOKE.CSFamily_add__SWIG_1(swigCPtr, VectCroSec.getCPtr(crosecs), VectLong.getCPtr(crosecs_uid));
    // Only the bulk overload checks for an error recorded during the native call and rethrows it
    // here. The single-item add has no such check.
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

}

}

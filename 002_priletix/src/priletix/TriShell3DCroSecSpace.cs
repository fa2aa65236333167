/*
 * Keeps a native collection of Surface3DCroSec objects, each added with an integer uid. It exposes
 * the stored list, an iterator that can be read or replaced, and a section-to-uid mapping written
 * into a map the caller supplies. It derives from nothing, so it carries its own IDisposable and
 * finalizer logic.
 */
namespace priletix {
using System;
using System.Runtime.InteropServices;

public class TriShell3DCroSecSpace : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Public ownership flag. It is true for objects made by the public constructor and false once
  /// Dispose has deleted the native object.
  /// </summary>
  public bool swigCMemOwn;

  internal TriShell3DCroSecSpace(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TriShell3DCroSecSpace obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer runs Dispose(false), so an owned native object is still deleted if Dispose is
  /// never called.
  /// </summary>
  ~TriShell3DCroSecSpace() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Suppressing finalization afterwards keeps the finalizer from running cleanup a second time.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock, the flag cleared before deletion and the zeroed handle together make repeated or
    // concurrent disposal delete at most once.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_TriShell3DCroSecSpace(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public TriShell3DCroSecSpace() : this(quadariaPINVOKE.new_TriShell3DCroSecSpace(), true) {
  }

  public void add(Surface3DCroSec crosec, int crosec_uid) {
    quadariaPINVOKE.TriShell3DCroSecSpace_add(swigCPtr, Surface3DCroSec.getCPtr(crosec), crosec_uid);
  }

  public SWIGTYPE_p_std__vectorT_Surface3DCroSec_p_t croSecs() {
    // The vector wrapper is non-owning and remains tied to this object's native storage.
    SWIGTYPE_p_std__vectorT_Surface3DCroSec_p_t ret = new SWIGTYPE_p_std__vectorT_Surface3DCroSec_p_t(quadariaPINVOKE.TriShell3DCroSecSpace_croSecs(swigCPtr), false);
    return ret;
  }

  public SWIGTYPE_p_CroSecDesign__CroSecSpaceIteratorT_Surface3DCroSec_p_t croSecIter() {
    IntPtr cPtr = quadariaPINVOKE.TriShell3DCroSecSpace_croSecIter__SWIG_0(swigCPtr);
    // Returns null when the native iterator pointer is zero.
    SWIGTYPE_p_CroSecDesign__CroSecSpaceIteratorT_Surface3DCroSec_p_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_CroSecDesign__CroSecSpaceIteratorT_Surface3DCroSec_p_t(cPtr, false);
    return ret;
  }

  public void croSecIter(SWIGTYPE_p_CroSecDesign__CroSecSpaceIteratorT_Surface3DCroSec_p_t crosec_iter) {
    quadariaPINVOKE.TriShell3DCroSecSpace_croSecIter__SWIG_1(swigCPtr, SWIGTYPE_p_CroSecDesign__CroSecSpaceIteratorT_Surface3DCroSec_p_t.getCPtr(crosec_iter));
  }

  public void setLinearSearchIterator() {
    quadariaPINVOKE.TriShell3DCroSecSpace_setLinearSearchIterator(swigCPtr);
  }

  public void setBisectionSearchIterator() {
    quadariaPINVOKE.TriShell3DCroSecSpace_setBisectionSearchIterator(swigCPtr);
  }

  public void mapCroSecToUID(SWIGTYPE_p_std__mapT_Surface3DCroSec_const_p_long_std__lessT_Surface3DCroSec_const_p_t_t crosec_to_uid) {
    // Fills the caller's map from section pointer to uid. Native failures are rethrown.
    quadariaPINVOKE.TriShell3DCroSecSpace_mapCroSecToUID(swigCPtr, SWIGTYPE_p_std__mapT_Surface3DCroSec_const_p_long_std__lessT_Surface3DCroSec_const_p_t_t.getCPtr(crosec_to_uid));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

}

}

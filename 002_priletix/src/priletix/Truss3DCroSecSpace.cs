/*
 * Holds a native collection of truss cross-sections, each added with an integer uid, and lets
 * callers choose how it is traversed. Unlike the element wrappers it has no managed base class, so
 * it manages its own ownership flag, finalizer and IDisposable pattern. A native iterator is
 * selected through setLinearSearchIterator, setBisectionSearchIterator or the croSecIter setter
 * and read back with the croSecIter getter.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class Truss3DCroSecSpace : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Public, so outside code can take over or give up responsibility for deleting the native
  /// object.
  /// </summary>
  public bool swigCMemOwn;
  internal Truss3DCroSecSpace(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Truss3DCroSecSpace obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer releases the native object if Dispose was never called; disposing is false here.
  /// </summary>
  ~Truss3DCroSecSpace() {
    Dispose(false);
  }

  /// <summary>
  /// After an explicit Dispose the finalizer is suppressed, since the native object is already
  /// released.
  /// </summary>
  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_Truss3DCroSecSpace(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public Truss3DCroSecSpace() : this(quadariaPINVOKE.new_Truss3DCroSecSpace(), true) {
  }

  /// <summary>
  /// Forwards the cross-section handle and uid as given, with no exception check.
  /// </summary>
  public void add(Truss3DCroSec crosec, int crosec_uid) {
    quadariaPINVOKE.Truss3DCroSecSpace_add(swigCPtr, Truss3DCroSec.getCPtr(crosec), crosec_uid);
  }

  /// <summary>
  /// Non-owning view of the native vector, so disposing it leaves the space's contents in place.
  /// </summary>
  public SWIGTYPE_p_std__vectorT_Truss3DCroSec_p_t croSecs() {
    SWIGTYPE_p_std__vectorT_Truss3DCroSec_p_t ret = new SWIGTYPE_p_std__vectorT_Truss3DCroSec_p_t(quadariaPINVOKE.Truss3DCroSecSpace_croSecs(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// A zero pointer yields null; otherwise a non-owning wrapper.
  /// </summary>
  public SWIGTYPE_p_CroSecDesign__CroSecSpaceIteratorT_Truss3DCroSec_p_t croSecIter() {
    IntPtr cPtr = quadariaPINVOKE.Truss3DCroSecSpace_croSecIter__SWIG_0(swigCPtr);
    SWIGTYPE_p_CroSecDesign__CroSecSpaceIteratorT_Truss3DCroSec_p_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_CroSecDesign__CroSecSpaceIteratorT_Truss3DCroSec_p_t(cPtr, false);
    return ret;
  }

  public void croSecIter(SWIGTYPE_p_CroSecDesign__CroSecSpaceIteratorT_Truss3DCroSec_p_t crosec_iter) {
    quadariaPINVOKE.Truss3DCroSecSpace_croSecIter__SWIG_1(swigCPtr, SWIGTYPE_p_CroSecDesign__CroSecSpaceIteratorT_Truss3DCroSec_p_t.getCPtr(crosec_iter));
  }

  public void setLinearSearchIterator() {
    quadariaPINVOKE.Truss3DCroSecSpace_setLinearSearchIterator(swigCPtr);
  }

  public void setBisectionSearchIterator() {
    quadariaPINVOKE.Truss3DCroSecSpace_setBisectionSearchIterator(swigCPtr);
  }

  /// <summary>
  /// The only member here that rethrows a native exception.
  /// </summary>
  public void mapCroSecToUID(SWIGTYPE_p_std__mapT_Truss3DCroSec_const_p_long_std__lessT_Truss3DCroSec_const_p_t_t crosec_to_uid) {
    quadariaPINVOKE.Truss3DCroSecSpace_mapCroSecToUID(swigCPtr, SWIGTYPE_p_std__mapT_Truss3DCroSec_const_p_long_std__lessT_Truss3DCroSec_const_p_t_t.getCPtr(crosec_to_uid));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

}

}

/*
 * Wraps a native cross-section space object in a managed class. Each method forwards swigCPtr to a
 * quadariaPINVOKE entry point, so the native object must still be alive for every call. Cross
 * sections are added with an integer id and read back through croSecs or an iterator. The search
 * iterator can be switched between a linear and a bisection form. Disposal, whether explicit or by
 * finalizer, frees the native object only when this wrapper owns it.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class Beam3DCroSecSpace : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; Dispose clears it before deleting, so
  /// the delete runs at most once.
  /// </summary>
  public bool swigCMemOwn;
  internal Beam3DCroSecSpace(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Beam3DCroSecSpace obj) {
    // A null wrapper becomes a zero handle, so native code receives a null pointer instead of an
    // exception being thrown here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Beam3DCroSecSpace() {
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
          quadariaPINVOKE.delete_Beam3DCroSecSpace(swigCPtr);
        }
        // Zeroing the handle makes later Dispose calls, including the finalizer's, do nothing.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public Beam3DCroSecSpace() : this(quadariaPINVOKE.new_Beam3DCroSecSpace(), true) {
  }

  public void add(Beam3DCroSecYZSymm crosec, int crosec_uid) {
    quadariaPINVOKE.Beam3DCroSecSpace_add(swigCPtr, Beam3DCroSecYZSymm.getCPtr(crosec), crosec_uid);
  }

  public SWIGTYPE_p_std__vectorT_Beam3DCroSecYZSymm_p_t croSecs() {
    // Wrapped with ownership flag false.
    SWIGTYPE_p_std__vectorT_Beam3DCroSecYZSymm_p_t ret = new SWIGTYPE_p_std__vectorT_Beam3DCroSecYZSymm_p_t(quadariaPINVOKE.Beam3DCroSecSpace_croSecs(swigCPtr), false);
    return ret;
  }

  public SWIGTYPE_p_CroSecDesign__CroSecSpaceIteratorT_Beam3DCroSecYZSymm_p_t croSecIter() {
    IntPtr cPtr = quadariaPINVOKE.Beam3DCroSecSpace_croSecIter__SWIG_0(swigCPtr);
    // A zero pointer from native code yields null instead of a wrapper.
    SWIGTYPE_p_CroSecDesign__CroSecSpaceIteratorT_Beam3DCroSecYZSymm_p_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_CroSecDesign__CroSecSpaceIteratorT_Beam3DCroSecYZSymm_p_t(cPtr, false);
    return ret;
  }

  public void croSecIter(SWIGTYPE_p_CroSecDesign__CroSecSpaceIteratorT_Beam3DCroSecYZSymm_p_t crosec_iter) {
    quadariaPINVOKE.Beam3DCroSecSpace_croSecIter__SWIG_1(swigCPtr, SWIGTYPE_p_CroSecDesign__CroSecSpaceIteratorT_Beam3DCroSecYZSymm_p_t.getCPtr(crosec_iter));
  }

  public void setLinearSearchIterator() {
    quadariaPINVOKE.Beam3DCroSecSpace_setLinearSearchIterator(swigCPtr);
  }

  public void setBisectionSearchIterator() {
    quadariaPINVOKE.Beam3DCroSecSpace_setBisectionSearchIterator(swigCPtr);
  }

  public void mapCroSecToUID(SWIGTYPE_p_std__mapT_Beam3DCroSecYZSymm_const_p_long_std__lessT_Beam3DCroSecYZSymm_const_p_t_t crosec_to_uid) {
    quadariaPINVOKE.Beam3DCroSecSpace_mapCroSecToUID(swigCPtr, SWIGTYPE_p_std__mapT_Beam3DCroSecYZSymm_const_p_long_std__lessT_Beam3DCroSecYZSymm_const_p_t_t.getCPtr(crosec_to_uid));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

}

}

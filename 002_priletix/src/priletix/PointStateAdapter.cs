/*
 * Reads a native object's local displacement and force vectors through virtual methods. Both
 * results are wrapped without ownership, so disposing them frees nothing, unlike the owning
 * vectors PointState returns. The adapter itself deletes its native object on Dispose only while
 * its ownership flag is true.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class PointStateAdapter : IDisposable {
  internal PointStateAdapter(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PointStateAdapter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PointStateAdapter() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_PointStateAdapter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public virtual SWIGTYPE_p_VecReal8 disp_loc() {
    // The wrapper points into native memory it does not own.
    SWIGTYPE_p_VecReal8 ret = new SWIGTYPE_p_VecReal8(quadariaPINVOKE.PointStateAdapter_disp_loc(swigCPtr), false);
    return ret;
  }

  public virtual SWIGTYPE_p_VecReal8 force_loc() {
    SWIGTYPE_p_VecReal8 ret = new SWIGTYPE_p_VecReal8(quadariaPINVOKE.PointStateAdapter_force_loc(swigCPtr), false);
    return ret;
  }

  private HandleRef swigCPtr;
  public bool swigCMemOwn;

}

}

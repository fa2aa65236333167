/*
 * Wraps a native Truss3D_CSFamily object and forwards additions of Truss3DCroSec objects to it
 * through quadariaPINVOKE, either one at a time with an integer uid or as a vector paired with a
 * VectLong of uids.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class Truss3D_CSFamily : CSFamily {
  private HandleRef swigCPtr;

  internal Truss3D_CSFamily(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.Truss3D_CSFamily_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Truss3D_CSFamily obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clears the shared ownership flag before deleting so the base Dispose does not delete the
  /// object again.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_Truss3D_CSFamily(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public Truss3D_CSFamily() : this(quadariaPINVOKE.new_Truss3D_CSFamily(), true) {
  }

  public void add(Truss3DCroSec crosec, int crosec_uid) {
    quadariaPINVOKE.Truss3D_CSFamily_add__SWIG_0(swigCPtr, Truss3DCroSec.getCPtr(crosec), crosec_uid);
  }

  /// <summary>
  /// The vector overload rethrows any exception recorded by the native call, while the single-item
  /// overload above has no such check.
  /// </summary>
  public void add(SWIGTYPE_p_std__vectorT_Truss3DCroSec_p_t crosecs, VectLong crosecs_uid) {
    quadariaPINVOKE.Truss3D_CSFamily_add__SWIG_1(swigCPtr, SWIGTYPE_p_std__vectorT_Truss3DCroSec_p_t.getCPtr(crosecs), VectLong.getCPtr(crosecs_uid));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

}

}

/*
 * Wraps a native family of cross sections. It starts empty and is filled through add, either one
 * section with its uid or a vector of sections with a matching list of uids. Dispose deletes the
 * native object only when this wrapper owns it.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class Beam3D_CSFamily : CSFamily {
  private HandleRef swigCPtr;

  internal Beam3D_CSFamily(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.Beam3D_CSFamily_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Beam3D_CSFamily obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_Beam3D_CSFamily(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public Beam3D_CSFamily() : this(quadariaPINVOKE.new_Beam3D_CSFamily(), true) {
  }

  /// <summary>
  /// No pending-exception check follows this call, unlike the vector form below.
  /// </summary>
  public void add(Beam3DCroSecYZSymm crosec, int crosec_uid) {
    quadariaPINVOKE.Beam3D_CSFamily_add__SWIG_0(swigCPtr, Beam3DCroSecYZSymm.getCPtr(crosec), crosec_uid);
  }

  /// <summary>
  /// Any error the native call records is rethrown before returning.
  /// </summary>
  public void add(SWIGTYPE_p_std__vectorT_Beam3DCroSecYZSymm_p_t crosecs, VectLong crosecs_uid) {
    quadariaPINVOKE.Beam3D_CSFamily_add__SWIG_1(swigCPtr, SWIGTYPE_p_std__vectorT_Beam3DCroSecYZSymm_p_t.getCPtr(crosecs), VectLong.getCPtr(crosecs_uid));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

}

}

/*
 * Wraps a native CSFamily of surface cross sections for triangular shells. Sections are added
 * either one at a time with an int uid, or as a native vector of sections with a VectLong of uids.
 * Ownership and disposal follow the same pattern as TriShell3D.
 */
namespace priletix {
using System;
using System.Runtime.InteropServices;

public class TriShell3D_CSFamily : CSFamily {
  private HandleRef swigCPtr;

  internal TriShell3D_CSFamily(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.TriShell3D_CSFamily_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TriShell3D_CSFamily obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The flag is cleared before deletion, the handle is zeroed, and base.Dispose runs last, so a
  /// second call does nothing here.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_TriShell3D_CSFamily(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public TriShell3D_CSFamily() : this(quadariaPINVOKE.new_TriShell3D_CSFamily(), true) {
  }

  public void add(Surface3DCroSec crosec, int crosec_uid) {
    quadariaPINVOKE.TriShell3D_CSFamily_add__SWIG_0(swigCPtr, Surface3DCroSec.getCPtr(crosec), crosec_uid);
  }

  public void add(SWIGTYPE_p_std__vectorT_Surface3DCroSec_p_t crosecs, VectLong crosecs_uid) {
    // Only this bulk overload checks for a pending native exception. The single add does not.
    quadariaPINVOKE.TriShell3D_CSFamily_add__SWIG_1(swigCPtr, SWIGTYPE_p_std__vectorT_Surface3DCroSec_p_t.getCPtr(crosecs), VectLong.getCPtr(crosecs_uid));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

}

}

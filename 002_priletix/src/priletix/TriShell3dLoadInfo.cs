/*
 * Wraps a native TriFaceInfo record for triangular shells and exposes two of its fields,
 * edgeLengthInitial and kapa_ct, as properties. Each property accessor calls the matching native
 * getter or setter directly.
 */
namespace priletix {
using System;
using System.Runtime.InteropServices;

public class TriShell3dLoadInfo : TriFaceInfo {
  private HandleRef swigCPtr;

  internal TriShell3dLoadInfo(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.TriShell3dLoadInfo_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TriShell3dLoadInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_TriShell3dLoadInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public VectReal edgeLengthInitial {
    set {
      quadariaPINVOKE.TriShell3dLoadInfo_edgeLengthInitial_set(swigCPtr, VectReal.getCPtr(value));
    } 
    get {
      // The getter returns null for a zero pointer, or a non-owning VectReal view of the native
      // field.
      IntPtr cPtr = quadariaPINVOKE.TriShell3dLoadInfo_edgeLengthInitial_get(swigCPtr);
      VectReal ret = (cPtr == IntPtr.Zero) ? null : new VectReal(cPtr, false);
      return ret;
    } 
  }

  public SWIGTYPE_p_VecReal kapa_ct {
    set {
      quadariaPINVOKE.TriShell3dLoadInfo_kapa_ct_set(swigCPtr, SWIGTYPE_p_VecReal.getCPtr(value));
      if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      // Unlike edgeLengthInitial, kapa_ct returns an owning wrapper on each get, with no null
      // check. Native errors from either accessor are rethrown.
      SWIGTYPE_p_VecReal ret = new SWIGTYPE_p_VecReal(quadariaPINVOKE.TriShell3dLoadInfo_kapa_ct_get(swigCPtr), true);
      if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Creates and owns a fresh native record.
  /// </summary>
  public TriShell3dLoadInfo() : this(quadariaPINVOKE.new_TriShell3dLoadInfo(), true) {
  }

}

}

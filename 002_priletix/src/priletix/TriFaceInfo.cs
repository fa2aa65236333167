/*
 * Wraps a native record of per-face values, four vector-valued fields and a double area, each read
 * and written through native accessor calls. Vector getters return non-owning wrappers, and
 * disposal deletes the record only when this wrapper owns it.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

public class TriFaceInfo : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set by the constructor; only an owning wrapper deletes the native record, and the flag is
  /// cleared so deletion happens at most once.
  /// </summary>
  public bool swigCMemOwn;

  internal TriFaceInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TriFaceInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TriFaceInfo() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }


  protected virtual void Dispose(bool disposing) {
    // The lock serializes concurrent Dispose calls; a zero handle makes later calls no-ops.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_TriFaceInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public VectVec3d localPos {
    set {
      // A null value is sent as a zero pointer by getCPtr.
      quadariaPINVOKE.TriFaceInfo_localPos_set(swigCPtr, VectVec3d.getCPtr(value));
    } 
    get {
      IntPtr cPtr = quadariaPINVOKE.TriFaceInfo_localPos_get(swigCPtr);
      // The VectVec3d returned does not own its memory and is null when the native getter yields a
      // zero pointer.
      VectVec3d ret = (cPtr == IntPtr.Zero) ? null : new VectVec3d(cPtr, false);
      return ret;
    } 
  }

  public VectVec3d edgeVec {
    set {
      quadariaPINVOKE.TriFaceInfo_edgeVec_set(swigCPtr, VectVec3d.getCPtr(value));
    } 
    get {
      IntPtr cPtr = quadariaPINVOKE.TriFaceInfo_edgeVec_get(swigCPtr);
      VectVec3d ret = (cPtr == IntPtr.Zero) ? null : new VectVec3d(cPtr, false);
      return ret;
    } 
  }

  public VectVec3d edgeUnitVec {
    set {
      quadariaPINVOKE.TriFaceInfo_edgeUnitVec_set(swigCPtr, VectVec3d.getCPtr(value));
    } 
    get {
      IntPtr cPtr = quadariaPINVOKE.TriFaceInfo_edgeUnitVec_get(swigCPtr);
      VectVec3d ret = (cPtr == IntPtr.Zero) ? null : new VectVec3d(cPtr, false);
      return ret;
    } 
  }

  public VectReal edgeLength {
    set {
      quadariaPINVOKE.TriFaceInfo_edgeLength_set(swigCPtr, VectReal.getCPtr(value));
    } 
    get {
      IntPtr cPtr = quadariaPINVOKE.TriFaceInfo_edgeLength_get(swigCPtr);
      VectReal ret = (cPtr == IntPtr.Zero) ? null : new VectReal(cPtr, false);
      return ret;
    } 
  }

  public double area {
    set {
      quadariaPINVOKE.TriFaceInfo_area_set(swigCPtr, value);
    } 
    get {
      double ret = quadariaPINVOKE.TriFaceInfo_area_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Instances built here own their native record.
  /// </summary>
  public TriFaceInfo() : this(quadariaPINVOKE.new_TriFaceInfo(), true) {
  }

}

}

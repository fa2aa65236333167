/*
 * Holds the EC3 utilization breakdown of a beam as one native object: two bending parts, a shear
 * part and stresses. Each is reached through a property that returns a fresh non-owning wrapper.
 * The class owns its native object only when built through the public constructor, and it frees it
 * once, guarded by the ownership flag, either through Dispose or through the finalizer.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class UtilDetailsEC3 : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Public, so outside code can hand ownership over or take it away before Dispose runs.
  /// </summary>
  public bool swigCMemOwn;
  internal UtilDetailsEC3(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(UtilDetailsEC3 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer path passes false but still deletes an owned native object.
  /// </summary>
  ~UtilDetailsEC3() {
    Dispose(false);
  }

  /// <summary>
  /// After an explicit dispose, the finalizer is suppressed so it does not run a second time.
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
          quadariaPINVOKE.delete_UtilDetailsEC3(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public UtilDetailsEC3 assign(UtilDetailsEC3 arg) {
    UtilDetailsEC3 ret = new UtilDetailsEC3(quadariaPINVOKE.UtilDetailsEC3_assign(swigCPtr, UtilDetailsEC3.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void copy(UtilDetailsEC3 orig) {
    quadariaPINVOKE.UtilDetailsEC3_copy(swigCPtr, UtilDetailsEC3.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public UtilBendingBeam bending_Y {
    set {
      quadariaPINVOKE.UtilDetailsEC3_bending_Y_set(swigCPtr, UtilBendingBeam.getCPtr(value));
    } 
    get {
      // Every get builds a new wrapper without ownership, so disposing what a getter returns never
      // deletes the member.
      IntPtr cPtr = quadariaPINVOKE.UtilDetailsEC3_bending_Y_get(swigCPtr);
      UtilBendingBeam ret = (cPtr == IntPtr.Zero) ? null : new UtilBendingBeam(cPtr, false);
      return ret;
    } 
  }

  public UtilBendingBeam bending_Z {
    set {
      // The setter passes value by handle, and a null value goes in as a zero pointer.
      quadariaPINVOKE.UtilDetailsEC3_bending_Z_set(swigCPtr, UtilBendingBeam.getCPtr(value));
    } 
    get {
      IntPtr cPtr = quadariaPINVOKE.UtilDetailsEC3_bending_Z_get(swigCPtr);
      UtilBendingBeam ret = (cPtr == IntPtr.Zero) ? null : new UtilBendingBeam(cPtr, false);
      return ret;
    } 
  }

  public UtilShearBeam shear {
    set {
      quadariaPINVOKE.UtilDetailsEC3_shear_set(swigCPtr, UtilShearBeam.getCPtr(value));
    } 
    get {
      IntPtr cPtr = quadariaPINVOKE.UtilDetailsEC3_shear_get(swigCPtr);
      UtilShearBeam ret = (cPtr == IntPtr.Zero) ? null : new UtilShearBeam(cPtr, false);
      return ret;
    } 
  }

  public StressesBeam stresses {
    set {
      quadariaPINVOKE.UtilDetailsEC3_stresses_set(swigCPtr, StressesBeam.getCPtr(value));
    } 
    get {
      IntPtr cPtr = quadariaPINVOKE.UtilDetailsEC3_stresses_get(swigCPtr);
      StressesBeam ret = (cPtr == IntPtr.Zero) ? null : new StressesBeam(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Returns the native result directly, with no exception check.
  /// </summary>
  public double util() {
    double ret = quadariaPINVOKE.UtilDetailsEC3_util(swigCPtr);
    return ret;
  }

  public UtilDetailsEC3() : this(quadariaPINVOKE.new_UtilDetailsEC3(), true) {
  }

}

}

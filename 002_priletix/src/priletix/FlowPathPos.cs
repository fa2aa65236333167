/*
 * Wraps a native flow-path position record, made of two Vec3d positions and a boundary flag,
 * behind a managed handle. Each property reads or writes the native fields through
 * quadariaPINVOKE. The public constructors create a native instance that this wrapper owns.
 * Dispose or the finalizer deletes it at most once, guarded by the ownership flag and by zeroing
 * the handle.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

/* Data structure presenting a position in a flow path */
public class FlowPathPos : IDisposable {
  /// <summary>
  /// Native pointer. It is zeroed after disposal, so any later Dispose call finds nothing to free.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object. Wrappers built over borrowed pointers pass
  /// false.
  /// </summary>
  public bool swigCMemOwn;

  internal FlowPathPos(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(FlowPathPos obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~FlowPathPos() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // Ownership is cleared before the delete, so a second Dispose, from the finalizer or
          // another thread, cannot free the object twice.
          swigCMemOwn = false;
          quadariaPINVOKE.delete_FlowPathPos(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /* Position of the flow point in a direct nonlinear calculation */
  public Vec3d pos_disp {
    set {
      quadariaPINVOKE.FlowPathPos_pos_disp_set(swigCPtr, Vec3d.getCPtr(value));
    } 
    get {
      IntPtr cPtr = quadariaPINVOKE.FlowPathPos_pos_disp_get(swigCPtr);
      // A zero pointer maps to null. Otherwise the Vec3d is built without ownership, so disposing
      // it is not what frees this native vector.
      Vec3d ret = (cPtr == IntPtr.Zero) ? null : new Vec3d(cPtr, false);
      return ret;
    } 
  }

  /* Global reference position of the flow point */
  public Vec3d pos {
    set {
      quadariaPINVOKE.FlowPathPos_pos_set(swigCPtr, Vec3d.getCPtr(value));
    } 
    get {
      IntPtr cPtr = quadariaPINVOKE.FlowPathPos_pos_get(swigCPtr);
      Vec3d ret = (cPtr == IntPtr.Zero) ? null : new Vec3d(cPtr, false);
      return ret;
    } 
  }

  /* True, if position is located on problem boundary */
  public bool on_boundary {
    set {
      quadariaPINVOKE.FlowPathPos_on_boundary_set(swigCPtr, value);
    } 
    get {
      bool ret = quadariaPINVOKE.FlowPathPos_on_boundary_get(swigCPtr);
      return ret;
    } 
  }

  public FlowPathPos(Vec3d _pos_disp, Vec3d _pos, bool _on_boundary) : this(quadariaPINVOKE.new_FlowPathPos__SWIG_0(Vec3d.getCPtr(_pos_disp), Vec3d.getCPtr(_pos), _on_boundary), true) {
    // Native errors raised during construction are stored as pending and rethrown here.
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public FlowPathPos() : this(quadariaPINVOKE.new_FlowPathPos__SWIG_1(), true) {
  }

}

}

/*
 * Wraps a native uniformly distributed load as a Load subclass, given a Vec3d q and its
 * loadOrientation, with copy, assign and clone. Constructors own their native objects, while
 * assign and both clone overloads wrap their results without ownership. q_local takes a CooSys and
 * returns a new owning Vec3d.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class LoadUniformlyDistributed : Load {
  private HandleRef swigCPtr;

  /// <summary>
  /// The upcast pointer goes to Load and DeepCloneable, while this field keeps the pointer used for
  /// calls specific to this class.
  /// </summary>
  internal LoadUniformlyDistributed(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.LoadUniformlyDistributed_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(LoadUniformlyDistributed obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // The native delete happens here, and base.Dispose then runs with the ownership flag
          // already cleared.
          quadariaPINVOKE.delete_LoadUniformlyDistributed(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// q_orient is sent as an int; this class has no constructor without an orientation.
  /// </summary>
  public LoadUniformlyDistributed(Vec3d q, loadOrientation q_orient) : this(quadariaPINVOKE.new_LoadUniformlyDistributed__SWIG_1(Vec3d.getCPtr(q), (int)q_orient), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copy constructor: a null arg reaches native code as a zero handle.
  /// </summary>
  public LoadUniformlyDistributed(LoadUniformlyDistributed arg) : this(quadariaPINVOKE.new_LoadUniformlyDistributed__SWIG_2(LoadUniformlyDistributed.getCPtr(arg)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public LoadUniformlyDistributed assign(LoadUniformlyDistributed arg) {
    LoadUniformlyDistributed ret = new LoadUniformlyDistributed(quadariaPINVOKE.LoadUniformlyDistributed_assign(swigCPtr, LoadUniformlyDistributed.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override DeepCloneable clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.LoadUniformlyDistributed_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    // clone returns null for a zero pointer and otherwise a non-owning wrapper typed as
    // DeepCloneable.
    LoadUniformlyDistributed ret = (cPtr == IntPtr.Zero) ? null : new LoadUniformlyDistributed(cPtr, false);
    return ret;
  }

  public override DeepCloneable clone() {
    IntPtr cPtr = quadariaPINVOKE.LoadUniformlyDistributed_clone__SWIG_1(swigCPtr);
    LoadUniformlyDistributed ret = (cPtr == IntPtr.Zero) ? null : new LoadUniformlyDistributed(cPtr, false);
    return ret;
  }

  public void copy(Load orig) {
    quadariaPINVOKE.LoadUniformlyDistributed_copy(swigCPtr, Load.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void update(CooSys coosys) {
    // This overrides Load.update, so a call made through a Load reference reaches this native
    // entry.
    quadariaPINVOKE.LoadUniformlyDistributed_update(swigCPtr, CooSys.getCPtr(coosys));
  }

  public Vec3d q_local(CooSys coosys) {
    // The returned Vec3d owns its pointer, and each call creates a new wrapper.
    Vec3d ret = new Vec3d(quadariaPINVOKE.LoadUniformlyDistributed_q_local(swigCPtr, CooSys.getCPtr(coosys)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}

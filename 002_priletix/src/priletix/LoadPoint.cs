/*
 * Wraps a native point load as a Load subclass, built from a force Vec3d, an optional moment Vec3d
 * and an optional loadOrientation. Constructors create owning wrappers, while assign and clone
 * return non-owning ones; globalLoad returns an owning vector and L_global a non-owning one.
 * update has one overload for a Mat33 and one for a CooSys, and the CooSys overload overrides
 * Load.update.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class LoadPoint : Load {
  private HandleRef swigCPtr;

  /// <summary>
  /// The pointer passes through LoadPoint_SWIGUpcast for the Load base, while the raw pointer stays
  /// here for LoadPoint calls.
  /// </summary>
  internal LoadPoint(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.LoadPoint_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(LoadPoint obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Deletes through delete_LoadPoint after clearing the shared flag, so Load's Dispose
          // then skips delete_Load.
          quadariaPINVOKE.delete_LoadPoint(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public LoadPoint(Vec3d f, Vec3d m, loadOrientation orient) : this(quadariaPINVOKE.new_LoadPoint__SWIG_1(Vec3d.getCPtr(f), Vec3d.getCPtr(m), (int)orient), true) {
    // The check runs after the native constructor has returned, because C# allows no code before
    // the this(...) call.
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public LoadPoint(Vec3d f, Vec3d m) : this(quadariaPINVOKE.new_LoadPoint__SWIG_2(Vec3d.getCPtr(f), Vec3d.getCPtr(m)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The orientation crosses as its int value: local 0, global 1, proj 2.
  /// </summary>
  public LoadPoint(Vec3d f, loadOrientation orient) : this(quadariaPINVOKE.new_LoadPoint__SWIG_3(Vec3d.getCPtr(f), (int)orient), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public LoadPoint(Vec3d f) : this(quadariaPINVOKE.new_LoadPoint__SWIG_4(Vec3d.getCPtr(f)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public LoadPoint(LoadPoint arg) : this(quadariaPINVOKE.new_LoadPoint__SWIG_5(LoadPoint.getCPtr(arg)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public LoadPoint assign(LoadPoint arg) {
    // assign wraps the returned pointer without ownership, so disposing the result leaves that
    // native object alone.
    LoadPoint ret = new LoadPoint(quadariaPINVOKE.LoadPoint_assign(swigCPtr, LoadPoint.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override DeepCloneable clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.LoadPoint_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    LoadPoint ret = (cPtr == IntPtr.Zero) ? null : new LoadPoint(cPtr, false);
    return ret;
  }

  public override DeepCloneable clone() {
    IntPtr cPtr = quadariaPINVOKE.LoadPoint_clone__SWIG_1(swigCPtr);
    LoadPoint ret = (cPtr == IntPtr.Zero) ? null : new LoadPoint(cPtr, false);
    return ret;
  }

  public void copy(Load orig) {
    // Load.getCPtr supplies the pointer stored in the Load part, which for a subclass is the
    // upcast one.
    quadariaPINVOKE.LoadPoint_copy(swigCPtr, Load.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void update(SWIGTYPE_p_Mat33 tmat_l2g) {
    quadariaPINVOKE.LoadPoint_update__SWIG_0(swigCPtr, SWIGTYPE_p_Mat33.getCPtr(tmat_l2g));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void update(CooSys coosys) {
    quadariaPINVOKE.LoadPoint_update__SWIG_1(swigCPtr, CooSys.getCPtr(coosys));
  }

  public SWIGTYPE_p_VecReal L_global() {
    SWIGTYPE_p_VecReal ret = new SWIGTYPE_p_VecReal(quadariaPINVOKE.LoadPoint_L_global(swigCPtr), false);
    return ret;
  }

  public SWIGTYPE_p_VecReal globalLoad(CooSys nodal_coosys) {
    // globalLoad marks its VecReal as owner, unlike L_global above, which returns a non-owning
    // wrapper.
    SWIGTYPE_p_VecReal ret = new SWIGTYPE_p_VecReal(quadariaPINVOKE.LoadPoint_globalLoad(swigCPtr, CooSys.getCPtr(nodal_coosys)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}

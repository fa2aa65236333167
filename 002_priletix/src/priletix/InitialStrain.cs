/*
 * Represents a Load that carries an initial elongation and curvature. It can be built from a
 * scalar elongation alone, from a scalar plus a curvature Vec3d, from two Vec3d values, or by
 * copying another InitialStrain. eps0 and kapa0 read the values back as Vec3d. update recomputes
 * the load for a CooSys. Disposal deletes through the derived pointer before Load clears its own.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

/* \class InitialStrain loading.h
   \brief Initial Strain Load for the consideration of pre-strains

 */
public class InitialStrain : Load {
  private HandleRef swigCPtr;

  /// <summary>
  /// Load receives the upcast pointer with the same ownership, while this class keeps the derived
  /// pointer.
  /// </summary>
  internal InitialStrain(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.InitialStrain_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(InitialStrain obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          // Clearing the inherited ownership flag first keeps the base Dispose from deleting the
          // object a second time.
          quadariaPINVOKE.delete_InitialStrain(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Only a double crosses the boundary, and no pending exception is checked afterwards.
  /// </summary>
  public InitialStrain(double eps0) : this(quadariaPINVOKE.new_InitialStrain__SWIG_1(eps0), true) {
  }

  /// <summary>
  /// Mixed overload: a scalar elongation with a curvature vector. Native errors are rethrown below.
  /// </summary>
  public InitialStrain(double eps0, Vec3d kapa0) : this(quadariaPINVOKE.new_InitialStrain__SWIG_2(eps0, Vec3d.getCPtr(kapa0)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Vector overload. Both Vec3d handles go through getCPtr, so a null argument arrives as a zero
  /// pointer.
  /// </summary>
  public InitialStrain(Vec3d eps0, Vec3d kapa0) : this(quadariaPINVOKE.new_InitialStrain__SWIG_3(Vec3d.getCPtr(eps0), Vec3d.getCPtr(kapa0)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public InitialStrain(InitialStrain arg) : this(quadariaPINVOKE.new_InitialStrain__SWIG_4(InitialStrain.getCPtr(arg)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public InitialStrain assign(InitialStrain arg) {
    InitialStrain ret = new InitialStrain(quadariaPINVOKE.InitialStrain_assign(swigCPtr, InitialStrain.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /* returns deepcopy of object*/
  public override DeepCloneable clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.InitialStrain_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    // A zero pointer gives null. The copy is wrapped without ownership and declared as
    // DeepCloneable.
    InitialStrain ret = (cPtr == IntPtr.Zero) ? null : new InitialStrain(cPtr, false);
    return ret;
  }

  public override DeepCloneable clone() {
    IntPtr cPtr = quadariaPINVOKE.InitialStrain_clone__SWIG_1(swigCPtr);
    InitialStrain ret = (cPtr == IntPtr.Zero) ? null : new InitialStrain(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Accepts any Load. Errors from the native copy are rethrown here.
  /// </summary>
  public void copy(Load orig) {
    quadariaPINVOKE.InitialStrain_copy(swigCPtr, Load.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /* update load data according to the given coordinate system*/
  public override void update(CooSys coosys) {
    quadariaPINVOKE.InitialStrain_update(swigCPtr, CooSys.getCPtr(coosys));
  }

  /* the elongation*/
  public Vec3d eps0() {
    // The pointer is wrapped directly, with no null check and without ownership; kapa0 is wrapped
    // the same way.
    Vec3d ret = new Vec3d(quadariaPINVOKE.InitialStrain_eps0(swigCPtr), false);
    return ret;
  }

  /* the curvature*/
  public Vec3d kapa0() {
    Vec3d ret = new Vec3d(quadariaPINVOKE.InitialStrain_kapa0(swigCPtr), false);
    return ret;
  }

}

}

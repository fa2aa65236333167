/*
 * Builds a native shell optimisation element over a vector of TriShell3D elements, with an
 * optional utilisation target and two optional gamma values; shorter overloads leave later values
 * to the native side. optimize sends a force collection and two native int pointers to the native
 * routine, then rethrows any pending native error. Other methods query crushing, whether the
 * initial cross-section is valid, and the optimised cross-section. crosecHasChanged is not
 * overridden here, so it still calls the parent's native entry point.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class RCOptiElementShell_Figueiras : RCOptiElementShell {
  private HandleRef swigCPtr;

  internal RCOptiElementShell_Figueiras(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.RCOptiElementShell_Figueiras_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(RCOptiElementShell_Figueiras obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_RCOptiElementShell_Figueiras(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// A native error while building from elems is rethrown here, before the new wrapper reaches the
  /// caller.
  /// </summary>
  public RCOptiElementShell_Figueiras(VectTriShell3D elems, double util_target, double gamma_c, double gamma_s) : this(quadariaPINVOKE.new_RCOptiElementShell_Figueiras__SWIG_0(VectTriShell3D.getCPtr(elems), util_target, gamma_c, gamma_s), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public RCOptiElementShell_Figueiras(VectTriShell3D elems, double util_target, double gamma_c) : this(quadariaPINVOKE.new_RCOptiElementShell_Figueiras__SWIG_1(VectTriShell3D.getCPtr(elems), util_target, gamma_c), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public RCOptiElementShell_Figueiras(VectTriShell3D elems, double util_target) : this(quadariaPINVOKE.new_RCOptiElementShell_Figueiras__SWIG_2(VectTriShell3D.getCPtr(elems), util_target), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public RCOptiElementShell_Figueiras(VectTriShell3D elems) : this(quadariaPINVOKE.new_RCOptiElementShell_Figueiras__SWIG_3(VectTriShell3D.getCPtr(elems)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override bool concreteCrushed() {
    bool ret = quadariaPINVOKE.RCOptiElementShell_Figueiras_concreteCrushed(swigCPtr);
    return ret;
  }

  public override int nConcreteCrushed() {
    int ret = quadariaPINVOKE.RCOptiElementShell_Figueiras_nConcreteCrushed(swigCPtr);
    return ret;
  }

  /// <summary>
  /// n_changes and n_insufficient are native int pointers rather than C# ref ints, so any count the
  /// native side writes lands in memory those wrappers reference.
  /// </summary>
  public override void optimize(CSForceCollection action, SWIGTYPE_p_int n_changes, SWIGTYPE_p_int n_insufficient) {
    quadariaPINVOKE.RCOptiElementShell_Figueiras_optimize(swigCPtr, CSForceCollection.getCPtr(action), SWIGTYPE_p_int.getCPtr(n_changes), SWIGTYPE_p_int.getCPtr(n_insufficient));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public bool initialCrossSectionIsValid() {
    bool ret = quadariaPINVOKE.RCOptiElementShell_Figueiras_initialCrossSectionIsValid(swigCPtr);
    return ret;
  }

  public Surface3DCroSec optiCroSecAsShell() {
    IntPtr cPtr = quadariaPINVOKE.RCOptiElementShell_Figueiras_optiCroSecAsShell(swigCPtr);
    // The cross-section is wrapped without ownership, so disposing it leaves the native object
    // alone; a zero pointer gives null.
    Surface3DCroSec ret = (cPtr == IntPtr.Zero) ? null : new Surface3DCroSec(cPtr, false);
    return ret;
  }

}

}

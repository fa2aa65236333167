/*
 * Extends Surface3dFirstPrincipalStress with the same int and double constructor and its own res,
 * each going to native functions named for this class.
 */
namespace priletix {
using System;
using System.Runtime.InteropServices;

public class Surface3dSecondPrincipalStress : Surface3dFirstPrincipalStress {
  private HandleRef swigCPtr;

  internal Surface3dSecondPrincipalStress(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.Surface3dSecondPrincipalStress_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Surface3dSecondPrincipalStress obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// For an owning instance, Dispose here calls the delete function once and clears swigCMemOwn;
  /// Surface3dFirstPrincipalStress.Dispose and Surface3DVecEvalStrategy.Dispose then find the flag
  /// false and only reset their handles, so one delete runs in total.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_Surface3dSecondPrincipalStress(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public Surface3dSecondPrincipalStress(int lc, double z) : this(quadariaPINVOKE.new_Surface3dSecondPrincipalStress(lc, z), true) {
  }

  public override SWIGTYPE_p_tvmet__VectorT_real_2_t res(Model model, TriShell3D elem) {
    SWIGTYPE_p_tvmet__VectorT_real_2_t ret = new SWIGTYPE_p_tvmet__VectorT_real_2_t(quadariaPINVOKE.Surface3dSecondPrincipalStress_res(swigCPtr, Model.getCPtr(model), TriShell3D.getCPtr(elem)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}

/*
 * Derives from Surface3dFirstPrincipalKapa and adds an owning constructor that takes an int, plus
 * an override of res that calls its own native function with the unconverted pointer.
 */
namespace priletix {
using System;
using System.Runtime.InteropServices;

public class Surface3dSecondPrincipalKapa : Surface3dFirstPrincipalKapa {
  private HandleRef swigCPtr;

  /// <summary>
  /// Two handles exist, the upcast one in the base chain and the original here; Dispose clears this
  /// one and then calls base.Dispose.
  /// </summary>
  internal Surface3dSecondPrincipalKapa(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.Surface3dSecondPrincipalKapa_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Surface3dSecondPrincipalKapa obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_Surface3dSecondPrincipalKapa(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The wrapper created here owns the native object.
  /// </summary>
  public Surface3dSecondPrincipalKapa(int lc) : this(quadariaPINVOKE.new_Surface3dSecondPrincipalKapa(lc), true) {
  }

  public override SWIGTYPE_p_tvmet__VectorT_real_2_t res(Model model, TriShell3D elem) {
    // Overrides the base res so that the call uses this class's pointer and native entry point.
    SWIGTYPE_p_tvmet__VectorT_real_2_t ret = new SWIGTYPE_p_tvmet__VectorT_real_2_t(quadariaPINVOKE.Surface3dSecondPrincipalKapa_res(swigCPtr, Model.getCPtr(model), TriShell3D.getCPtr(elem)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}

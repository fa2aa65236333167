/*
 * Specializes the evaluation strategy: its public constructor creates an owned native object from
 * an int and a double, and res calls this class's own native function.
 */
namespace priletix {
using System;
using System.Runtime.InteropServices;

public class Surface3dFirstPrincipalStress : Surface3DVecEvalStrategy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the pointer from Surface3dFirstPrincipalStress_SWIGUpcast, while this class
  /// keeps the original for its own calls.
  /// </summary>
  internal Surface3dFirstPrincipalStress(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.Surface3dFirstPrincipalStress_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Surface3dFirstPrincipalStress obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// When this wrapper is the owner, the delete call happens here and the flag is cleared, so the
  /// base Dispose that follows only resets its handle.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_Surface3dFirstPrincipalStress(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public Surface3dFirstPrincipalStress(int lc, double z) : this(quadariaPINVOKE.new_Surface3dFirstPrincipalStress(lc, z), true) {
  }

  public override SWIGTYPE_p_tvmet__VectorT_real_2_t res(Model model, TriShell3D elem) {
    SWIGTYPE_p_tvmet__VectorT_real_2_t ret = new SWIGTYPE_p_tvmet__VectorT_real_2_t(quadariaPINVOKE.Surface3dFirstPrincipalStress_res(swigCPtr, Model.getCPtr(model), TriShell3D.getCPtr(elem)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}

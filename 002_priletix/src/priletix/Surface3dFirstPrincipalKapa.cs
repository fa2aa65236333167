/*
 * Wraps a native evaluation strategy that, for a given model and TriShell3D element, returns a
 * vector result computed in native code. It is built from a single integer lc and plugs into the
 * Surface3DVecEvalStrategy base through res.
 */
namespace priletix {
using System;
using System.Runtime.InteropServices;

/*!
\brief
vector based evaluation strategy for 3D plate and shell structures that returns local first principal curvatures.
*/

public class Surface3dFirstPrincipalKapa : Surface3DVecEvalStrategy {
  private HandleRef swigCPtr;

  internal Surface3dFirstPrincipalKapa(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.Surface3dFirstPrincipalKapa_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal new static HandleRef getCPtr(Surface3dFirstPrincipalKapa obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_Surface3dFirstPrincipalKapa(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// lc is passed unchanged to the native constructor, and the wrapper owns the new object.
  /// </summary>
  public Surface3dFirstPrincipalKapa(int lc) : this(quadariaPINVOKE.new_Surface3dFirstPrincipalKapa(lc), true) {
  }

  /// <summary>
  /// Unlike most results in these wrappers, the returned vector is wrapped with ownership, so
  /// disposing it deletes the native vector; a native error is rethrown before returning.
  /// </summary>
  public override SWIGTYPE_p_tvmet__VectorT_real_2_t res(Model model, TriShell3D elem) {
    SWIGTYPE_p_tvmet__VectorT_real_2_t ret = new SWIGTYPE_p_tvmet__VectorT_real_2_t(quadariaPINVOKE.Surface3dFirstPrincipalKapa_res(swigCPtr, Model.getCPtr(model), TriShell3D.getCPtr(elem)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}

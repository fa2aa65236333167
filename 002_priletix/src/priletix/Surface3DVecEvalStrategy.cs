/*
 * Base wrapper for native evaluation strategies. res sends a Model and a TriShell3D to native code
 * and wraps the returned vector, and setLC passes an int to the native object. With no public
 * constructor, instances come from native pointers or from subclasses such as
 * Surface3dFirstPrincipalStress.
 */
namespace priletix {
using System;
using System.Runtime.InteropServices;

public class Surface3DVecEvalStrategy : global::System.IDisposable {
  private HandleRef swigCPtr;
  public bool swigCMemOwn;

  internal Surface3DVecEvalStrategy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Surface3DVecEvalStrategy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Surface3DVecEvalStrategy() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_Surface3DVecEvalStrategy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Virtual so that subclasses route res to their own native function with their own pointer.
  /// </summary>
  public virtual SWIGTYPE_p_tvmet__VectorT_real_2_t res(Model model, TriShell3D elem) {
    SWIGTYPE_p_tvmet__VectorT_real_2_t ret = new SWIGTYPE_p_tvmet__VectorT_real_2_t(quadariaPINVOKE.Surface3DVecEvalStrategy_res(swigCPtr, Model.getCPtr(model), TriShell3D.getCPtr(elem)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setLC(int lc) {
    quadariaPINVOKE.Surface3DVecEvalStrategy_setLC(swigCPtr, lc);
  }

}

}

/*
 * Base wrapper for native loads, deriving from DeepCloneable; subclasses override clone and update
 * and keep their own typed pointer beside the base one.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class Load : DeepCloneable {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by Load_SWIGUpcast, while this class keeps the
  /// unconverted one for Load calls.
  /// </summary>
  internal Load(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.Load_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Load obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before delete_Load and before base.Dispose runs, so the base
          // finds the flag already false.
          swigCMemOwn = false;
          quadariaPINVOKE.delete_Load(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public override DeepCloneable clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.Load_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    Load ret = (cPtr == IntPtr.Zero) ? null : new Load(cPtr, false);
    return ret;
  }

  public override DeepCloneable clone() {
    IntPtr cPtr = quadariaPINVOKE.Load_clone__SWIG_1(swigCPtr);
    Load ret = (cPtr == IntPtr.Zero) ? null : new Load(cPtr, false);
    return ret;
  }

  public virtual void update(CooSys coosys) {
    quadariaPINVOKE.Load_update(swigCPtr, CooSys.getCPtr(coosys));
  }

  public enum DOF {
    /// <summary>
    /// Members take the implicit values 0 to 5 in declaration order.
    /// </summary>
    x_t,
    y_t,
    z_t,
    x_r,
    y_r,
    z_r
  }

  public enum loadOrientation {
    local,
    global,
    proj
  }

}

}

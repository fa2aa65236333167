/*
 * Adds only constructors to the Figueiras element; each one calls its own native constructor with
 * the same elems, util_target, gamma_c and gamma_s arguments, and shorter overloads omit trailing
 * ones. All other methods are inherited and run on the Figueiras-level pointer that this class's
 * internal constructor hands to the base.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class RCOptiElementShell_Marti : RCOptiElementShell_Figueiras {
  private HandleRef swigCPtr;

  /// <summary>
  /// Every level keeps its own swigCPtr: this one holds the Marti pointer, while the base levels
  /// hold their upcast forms.
  /// </summary>
  internal RCOptiElementShell_Marti(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.RCOptiElementShell_Marti_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(RCOptiElementShell_Marti obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The Marti delete runs first and clears the shared flag, so the Figueiras and
        // RCOptiElementShell Dispose calls that follow skip their own deletes.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_RCOptiElementShell_Marti(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public RCOptiElementShell_Marti(VectTriShell3D elems, double util_target, double gamma_c, double gamma_s) : this(quadariaPINVOKE.new_RCOptiElementShell_Marti__SWIG_0(VectTriShell3D.getCPtr(elems), util_target, gamma_c, gamma_s), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public RCOptiElementShell_Marti(VectTriShell3D elems, double util_target, double gamma_c) : this(quadariaPINVOKE.new_RCOptiElementShell_Marti__SWIG_1(VectTriShell3D.getCPtr(elems), util_target, gamma_c), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public RCOptiElementShell_Marti(VectTriShell3D elems, double util_target) : this(quadariaPINVOKE.new_RCOptiElementShell_Marti__SWIG_2(VectTriShell3D.getCPtr(elems), util_target), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public RCOptiElementShell_Marti(VectTriShell3D elems) : this(quadariaPINVOKE.new_RCOptiElementShell_Marti__SWIG_3(VectTriShell3D.getCPtr(elems)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

}

}

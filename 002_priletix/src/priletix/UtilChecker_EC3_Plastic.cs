/*
 * Exposes a native plastic utilization checker to C# by deriving from UtilChecker_EC3_Elastic and
 * forwarding every call through quadariaPINVOKE with the stored handle. The internal constructor
 * hands an upcast pointer to the base wrapper and keeps the derived pointer here. The ownership
 * flag decides whether Dispose deletes the native object. After native calls that can fail, a
 * pending SWIGPendingException is retrieved and rethrown in C#.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class UtilChecker_EC3_Plastic : UtilChecker_EC3_Elastic {
  /// <summary>
  /// Pointer to the derived native object, kept separate from the upcast pointer handed to the base
  /// constructor.
  /// </summary>
  private HandleRef swigCPtr;

  internal UtilChecker_EC3_Plastic(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.UtilChecker_EC3_Plastic_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so the native side receives a null pointer instead of the
  /// call throwing in C#.
  /// </summary>
  internal static HandleRef getCPtr(UtilChecker_EC3_Plastic obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The flag is cleared before the delete, so a later Dispose finds it false and never
        // deletes the same object twice.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_UtilChecker_EC3_Plastic(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs on every call, even when this handle was already zero.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Every public constructor wraps the new native object with ownership (true). The shorter
  /// overloads call separate native constructors that leave out gamma_m1, or both gamma values. The
  /// exception check only runs after the chained constructor has already wrapped the returned
  /// pointer.
  /// </summary>
  public UtilChecker_EC3_Plastic(CSForceCollection action, BucklingLength bkl_len, double gamma_m0, double gamma_m1) : this(quadariaPINVOKE.new_UtilChecker_EC3_Plastic__SWIG_0(CSForceCollection.getCPtr(action), BucklingLength.getCPtr(bkl_len), gamma_m0, gamma_m1), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public UtilChecker_EC3_Plastic(CSForceCollection action, BucklingLength bkl_len, double gamma_m0) : this(quadariaPINVOKE.new_UtilChecker_EC3_Plastic__SWIG_1(CSForceCollection.getCPtr(action), BucklingLength.getCPtr(bkl_len), gamma_m0), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public UtilChecker_EC3_Plastic(CSForceCollection action, BucklingLength bkl_len) : this(quadariaPINVOKE.new_UtilChecker_EC3_Plastic__SWIG_2(CSForceCollection.getCPtr(action), BucklingLength.getCPtr(bkl_len)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public UtilChecker_EC3_Plastic(UtilChecker_EC3_Plastic arg, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) : this(quadariaPINVOKE.new_UtilChecker_EC3_Plastic__SWIG_3(UtilChecker_EC3_Plastic.getCPtr(arg), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public UtilChecker_EC3_Plastic(UtilChecker_EC3_Plastic arg) : this(quadariaPINVOKE.new_UtilChecker_EC3_Plastic__SWIG_4(UtilChecker_EC3_Plastic.getCPtr(arg)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned wrapper does not own its pointer, so disposing it never deletes that native
  /// object.
  /// </summary>
  public UtilChecker_EC3_Plastic assign(UtilChecker_EC3_Plastic arg) {
    UtilChecker_EC3_Plastic ret = new UtilChecker_EC3_Plastic(quadariaPINVOKE.UtilChecker_EC3_Plastic_assign(swigCPtr, UtilChecker_EC3_Plastic.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared as UtilChecker but builds a UtilChecker_EC3_Plastic. A zero pointer gives null, and
  /// the result is wrapped without ownership.
  /// </summary>
  public override UtilChecker clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.UtilChecker_EC3_Plastic_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    UtilChecker_EC3_Plastic ret = (cPtr == IntPtr.Zero) ? null : new UtilChecker_EC3_Plastic(cPtr, false);
    return ret;
  }

  public override UtilChecker clone() {
    IntPtr cPtr = quadariaPINVOKE.UtilChecker_EC3_Plastic_clone__SWIG_1(swigCPtr);
    UtilChecker_EC3_Plastic ret = (cPtr == IntPtr.Zero) ? null : new UtilChecker_EC3_Plastic(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Any UtilChecker is accepted and passed by its base pointer. The native object behind this
  /// wrapper is changed in place.
  /// </summary>
  public void copy(UtilChecker orig, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    quadariaPINVOKE.UtilChecker_EC3_Plastic_copy__SWIG_0(swigCPtr, UtilChecker.getCPtr(orig), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public void copy(UtilChecker orig) {
    quadariaPINVOKE.UtilChecker_EC3_Plastic_copy__SWIG_1(swigCPtr, UtilChecker.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

}

}

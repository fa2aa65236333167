/*
 * Wraps a native beam state implementation that is built from up to four numbers (gamma_m0,
 * gamma_m1, zg, eps) and forwards clone, accept and utilization to its own native entry points.
 * The handle stored here points to the object as this class, while the base keeps the upcast
 * handle. utilization_details and calculation_details return detail objects from the native state
 * through wrappers that do not own them.
 */
using System;
using System.Runtime.InteropServices;

namespace priletix {
public class CroSecStateImp_LinearElastic_Beam_EC3 : CroSecStateImp {
  /// <summary>
  /// This private field hides the base field of the same name; it holds the pointer as this class,
  /// while the base field holds the upcast one.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The pointer is upcast before it reaches the base constructor, which also records cMemoryOwn in
  /// the one flag used by both levels.
  /// </summary>
  internal CroSecStateImp_LinearElastic_Beam_EC3(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.CroSecStateImp_LinearElastic_Beam_EC3_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CroSecStateImp_LinearElastic_Beam_EC3 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Example: for an owned instance, this override sets the flag to false and calls
  /// delete_CroSecStateImp_LinearElastic_Beam_EC3 once. base.Dispose then sees false and only
  /// zeroes its handle. Running the base first would delete through the base class's entry point
  /// instead.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_CroSecStateImp_LinearElastic_Beam_EC3(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // This call stays inside the same lock and runs after the flag has been cleared.
      base.Dispose(disposing);
    }
  }

  public CroSecStateImp_LinearElastic_Beam_EC3(double gamma_m0, double gamma_m1, double zg, double eps) : this(quadariaPINVOKE.new_CroSecStateImp_LinearElastic_Beam_EC3__SWIG_0(gamma_m0, gamma_m1, zg, eps), true) {
  }

  /// <summary>
  /// The shorter overloads call separate native constructors that take only the leading arguments,
  /// so the native side sets the values left out.
  /// </summary>
  public CroSecStateImp_LinearElastic_Beam_EC3(double gamma_m0, double gamma_m1, double zg) : this(quadariaPINVOKE.new_CroSecStateImp_LinearElastic_Beam_EC3__SWIG_1(gamma_m0, gamma_m1, zg), true) {
  }

  public CroSecStateImp_LinearElastic_Beam_EC3(double gamma_m0, double gamma_m1) : this(quadariaPINVOKE.new_CroSecStateImp_LinearElastic_Beam_EC3__SWIG_2(gamma_m0, gamma_m1), true) {
  }

  public CroSecStateImp_LinearElastic_Beam_EC3(double gamma_m0) : this(quadariaPINVOKE.new_CroSecStateImp_LinearElastic_Beam_EC3__SWIG_3(gamma_m0), true) {
  }

  /// <summary>
  /// Takes no arguments; all four values come from the native constructor.
  /// </summary>
  public CroSecStateImp_LinearElastic_Beam_EC3() : this(quadariaPINVOKE.new_CroSecStateImp_LinearElastic_Beam_EC3__SWIG_4(), true) {
  }

  public override CroSecStateImp clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.CroSecStateImp_LinearElastic_Beam_EC3_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    // The result is typed as the base class but is this derived wrapper, so callers can downcast
    // it; it does not own the clone.
    CroSecStateImp_LinearElastic_Beam_EC3 ret = (cPtr == IntPtr.Zero) ? null : new CroSecStateImp_LinearElastic_Beam_EC3(cPtr, false);
    return ret;
  }

  public override CroSecStateImp clone() {
    IntPtr cPtr = quadariaPINVOKE.CroSecStateImp_LinearElastic_Beam_EC3_clone__SWIG_1(swigCPtr);
    CroSecStateImp_LinearElastic_Beam_EC3 ret = (cPtr == IntPtr.Zero) ? null : new CroSecStateImp_LinearElastic_Beam_EC3(cPtr, false);
    return ret;
  }

  public override void accept(CroSecStateVisitor visitor) {
    quadariaPINVOKE.CroSecStateImp_LinearElastic_Beam_EC3_accept(swigCPtr, CroSecStateVisitor.getCPtr(visitor));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override double utilization(Element elem, ActionVisitor action, BucklingLength bkl_len, ElementCroSec crosec, bool can_buckle) {
    // Uses this class's handle and entry point, so the call goes to this implementation's native
    // utilization.
    double ret = quadariaPINVOKE.CroSecStateImp_LinearElastic_Beam_EC3_utilization(swigCPtr, Element.getCPtr(elem), ActionVisitor.getCPtr(action), BucklingLength.getCPtr(bkl_len), ElementCroSec.getCPtr(crosec), can_buckle);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public UtilDetailsEC3 utilization_details() {
    // The wrapper does not own its native object, so disposing it deletes nothing.
    UtilDetailsEC3 ret = new UtilDetailsEC3(quadariaPINVOKE.CroSecStateImp_LinearElastic_Beam_EC3_utilization_details(swigCPtr), false);
    return ret;
  }

  public CalcDetailsEC3 calculation_details() {
    CalcDetailsEC3 ret = new CalcDetailsEC3(quadariaPINVOKE.CroSecStateImp_LinearElastic_Beam_EC3_calculation_details(swigCPtr), false);
    return ret;
  }

}

}

/*
 * Wraps a native cross-section state derived from CroSecState. It is created bare or from a
 * VectElem, with a buckling flag and up to five trailing numbers: target_util, gamma_m0, gamma_m1,
 * zg and eps. Each shorter constructor calls its own native overload that omits the trailing
 * arguments, so the missing values are settled natively. init can later re-apply elements and the
 * buckling flag, while copy, clone and assign duplicate state through native calls. Ownership
 * tracked in the base class controls whether Dispose deletes the object.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class ElasticCroSecState_EC3 : CroSecState {
  /// <summary>
  /// Typed pointer for this class's own calls; CroSecState holds the upcast pointer.
  /// </summary>
  private HandleRef swigCPtr;

  internal ElasticCroSecState_EC3(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.ElasticCroSecState_EC3_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null argument maps to a zero HandleRef, so a missing state can be passed to native code.
  /// </summary>
  internal static HandleRef getCPtr(ElasticCroSecState_EC3 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Under a lock on the wrapper, deletes the native object only if owned, clearing ownership
  /// first. It then zeroes the handle and always disposes the base.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_ElasticCroSecState_EC3(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// These overloads take no pointer arguments and skip the pending-exception check. For example,
  /// new ElasticCroSecState_EC3(true, 0.9) reaches new_ElasticCroSecState_EC3__SWIG_4 with only
  /// those two values.
  /// </summary>
  public ElasticCroSecState_EC3(bool can_buckle, double target_util, double gamma_m0, double gamma_m1, double zg, double eps) : this(quadariaPINVOKE.new_ElasticCroSecState_EC3__SWIG_0(can_buckle, target_util, gamma_m0, gamma_m1, zg, eps), true) {
  }

  public ElasticCroSecState_EC3(bool can_buckle, double target_util, double gamma_m0, double gamma_m1, double zg) : this(quadariaPINVOKE.new_ElasticCroSecState_EC3__SWIG_1(can_buckle, target_util, gamma_m0, gamma_m1, zg), true) {
  }

  public ElasticCroSecState_EC3(bool can_buckle, double target_util, double gamma_m0, double gamma_m1) : this(quadariaPINVOKE.new_ElasticCroSecState_EC3__SWIG_2(can_buckle, target_util, gamma_m0, gamma_m1), true) {
  }

  public ElasticCroSecState_EC3(bool can_buckle, double target_util, double gamma_m0) : this(quadariaPINVOKE.new_ElasticCroSecState_EC3__SWIG_3(can_buckle, target_util, gamma_m0), true) {
  }

  public ElasticCroSecState_EC3(bool can_buckle, double target_util) : this(quadariaPINVOKE.new_ElasticCroSecState_EC3__SWIG_4(can_buckle, target_util), true) {
  }

  public ElasticCroSecState_EC3(bool can_buckle) : this(quadariaPINVOKE.new_ElasticCroSecState_EC3__SWIG_5(can_buckle), true) {
  }

  public ElasticCroSecState_EC3() : this(quadariaPINVOKE.new_ElasticCroSecState_EC3__SWIG_6(), true) {
  }

  /// <summary>
  /// Overloads taking a VectElem pass its pointer, so a null elems arrives natively as zero. After
  /// the native constructor returns, they rethrow any exception it queued.
  /// </summary>
  public ElasticCroSecState_EC3(VectElem elems, bool can_buckle, double target_util, double gamma_m0, double gamma_m1, double zg, double eps) : this(quadariaPINVOKE.new_ElasticCroSecState_EC3__SWIG_7(VectElem.getCPtr(elems), can_buckle, target_util, gamma_m0, gamma_m1, zg, eps), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public ElasticCroSecState_EC3(VectElem elems, bool can_buckle, double target_util, double gamma_m0, double gamma_m1, double zg) : this(quadariaPINVOKE.new_ElasticCroSecState_EC3__SWIG_8(VectElem.getCPtr(elems), can_buckle, target_util, gamma_m0, gamma_m1, zg), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public ElasticCroSecState_EC3(VectElem elems, bool can_buckle, double target_util, double gamma_m0, double gamma_m1) : this(quadariaPINVOKE.new_ElasticCroSecState_EC3__SWIG_9(VectElem.getCPtr(elems), can_buckle, target_util, gamma_m0, gamma_m1), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public ElasticCroSecState_EC3(VectElem elems, bool can_buckle, double target_util, double gamma_m0) : this(quadariaPINVOKE.new_ElasticCroSecState_EC3__SWIG_10(VectElem.getCPtr(elems), can_buckle, target_util, gamma_m0), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public ElasticCroSecState_EC3(VectElem elems, bool can_buckle, double target_util) : this(quadariaPINVOKE.new_ElasticCroSecState_EC3__SWIG_11(VectElem.getCPtr(elems), can_buckle, target_util), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public ElasticCroSecState_EC3(VectElem elems, bool can_buckle) : this(quadariaPINVOKE.new_ElasticCroSecState_EC3__SWIG_12(VectElem.getCPtr(elems), can_buckle), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public ElasticCroSecState_EC3(VectElem elems) : this(quadariaPINVOKE.new_ElasticCroSecState_EC3__SWIG_13(VectElem.getCPtr(elems)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public ElasticCroSecState_EC3(ElasticCroSecState_EC3 arg) : this(quadariaPINVOKE.new_ElasticCroSecState_EC3__SWIG_14(ElasticCroSecState_EC3.getCPtr(arg)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The result is a non-owning wrapper over the pointer native assign returns.
  /// </summary>
  public ElasticCroSecState_EC3 assign(ElasticCroSecState_EC3 arg) {
    ElasticCroSecState_EC3 ret = new ElasticCroSecState_EC3(quadariaPINVOKE.ElasticCroSecState_EC3_assign(swigCPtr, ElasticCroSecState_EC3.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns null for a zero pointer, otherwise a clone wrapped without ownership.
  /// </summary>
  public virtual ElasticCroSecState_EC3 clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.ElasticCroSecState_EC3_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    ElasticCroSecState_EC3 ret = (cPtr == IntPtr.Zero) ? null : new ElasticCroSecState_EC3(cPtr, false);
    return ret;
  }

  public virtual ElasticCroSecState_EC3 clone() {
    IntPtr cPtr = quadariaPINVOKE.ElasticCroSecState_EC3_clone__SWIG_1(swigCPtr);
    ElasticCroSecState_EC3 ret = (cPtr == IntPtr.Zero) ? null : new ElasticCroSecState_EC3(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Accepts any CroSecState handle, forwards it with this object's typed pointer, then rethrows
  /// any native exception.
  /// </summary>
  public void copy(CroSecState orig) {
    quadariaPINVOKE.ElasticCroSecState_EC3_copy(swigCPtr, CroSecState.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overrides the base init, forwarding elems and can_buckle to the native object and checking for
  /// a pending exception afterwards.
  /// </summary>
  public override void init(VectElem elems, bool can_buckle) {
    quadariaPINVOKE.ElasticCroSecState_EC3_init(swigCPtr, VectElem.getCPtr(elems), can_buckle);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

}

}

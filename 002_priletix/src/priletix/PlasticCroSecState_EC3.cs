/*
 * Exposes a native cross-section state object, derived from ElasticCroSecState_EC3, to managed
 * code. A ladder of constructor overloads, with or without an element collection, each call their
 * own native constructor. Trailing arguments that are left off are simply not sent, so their
 * values come from the native side. After construction, init rebinds the state to a set of
 * elements, copy and assign take state from another object, and the clone forms wrap new native
 * copies. Native errors from element-related calls are rethrown as managed exceptions.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class PlasticCroSecState_EC3 : ElasticCroSecState_EC3 {
  private HandleRef swigCPtr;

  /// <summary>
  /// Base and subclass each keep a handle, but they share one ownership flag. The base handle holds
  /// the upcast pointer.
  /// </summary>
  internal PlasticCroSecState_EC3(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.PlasticCroSecState_EC3_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PlasticCroSecState_EC3 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing the shared flag first means base.Dispose, and any later Dispose call, will
          // not delete this native object again.
          swigCMemOwn = false;
          quadariaPINVOKE.delete_PlasticCroSecState_EC3(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// This is the fullest element-free form. Each shorter overload below drops the last parameter
  /// and calls a different native entry. For example, the two-argument form sends only can_buckle
  /// and target_util.
  /// </summary>
  public PlasticCroSecState_EC3(bool can_buckle, double target_util, double gamma_m0, double gamma_m1, double zg, double eps) : this(quadariaPINVOKE.new_PlasticCroSecState_EC3__SWIG_0(can_buckle, target_util, gamma_m0, gamma_m1, zg, eps), true) {
  }

  public PlasticCroSecState_EC3(bool can_buckle, double target_util, double gamma_m0, double gamma_m1, double zg) : this(quadariaPINVOKE.new_PlasticCroSecState_EC3__SWIG_1(can_buckle, target_util, gamma_m0, gamma_m1, zg), true) {
  }

  public PlasticCroSecState_EC3(bool can_buckle, double target_util, double gamma_m0, double gamma_m1) : this(quadariaPINVOKE.new_PlasticCroSecState_EC3__SWIG_2(can_buckle, target_util, gamma_m0, gamma_m1), true) {
  }

  public PlasticCroSecState_EC3(bool can_buckle, double target_util, double gamma_m0) : this(quadariaPINVOKE.new_PlasticCroSecState_EC3__SWIG_3(can_buckle, target_util, gamma_m0), true) {
  }

  public PlasticCroSecState_EC3(bool can_buckle, double target_util) : this(quadariaPINVOKE.new_PlasticCroSecState_EC3__SWIG_4(can_buckle, target_util), true) {
  }

  public PlasticCroSecState_EC3(bool can_buckle) : this(quadariaPINVOKE.new_PlasticCroSecState_EC3__SWIG_5(can_buckle), true) {
  }

  public PlasticCroSecState_EC3() : this(quadariaPINVOKE.new_PlasticCroSecState_EC3__SWIG_6(), true) {
  }

  /// <summary>
  /// These forms take an element collection. A null VectElem reaches native code as a null pointer.
  /// If native code raises an error, the constructor throws, so the caller never receives the new
  /// wrapper.
  /// </summary>
  public PlasticCroSecState_EC3(VectElem elems, bool can_buckle, double target_util, double gamma_m0, double gamma_m1, double zg, double eps) : this(quadariaPINVOKE.new_PlasticCroSecState_EC3__SWIG_7(VectElem.getCPtr(elems), can_buckle, target_util, gamma_m0, gamma_m1, zg, eps), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public PlasticCroSecState_EC3(VectElem elems, bool can_buckle, double target_util, double gamma_m0, double gamma_m1, double zg) : this(quadariaPINVOKE.new_PlasticCroSecState_EC3__SWIG_8(VectElem.getCPtr(elems), can_buckle, target_util, gamma_m0, gamma_m1, zg), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public PlasticCroSecState_EC3(VectElem elems, bool can_buckle, double target_util, double gamma_m0, double gamma_m1) : this(quadariaPINVOKE.new_PlasticCroSecState_EC3__SWIG_9(VectElem.getCPtr(elems), can_buckle, target_util, gamma_m0, gamma_m1), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public PlasticCroSecState_EC3(VectElem elems, bool can_buckle, double target_util, double gamma_m0) : this(quadariaPINVOKE.new_PlasticCroSecState_EC3__SWIG_10(VectElem.getCPtr(elems), can_buckle, target_util, gamma_m0), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public PlasticCroSecState_EC3(VectElem elems, bool can_buckle, double target_util) : this(quadariaPINVOKE.new_PlasticCroSecState_EC3__SWIG_11(VectElem.getCPtr(elems), can_buckle, target_util), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public PlasticCroSecState_EC3(VectElem elems, bool can_buckle) : this(quadariaPINVOKE.new_PlasticCroSecState_EC3__SWIG_12(VectElem.getCPtr(elems), can_buckle), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The shortest element form sends only the collection; every flag and factor is left to the
  /// native constructor.
  /// </summary>
  public PlasticCroSecState_EC3(VectElem elems) : this(quadariaPINVOKE.new_PlasticCroSecState_EC3__SWIG_13(VectElem.getCPtr(elems)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This copy constructor has native code build a new object from arg. The new wrapper owns it and
  /// deletes it on Dispose.
  /// </summary>
  public PlasticCroSecState_EC3(PlasticCroSecState_EC3 arg) : this(quadariaPINVOKE.new_PlasticCroSecState_EC3__SWIG_14(PlasticCroSecState_EC3.getCPtr(arg)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public PlasticCroSecState_EC3 assign(PlasticCroSecState_EC3 arg) {
    // The result of assign is wrapped without ownership, so disposing the returned wrapper deletes
    // nothing.
    PlasticCroSecState_EC3 ret = new PlasticCroSecState_EC3(quadariaPINVOKE.PlasticCroSecState_EC3_assign(swigCPtr, PlasticCroSecState_EC3.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The map handle is passed unchanged to the native clone. The result is typed as the base class
  /// but built as this class's wrapper, without ownership, and is null on a zero pointer.
  /// </summary>
  public override ElasticCroSecState_EC3 clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.PlasticCroSecState_EC3_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    PlasticCroSecState_EC3 ret = (cPtr == IntPtr.Zero) ? null : new PlasticCroSecState_EC3(cPtr, false);
    return ret;
  }

  /// <summary>
  /// This clone form takes no map and otherwise wraps its result the same way as the form above.
  /// </summary>
  public override ElasticCroSecState_EC3 clone() {
    IntPtr cPtr = quadariaPINVOKE.PlasticCroSecState_EC3_clone__SWIG_1(swigCPtr);
    PlasticCroSecState_EC3 ret = (cPtr == IntPtr.Zero) ? null : new PlasticCroSecState_EC3(cPtr, false);
    return ret;
  }

  public void copy(CroSecState orig) {
    // The parameter is the base CroSecState, so any state type can be passed. Whether it fits is
    // decided in native code, and errors from there are rethrown below.
    quadariaPINVOKE.PlasticCroSecState_EC3_copy(swigCPtr, CroSecState.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Because this is an override, calls made through an ElasticCroSecState_EC3 or CroSecState
  /// reference also reach this native init.
  /// </summary>
  public override void init(VectElem elems, bool can_buckle) {
    quadariaPINVOKE.PlasticCroSecState_EC3_init(swigCPtr, VectElem.getCPtr(elems), can_buckle);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

}

}

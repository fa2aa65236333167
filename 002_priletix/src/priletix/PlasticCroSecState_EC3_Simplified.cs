/*
 * Wraps a native simplified plastic cross-section state that derives directly from CroSecState,
 * not from the elastic state. It offers constructors with and without an element collection, a
 * copy constructor, assign, copy from any CroSecState, init to rebind elements, and two clone
 * forms. Its clone methods are declared virtual here rather than overriding, and they return this
 * class's own type. Any native error raised during element-related calls or copying comes back as
 * a managed exception.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class PlasticCroSecState_EC3_Simplified : CroSecState {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base keeps the pointer upcast to CroSecState, and this class keeps the original for its
  /// own entry points. Both use one ownership flag.
  /// </summary>
  internal PlasticCroSecState_EC3_Simplified(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.PlasticCroSecState_EC3_Simplified_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PlasticCroSecState_EC3_Simplified obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing the flag before deleting keeps base.Dispose and repeated calls from deleting
          // the same native object twice.
          swigCMemOwn = false;
          quadariaPINVOKE.delete_PlasticCroSecState_EC3_Simplified(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Only can_buckle and target_util can be set from managed code. Each shorter overload leaves the
  /// remaining values to the native constructor.
  /// </summary>
  public PlasticCroSecState_EC3_Simplified(bool can_buckle, double target_util) : this(quadariaPINVOKE.new_PlasticCroSecState_EC3_Simplified__SWIG_0(can_buckle, target_util), true) {
  }

  public PlasticCroSecState_EC3_Simplified(bool can_buckle) : this(quadariaPINVOKE.new_PlasticCroSecState_EC3_Simplified__SWIG_1(can_buckle), true) {
  }

  public PlasticCroSecState_EC3_Simplified() : this(quadariaPINVOKE.new_PlasticCroSecState_EC3_Simplified__SWIG_2(), true) {
  }

  /// <summary>
  /// These forms bind to an element collection at construction. If native code raises an error, the
  /// constructor throws and no wrapper reaches the caller.
  /// </summary>
  public PlasticCroSecState_EC3_Simplified(VectElem elems, bool can_buckle, double target_util) : this(quadariaPINVOKE.new_PlasticCroSecState_EC3_Simplified__SWIG_3(VectElem.getCPtr(elems), can_buckle, target_util), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public PlasticCroSecState_EC3_Simplified(VectElem elems, bool can_buckle) : this(quadariaPINVOKE.new_PlasticCroSecState_EC3_Simplified__SWIG_4(VectElem.getCPtr(elems), can_buckle), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public PlasticCroSecState_EC3_Simplified(VectElem elems) : this(quadariaPINVOKE.new_PlasticCroSecState_EC3_Simplified__SWIG_5(VectElem.getCPtr(elems)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This copy constructor wraps a new native object built from arg, and the wrapper owns it.
  /// </summary>
  public PlasticCroSecState_EC3_Simplified(PlasticCroSecState_EC3_Simplified arg) : this(quadariaPINVOKE.new_PlasticCroSecState_EC3_Simplified__SWIG_6(PlasticCroSecState_EC3_Simplified.getCPtr(arg)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public PlasticCroSecState_EC3_Simplified assign(PlasticCroSecState_EC3_Simplified arg) {
    // The returned wrapper does not own its pointer, so disposing it deletes nothing.
    PlasticCroSecState_EC3_Simplified ret = new PlasticCroSecState_EC3_Simplified(quadariaPINVOKE.PlasticCroSecState_EC3_Simplified_assign(swigCPtr, PlasticCroSecState_EC3_Simplified.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The map handle goes to the native clone unchanged. The clone is wrapped without ownership and
  /// is null when native code returns a zero pointer.
  /// </summary>
  public virtual PlasticCroSecState_EC3_Simplified clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.PlasticCroSecState_EC3_Simplified_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    PlasticCroSecState_EC3_Simplified ret = (cPtr == IntPtr.Zero) ? null : new PlasticCroSecState_EC3_Simplified(cPtr, false);
    return ret;
  }

  public virtual PlasticCroSecState_EC3_Simplified clone() {
    IntPtr cPtr = quadariaPINVOKE.PlasticCroSecState_EC3_Simplified_clone__SWIG_1(swigCPtr);
    PlasticCroSecState_EC3_Simplified ret = (cPtr == IntPtr.Zero) ? null : new PlasticCroSecState_EC3_Simplified(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Any CroSecState can be the source; compatibility is checked, if at all, on the native side.
  /// </summary>
  public void copy(CroSecState orig) {
    quadariaPINVOKE.PlasticCroSecState_EC3_Simplified_copy(swigCPtr, CroSecState.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This overrides the CroSecState init, so rebinding through a base reference calls this native
  /// entry.
  /// </summary>
  public override void init(VectElem elems, bool can_buckle) {
    quadariaPINVOKE.PlasticCroSecState_EC3_Simplified_init(swigCPtr, VectElem.getCPtr(elems), can_buckle);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

}

}

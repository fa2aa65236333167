/*
 * Wraps a native simplified cross-section state derived from CroSecState. It is made bare or from
 * a VectElem, with an optional buckling flag and target_util. Its shape matches the fuller EC3
 * state wrapper but has only these two settings. Every operation is a quadariaPINVOKE call on the
 * stored pointer, and ownership decides whether Dispose deletes the native object.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class ElasticCroSecState_EC3_Simplified : CroSecState {
  /// <summary>
  /// Typed native pointer; the upcast pointer lives in CroSecState.
  /// </summary>
  private HandleRef swigCPtr;

  internal ElasticCroSecState_EC3_Simplified(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.ElasticCroSecState_EC3_Simplified_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ElasticCroSecState_EC3_Simplified obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Ownership is cleared before delete_ElasticCroSecState_EC3_Simplified, so a second Dispose
  /// under the same lock finds nothing to delete. The handle is then zeroed and base disposal
  /// follows.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_ElasticCroSecState_EC3_Simplified(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Overloads drop arguments from the right, each mapping to its own native constructor. These
  /// three take no pointers and do not check for pending exceptions.
  /// </summary>
  public ElasticCroSecState_EC3_Simplified(bool can_buckle, double target_util) : this(quadariaPINVOKE.new_ElasticCroSecState_EC3_Simplified__SWIG_0(can_buckle, target_util), true) {
  }

  public ElasticCroSecState_EC3_Simplified(bool can_buckle) : this(quadariaPINVOKE.new_ElasticCroSecState_EC3_Simplified__SWIG_1(can_buckle), true) {
  }

  public ElasticCroSecState_EC3_Simplified() : this(quadariaPINVOKE.new_ElasticCroSecState_EC3_Simplified__SWIG_2(), true) {
  }

  /// <summary>
  /// The VectElem overloads and the copy constructor pass pointers and rethrow a native exception
  /// if one was queued during construction.
  /// </summary>
  public ElasticCroSecState_EC3_Simplified(VectElem elems, bool can_buckle, double target_util) : this(quadariaPINVOKE.new_ElasticCroSecState_EC3_Simplified__SWIG_3(VectElem.getCPtr(elems), can_buckle, target_util), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public ElasticCroSecState_EC3_Simplified(VectElem elems, bool can_buckle) : this(quadariaPINVOKE.new_ElasticCroSecState_EC3_Simplified__SWIG_4(VectElem.getCPtr(elems), can_buckle), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public ElasticCroSecState_EC3_Simplified(VectElem elems) : this(quadariaPINVOKE.new_ElasticCroSecState_EC3_Simplified__SWIG_5(VectElem.getCPtr(elems)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public ElasticCroSecState_EC3_Simplified(ElasticCroSecState_EC3_Simplified arg) : this(quadariaPINVOKE.new_ElasticCroSecState_EC3_Simplified__SWIG_6(ElasticCroSecState_EC3_Simplified.getCPtr(arg)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a non-owning wrapper, so its Dispose never deletes the native object it points to.
  /// </summary>
  public ElasticCroSecState_EC3_Simplified assign(ElasticCroSecState_EC3_Simplified arg) {
    ElasticCroSecState_EC3_Simplified ret = new ElasticCroSecState_EC3_Simplified(quadariaPINVOKE.ElasticCroSecState_EC3_Simplified_assign(swigCPtr, ElasticCroSecState_EC3_Simplified.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both clone overloads wrap a non-zero result without ownership and return null for IntPtr.Zero.
  /// </summary>
  public virtual ElasticCroSecState_EC3_Simplified clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.ElasticCroSecState_EC3_Simplified_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    ElasticCroSecState_EC3_Simplified ret = (cPtr == IntPtr.Zero) ? null : new ElasticCroSecState_EC3_Simplified(cPtr, false);
    return ret;
  }

  public virtual ElasticCroSecState_EC3_Simplified clone() {
    IntPtr cPtr = quadariaPINVOKE.ElasticCroSecState_EC3_Simplified_clone__SWIG_1(swigCPtr);
    ElasticCroSecState_EC3_Simplified ret = (cPtr == IntPtr.Zero) ? null : new ElasticCroSecState_EC3_Simplified(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Accepts any CroSecState and rethrows a native exception raised while copying into this object.
  /// </summary>
  public void copy(CroSecState orig) {
    quadariaPINVOKE.ElasticCroSecState_EC3_Simplified_copy(swigCPtr, CroSecState.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Re-initialises the native object from elems and can_buckle, then checks for a pending
  /// exception.
  /// </summary>
  public override void init(VectElem elems, bool can_buckle) {
    quadariaPINVOKE.ElasticCroSecState_EC3_Simplified_init(swigCPtr, VectElem.getCPtr(elems), can_buckle);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

}

}

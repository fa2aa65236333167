/*
 * Wraps a native shell state implementation that has a single no-argument constructor and forwards
 * clone, accept and utilization to its own native entry points. Like the other derived wrappers,
 * it passes an upcast pointer to CroSecStateImp and keeps the original pointer for its own calls.
 * Both levels share the base ownership flag, so disposal deletes the object once.
 * CroSecStateImp_Plastic_Shell derives from it and inherits its utilization.
 */
using System;
using System.Runtime.InteropServices;

namespace priletix {
public class CroSecStateImp_LinearElastic_Shell : CroSecStateImp {
  /// <summary>
  /// Holds the pointer as this class; the base field of the same name holds the upcast one.
  /// </summary>
  private HandleRef swigCPtr;

  internal CroSecStateImp_LinearElastic_Shell(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.CroSecStateImp_LinearElastic_Shell_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CroSecStateImp_LinearElastic_Shell obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs before base.Dispose: an owned object is deleted here through the shell entry point and
  /// the flag is cleared, so the base only zeroes its handle.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_CroSecStateImp_LinearElastic_Shell(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The new native object is owned, so disposing this wrapper deletes it.
  /// </summary>
  public CroSecStateImp_LinearElastic_Shell() : this(quadariaPINVOKE.new_CroSecStateImp_LinearElastic_Shell(), true) {
  }

  public override CroSecStateImp clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.CroSecStateImp_LinearElastic_Shell_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    // A zero pointer gives null; a clone is wrapped without ownership.
    CroSecStateImp_LinearElastic_Shell ret = (cPtr == IntPtr.Zero) ? null : new CroSecStateImp_LinearElastic_Shell(cPtr, false);
    return ret;
  }

  public override CroSecStateImp clone() {
    IntPtr cPtr = quadariaPINVOKE.CroSecStateImp_LinearElastic_Shell_clone__SWIG_1(swigCPtr);
    CroSecStateImp_LinearElastic_Shell ret = (cPtr == IntPtr.Zero) ? null : new CroSecStateImp_LinearElastic_Shell(cPtr, false);
    return ret;
  }

  public override void accept(CroSecStateVisitor visitor) {
    quadariaPINVOKE.CroSecStateImp_LinearElastic_Shell_accept(swigCPtr, CroSecStateVisitor.getCPtr(visitor));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override double utilization(Element elem, ActionVisitor action, BucklingLength bkl_len, ElementCroSec crosec, bool can_buckle) {
    // Uses the shell-specific entry point; a recorded native exception is thrown instead of a
    // value being returned.
    double ret = quadariaPINVOKE.CroSecStateImp_LinearElastic_Shell_utilization(swigCPtr, Element.getCPtr(elem), ActionVisitor.getCPtr(action), BucklingLength.getCPtr(bkl_len), ElementCroSec.getCPtr(crosec), can_buckle);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}

/*
 * Wraps a native visitor over cross-section state objects that also carries util and calc detail
 * objects. Each visit overload sends the state's pointer to its own native entry and then rethrows
 * any error recorded during that call. The util and calc properties read and write the native
 * members. Dispose deletes through this class's pointer when owned, then lets the base clear its
 * upcast handle.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class CroSecStateVisitor_EC3 : CroSecStateVisitor {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the upcast pointer. The derived pointer kept in swigCPtr is the one
  /// used by every call in this class.
  /// </summary>
  internal CroSecStateVisitor_EC3(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.CroSecStateVisitor_EC3_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CroSecStateVisitor_EC3 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_CroSecStateVisitor_EC3(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public CroSecStateVisitor_EC3() : this(quadariaPINVOKE.new_CroSecStateVisitor_EC3(), true) {
  }

  public UtilDetailsEC3 util {
    set {
      // A null value reaches the native setter as a zero handle through getCPtr.
      quadariaPINVOKE.CroSecStateVisitor_EC3_util_set(swigCPtr,UtilDetailsEC3.getCPtr(value));
    } 
    get {
      IntPtr cPtr = quadariaPINVOKE.CroSecStateVisitor_EC3_util_get(swigCPtr);
      // Each read creates a new non-owning wrapper, so two reads give separate C# objects over the
      // same native data. A zero pointer gives null.
      UtilDetailsEC3 ret = (cPtr == IntPtr.Zero) ? null : new UtilDetailsEC3(cPtr, false);
      return ret;
    } 
  }

  public CalcDetailsEC3 calc {
    set {
      quadariaPINVOKE.CroSecStateVisitor_EC3_calc_set(swigCPtr,CalcDetailsEC3.getCPtr(value));
    } 
    get {
      IntPtr cPtr = quadariaPINVOKE.CroSecStateVisitor_EC3_calc_get(swigCPtr);
      // As with util, the calc wrapper does not own the native object, so disposing it leaves the
      // visitor's member untouched.
      CalcDetailsEC3 ret = (cPtr == IntPtr.Zero) ? null : new CalcDetailsEC3(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// The overload is picked by the argument's declared C# type at compile time, and each of the six
  /// maps to a separate native entry.
  /// </summary>
  public override void visit(SWIGTYPE_p_CroSecDesign__CroSecStateImp_LinearElastic_Beam_EC3_Simplified state) {
    quadariaPINVOKE.CroSecStateVisitor_EC3_visit__SWIG_0(swigCPtr,SWIGTYPE_p_CroSecDesign__CroSecStateImp_LinearElastic_Beam_EC3_Simplified.getCPtr(state));
    // Rethrows an exception recorded during the native call, so the failure reaches the caller at
    // this point.
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void visit(SWIGTYPE_p_CroSecDesign__CroSecStateImp_Plastic_Beam_EC3_Simplified state) {
    quadariaPINVOKE.CroSecStateVisitor_EC3_visit__SWIG_1(swigCPtr,SWIGTYPE_p_CroSecDesign__CroSecStateImp_Plastic_Beam_EC3_Simplified.getCPtr(state));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void visit(CroSecStateImp_LinearElastic_Beam_EC3 state) {
    quadariaPINVOKE.CroSecStateVisitor_EC3_visit__SWIG_2(swigCPtr,CroSecStateImp_LinearElastic_Beam_EC3.getCPtr(state));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void visit(CroSecStateImp_Plastic_Beam_EC3 state) {
    quadariaPINVOKE.CroSecStateVisitor_EC3_visit__SWIG_3(swigCPtr,CroSecStateImp_Plastic_Beam_EC3.getCPtr(state));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The two shell overloads take the state types directly, like the overloads for the
  /// non-simplified beam states.
  /// </summary>
  public override void visit(CroSecStateImp_LinearElastic_Shell state) {
    quadariaPINVOKE.CroSecStateVisitor_EC3_visit__SWIG_4(swigCPtr,CroSecStateImp_LinearElastic_Shell.getCPtr(state));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void visit(CroSecStateImp_Plastic_Shell state) {
    quadariaPINVOKE.CroSecStateVisitor_EC3_visit__SWIG_5(swigCPtr,CroSecStateImp_Plastic_Shell.getCPtr(state));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

}

}

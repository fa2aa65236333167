/*
 * Wraps a native plastic shell state implementation derived from the linear elastic shell wrapper.
 * It overrides clone and accept with its own entry points but inherits utilization, which calls
 * the shell entry point with the handle upcast to CroSecStateImp_LinearElastic_Shell. Disposal
 * deletes through this class's entry point first, then lets both parents zero their handles.
 */
using System;
using System.Runtime.InteropServices;

namespace priletix {
public class CroSecStateImp_Plastic_Shell : CroSecStateImp_LinearElastic_Shell {
  /// <summary>
  /// Pointer as this class; the parent fields hold its upcast forms.
  /// </summary>
  private HandleRef swigCPtr;

  internal CroSecStateImp_Plastic_Shell(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.CroSecStateImp_Plastic_Shell_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CroSecStateImp_Plastic_Shell obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// An owned object is deleted here and the shared flag is cleared, so both parent overrides only
  /// zero their handles.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_CroSecStateImp_Plastic_Shell(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The new native object is owned by this wrapper.
  /// </summary>
  public CroSecStateImp_Plastic_Shell() : this(quadariaPINVOKE.new_CroSecStateImp_Plastic_Shell(), true) {
  }

  public override CroSecStateImp clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.CroSecStateImp_Plastic_Shell_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    // A zero pointer gives null; otherwise the wrapper does not own the clone.
    CroSecStateImp_Plastic_Shell ret = (cPtr == IntPtr.Zero) ? null : new CroSecStateImp_Plastic_Shell(cPtr, false);
    return ret;
  }

  public override CroSecStateImp clone() {
    IntPtr cPtr = quadariaPINVOKE.CroSecStateImp_Plastic_Shell_clone__SWIG_1(swigCPtr);
    CroSecStateImp_Plastic_Shell ret = (cPtr == IntPtr.Zero) ? null : new CroSecStateImp_Plastic_Shell(cPtr, false);
    return ret;
  }

  public override void accept(CroSecStateVisitor visitor) {
    // Passes this class's handle, so the native accept receives the object as a plastic shell.
    quadariaPINVOKE.CroSecStateImp_Plastic_Shell_accept(swigCPtr, CroSecStateVisitor.getCPtr(visitor));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

}

}

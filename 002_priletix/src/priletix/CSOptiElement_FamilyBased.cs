/*
 * Middle layer between CSOptiElement and the beam and shell wrappers. It holds its own upcast
 * handle, deletes through its own entry when it still owns the object, and routes optimize to a
 * family-based native implementation.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class CSOptiElement_FamilyBased : CSOptiElement {
  private HandleRef swigCPtr;

  internal CSOptiElement_FamilyBased(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.CSOptiElement_FamilyBased_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CSOptiElement_FamilyBased obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Reached from derived Dispose methods with the flag already cleared, so in that case it only
  /// zeroes its handle before passing control to the base.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_CSOptiElement_FamilyBased(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Uses this level's pointer and the family-based native entry instead of the base entry, so
  /// calls through a CSOptiElement reference also reach it.
  /// </summary>
  public override void optimize(CSForceCollection action, SWIGTYPE_p_int n_changes, SWIGTYPE_p_int n_insufficient) {
    quadariaPINVOKE.CSOptiElement_FamilyBased_optimize(swigCPtr, CSForceCollection.getCPtr(action), SWIGTYPE_p_int.getCPtr(n_changes), SWIGTYPE_p_int.getCPtr(n_insufficient));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

}

}

/*
 * Wraps a shell-family optimization element built from triangular shell elements, a cross-section
 * family, a utilization checker and an optional target. As with the beam wrapper, the base
 * receives an upcast pointer while this class keeps the shell pointer for its own delete.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class CSOptiElementShell : CSOptiElement_FamilyBased {
  private HandleRef swigCPtr;

  internal CSOptiElementShell(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.CSOptiElementShell_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CSOptiElementShell obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs the shell delete only while the flag is still set and clears it first. The chained base
  /// Dispose calls therefore skip their deletes and just zero their handles.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_CSOptiElementShell(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Ownership is taken here, and the two overloads differ only in passing util_target to a
  /// distinct native entry.
  /// </summary>
  public CSOptiElementShell(VectTriShell3D elems, TriShell3D_CSFamily cs_family, UtilChecker util_checker, double util_target) : this(quadariaPINVOKE.new_CSOptiElementShell__SWIG_0(VectTriShell3D.getCPtr(elems), TriShell3D_CSFamily.getCPtr(cs_family), UtilChecker.getCPtr(util_checker), util_target), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public CSOptiElementShell(VectTriShell3D elems, TriShell3D_CSFamily cs_family, UtilChecker util_checker) : this(quadariaPINVOKE.new_CSOptiElementShell__SWIG_1(VectTriShell3D.getCPtr(elems), TriShell3D_CSFamily.getCPtr(cs_family), UtilChecker.getCPtr(util_checker)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

}

}

/*
 * Wraps a native checker derived from UtilChecker_EC3_Simple_Elastic and built from a
 * CSForceCollection and a BucklingLength. It overrides only accept, so everything else comes from
 * its base wrappers. Because it derives from UtilChecker_EC3_Simple_Elastic, it binds to that
 * visit overload of UtilCheckerVisitor when passed as an argument from C#.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class UtilCheckerEC3_Simple_Plastic : UtilChecker_EC3_Simple_Elastic {
  private HandleRef swigCPtr;

  internal UtilCheckerEC3_Simple_Plastic(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.UtilCheckerEC3_Simple_Plastic_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(UtilCheckerEC3_Simple_Plastic obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clears the shared ownership flag before deleting so the base Dispose does not delete the
  /// object again.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_UtilCheckerEC3_Simple_Plastic(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Null arguments go to native code as zero pointers through getCPtr; any exception recorded
  /// during native construction is rethrown.
  /// </summary>
  public UtilCheckerEC3_Simple_Plastic(CSForceCollection action, BucklingLength bkl_len) : this(quadariaPINVOKE.new_UtilCheckerEC3_Simple_Plastic(CSForceCollection.getCPtr(action), BucklingLength.getCPtr(bkl_len)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Routes to this type's own native accept rather than the base class's.
  /// </summary>
  public override void accept(UtilCheckerVisitor visitor) {
    quadariaPINVOKE.UtilCheckerEC3_Simple_Plastic_accept(swigCPtr, UtilCheckerVisitor.getCPtr(visitor));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

}

}

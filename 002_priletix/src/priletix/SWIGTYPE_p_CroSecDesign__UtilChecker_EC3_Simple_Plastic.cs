/*
 * Holds a native pointer for passing between native calls. No method here reads it or frees it, so
 * the target's lifetime is left to native code.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_CroSecDesign__UtilChecker_EC3_Simple_Plastic {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_CroSecDesign__UtilChecker_EC3_Simple_Plastic(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_CroSecDesign__UtilChecker_EC3_Simple_Plastic() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Both a null argument and an instance made by the protected constructor yield a zero handle.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_CroSecDesign__UtilChecker_EC3_Simple_Plastic obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}

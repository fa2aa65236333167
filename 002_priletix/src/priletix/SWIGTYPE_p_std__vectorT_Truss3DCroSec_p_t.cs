/*
 * Lets managed code hold and hand back a native pointer it cannot inspect; the class owns nothing
 * and has no cleanup path.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

public class SWIGTYPE_p_std__vectorT_Truss3DCroSec_p_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_std__vectorT_Truss3DCroSec_p_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Subclasses start with a zero pointer.
  /// </summary>
  protected SWIGTYPE_p_std__vectorT_Truss3DCroSec_p_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_std__vectorT_Truss3DCroSec_p_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}

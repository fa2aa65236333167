/*
 * Wraps a native pointer for passing into native functions without reading or releasing it; the
 * HandleRef names this object as its wrapper.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

public class SWIGTYPE_p_std__vectorT_VecReal_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_std__vectorT_VecReal_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_std__vectorT_VecReal_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Null gives zero.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_std__vectorT_VecReal_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}

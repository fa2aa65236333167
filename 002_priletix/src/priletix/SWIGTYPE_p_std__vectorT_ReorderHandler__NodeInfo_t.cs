/*
 * Serves as an opaque handle for a native object that managed code can only pass along; the class
 * has no ownership flag, finalizer or Dispose, so it never frees the object.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

public class SWIGTYPE_p_std__vectorT_ReorderHandler__NodeInfo_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_std__vectorT_ReorderHandler__NodeInfo_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_std__vectorT_ReorderHandler__NodeInfo_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_std__vectorT_ReorderHandler__NodeInfo_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}

/*
 * Wraps an opaque native pointer in a HandleRef so it can be passed back to native calls; nothing
 * here reads or frees it.
 */
namespace priletix {
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_BoundaryState {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_BoundaryState(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_BoundaryState() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_BoundaryState obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}

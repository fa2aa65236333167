/*
 * Wraps an opaque native pointer for passing between native calls; the class does not own, read or
 * free it.
 */
namespace priletix {
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_boost__gregorian__date {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_boost__gregorian__date(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_boost__gregorian__date() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_boost__gregorian__date obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}

/*
 * Holds an opaque pointer for native calls; the protected constructor gives subclasses a zero
 * handle, and nothing is ever freed.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

public class SWIGTYPE_p_VecReal8 {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_VecReal8(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_VecReal8() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Returns a zero handle for null.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_VecReal8 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}

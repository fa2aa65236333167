/*
 * Typed holder for a native pointer; it only stores the handle and never reads or deletes its
 * target.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_LoadCaseElement {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_LoadCaseElement(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_LoadCaseElement() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Returns a zero handle for null, so callers need no null check before a native call.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_LoadCaseElement obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}

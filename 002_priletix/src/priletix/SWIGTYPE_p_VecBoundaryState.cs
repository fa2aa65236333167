/*
 * Keeps an opaque native pointer inside a HandleRef so callers can pass it to native functions;
 * nothing here frees the pointed-to memory.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

public class SWIGTYPE_p_VecBoundaryState {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_VecBoundaryState(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_VecBoundaryState() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_VecBoundaryState obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}

/*
 * Passes a native pointer around under its own type; the class stores the handle and nothing else.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_MatSparse__MatSymCSR {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_MatSparse__MatSymCSR(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_MatSparse__MatSymCSR() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Returns a zero handle for null, so native code gets a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_MatSparse__MatSymCSR obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}

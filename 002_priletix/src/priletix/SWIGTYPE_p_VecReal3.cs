/*
 * Passes an opaque native pointer between managed and native code; the class neither reads the
 * pointee nor releases it.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

public class SWIGTYPE_p_VecReal3 {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_VecReal3(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_VecReal3() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Null yields a zero pointer.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_VecReal3 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}

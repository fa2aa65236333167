/*
 * Wraps a native pointer in a HandleRef whose wrapper is this object, which keeps the object
 * reachable during a native call; it frees nothing.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

public class SWIGTYPE_p_VecReal12 {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_VecReal12(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_VecReal12() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_VecReal12 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}

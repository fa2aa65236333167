/*
 * Acts as an opaque handle: the native pointer is stored once at construction and is never read,
 * changed or freed by this class except through getCPtr.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

public class SWIGTYPE_p_VecReal {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_VecReal(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_VecReal() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_VecReal obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}

/*
 * Stores an opaque native pointer in a HandleRef; getCPtr maps a null wrapper to a zero handle.
 */
namespace priletix {
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_aabb__Tree {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_aabb__Tree(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_aabb__Tree() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_aabb__Tree obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}

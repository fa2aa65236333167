/*
 * Holds an opaque native pointer; getCPtr is the only way the stored pointer leaves the object,
 * and it is never freed here.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

public class SWIGTYPE_p_std__vectorT_VecIndexes_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_std__vectorT_VecIndexes_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_std__vectorT_VecIndexes_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Null gives a zero handle.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_std__vectorT_VecIndexes_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}

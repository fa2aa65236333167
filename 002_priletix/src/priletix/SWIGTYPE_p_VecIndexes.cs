/*
 * Carries a raw native pointer for interop without interpreting it; getCPtr hands the stored
 * HandleRef to native calls.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

public class SWIGTYPE_p_VecIndexes {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_VecIndexes(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// The protected constructor, for subclasses, leaves a zero pointer.
  /// </summary>
  protected SWIGTYPE_p_VecIndexes() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_VecIndexes obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}

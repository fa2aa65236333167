/*
 * Keeps an opaque native pointer for later native calls; the wrapper owns nothing and has no code
 * that releases the pointer.
 */
namespace priletix {
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_CroSecDesign__CroSecSpaceIteratorT_ElementCroSec_p_t {
  private HandleRef swigCPtr;

  /// <summary>
  /// A HandleRef that names this as its wrapper keeps this object reachable while a native call
  /// uses the pointer.
  /// </summary>
  internal SWIGTYPE_p_CroSecDesign__CroSecSpaceIteratorT_ElementCroSec_p_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_CroSecDesign__CroSecSpaceIteratorT_ElementCroSec_p_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_CroSecDesign__CroSecSpaceIteratorT_ElementCroSec_p_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}

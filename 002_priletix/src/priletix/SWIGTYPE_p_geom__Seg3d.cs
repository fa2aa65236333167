/*
 * Typed carrier of a native pointer that neither reads its target nor frees it.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_geom__Seg3d {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_geom__Seg3d(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_geom__Seg3d() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// A null argument yields a zero handle, which native code sees as null.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_geom__Seg3d obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}

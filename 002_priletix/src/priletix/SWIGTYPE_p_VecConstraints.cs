/*
 * Stores a native pointer as a HandleRef for passing through native calls, with no ownership flag
 * and no Dispose.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

public class SWIGTYPE_p_VecConstraints {
  private HandleRef swigCPtr;

  /// <summary>
  /// The futureUse argument is ignored.
  /// </summary>
  internal SWIGTYPE_p_VecConstraints(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_VecConstraints() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_VecConstraints obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}

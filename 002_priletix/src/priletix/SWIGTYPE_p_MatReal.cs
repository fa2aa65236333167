/*
 * Holds a native pointer as a distinct .NET type, without owning or releasing it.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_MatReal {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_MatReal(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_MatReal() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// A null wrapper gives a zero handle, not an exception.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_MatReal obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}

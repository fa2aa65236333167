/*
 * Wraps a native pointer that internal code builds from an IntPtr and reads back through getCPtr,
 * while the class itself never frees it.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

public class SWIGTYPE_p_std__vectorT_Surface3DCroSecLayer_p_t {
  private HandleRef swigCPtr;

  /// <summary>
  /// futureUse is unused.
  /// </summary>
  internal SWIGTYPE_p_std__vectorT_Surface3DCroSecLayer_p_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_std__vectorT_Surface3DCroSecLayer_p_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_std__vectorT_Surface3DCroSecLayer_p_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}

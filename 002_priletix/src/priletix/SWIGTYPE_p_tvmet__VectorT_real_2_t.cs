/*
 * Keeps a native pointer in a HandleRef so it can be passed to native calls; the class neither
 * reads the pointed-to values nor frees them.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

public class SWIGTYPE_p_tvmet__VectorT_real_2_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_tvmet__VectorT_real_2_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_tvmet__VectorT_real_2_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_tvmet__VectorT_real_2_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}

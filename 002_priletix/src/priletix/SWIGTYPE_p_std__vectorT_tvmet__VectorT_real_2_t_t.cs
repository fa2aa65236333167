/*
 * Stores a native pointer in a HandleRef for interop; the object exposes no data and has no
 * cleanup, so the native memory is not released here.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

public class SWIGTYPE_p_std__vectorT_tvmet__VectorT_real_2_t_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_std__vectorT_tvmet__VectorT_real_2_t_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_std__vectorT_tvmet__VectorT_real_2_t_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// Null maps to zero.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_std__vectorT_tvmet__VectorT_real_2_t_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}

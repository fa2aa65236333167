/*
 * Wraps one native pointer so it can be passed through this binding as a typed value. It holds no
 * data of its own, and no member frees the pointer, so whatever it points to is never released
 * through this class.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_CroSecDesign__CroSecStateImp_Plastic_Beam_EC3_Simplified {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_CroSecDesign__CroSecStateImp_Plastic_Beam_EC3_Simplified(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_CroSecDesign__CroSecStateImp_Plastic_Beam_EC3_Simplified() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  /// <summary>
  /// A null wrapper becomes a zero handle, so native code receives a null pointer instead of a .NET
  /// exception being thrown.
  /// </summary>
  internal static HandleRef getCPtr(SWIGTYPE_p_CroSecDesign__CroSecStateImp_Plastic_Beam_EC3_Simplified obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}

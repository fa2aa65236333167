/*
 * Carries an opaque native pointer in a HandleRef; getCPtr turns a null wrapper into a zero handle
 * rather than failing.
 */
namespace priletix {
using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_Constraint {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Constraint(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Constraint() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Constraint obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}

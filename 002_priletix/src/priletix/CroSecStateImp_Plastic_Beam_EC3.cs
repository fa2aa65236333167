/*
 * Wraps a native plastic beam state implementation that derives from the linear elastic beam
 * wrapper, with the same five constructor overloads and its own clone entry points. It overrides
 * neither accept nor utilization. Those calls, and the two detail accessors, therefore run the
 * inherited code with the handle upcast to CroSecStateImp_LinearElastic_Beam_EC3.
 */
using System;
using System.Runtime.InteropServices;

namespace priletix {
public class CroSecStateImp_Plastic_Beam_EC3 : CroSecStateImp_LinearElastic_Beam_EC3 {
  /// <summary>
  /// Pointer as this class; the fields of the two parent wrappers hold its upcast forms.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The pointer is upcast once here and again by the parent constructor, so three handles end up
  /// referring to one native object.
  /// </summary>
  internal CroSecStateImp_Plastic_Beam_EC3(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.CroSecStateImp_Plastic_Beam_EC3_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CroSecStateImp_Plastic_Beam_EC3 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Example: an owned instance is deleted here through delete_CroSecStateImp_Plastic_Beam_EC3 and
  /// the flag is set to false. The two parent overrides then find it false and only zero their
  /// handles.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_CroSecStateImp_Plastic_Beam_EC3(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Takes the same argument list as the parent class; the shorter overloads below leave the
  /// omitted values to the native constructor.
  /// </summary>
  public CroSecStateImp_Plastic_Beam_EC3(double gamma_m0, double gamma_m1, double zg, double eps) : this(quadariaPINVOKE.new_CroSecStateImp_Plastic_Beam_EC3__SWIG_0(gamma_m0, gamma_m1, zg, eps), true) {
  }

  public CroSecStateImp_Plastic_Beam_EC3(double gamma_m0, double gamma_m1, double zg) : this(quadariaPINVOKE.new_CroSecStateImp_Plastic_Beam_EC3__SWIG_1(gamma_m0, gamma_m1, zg), true) {
  }

  public CroSecStateImp_Plastic_Beam_EC3(double gamma_m0, double gamma_m1) : this(quadariaPINVOKE.new_CroSecStateImp_Plastic_Beam_EC3__SWIG_2(gamma_m0, gamma_m1), true) {
  }

  public CroSecStateImp_Plastic_Beam_EC3(double gamma_m0) : this(quadariaPINVOKE.new_CroSecStateImp_Plastic_Beam_EC3__SWIG_3(gamma_m0), true) {
  }

  public CroSecStateImp_Plastic_Beam_EC3() : this(quadariaPINVOKE.new_CroSecStateImp_Plastic_Beam_EC3__SWIG_4(), true) {
  }

  public override CroSecStateImp clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.CroSecStateImp_Plastic_Beam_EC3_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    // The clone comes back as a non-owning wrapper of this type, or as null for a zero pointer.
    CroSecStateImp_Plastic_Beam_EC3 ret = (cPtr == IntPtr.Zero) ? null : new CroSecStateImp_Plastic_Beam_EC3(cPtr, false);
    return ret;
  }

  public override CroSecStateImp clone() {
    IntPtr cPtr = quadariaPINVOKE.CroSecStateImp_Plastic_Beam_EC3_clone__SWIG_1(swigCPtr);
    CroSecStateImp_Plastic_Beam_EC3 ret = (cPtr == IntPtr.Zero) ? null : new CroSecStateImp_Plastic_Beam_EC3(cPtr, false);
    return ret;
  }

}

}

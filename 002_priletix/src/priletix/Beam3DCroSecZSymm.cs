/*
 * Wraps a native cross-section object behind a managed class derived from Beam3DCroSecYZSymm, and
 * every member forwards to P/Invoke functions on quadariaPINVOKE. Each public constructor gets a
 * native pointer and passes it to the internal constructor. That constructor gives the base class
 * an upcast pointer and keeps the original in swigCPtr, which later calls pass so the native side
 * works on that same object. Ownership of the native memory is carried by the inherited
 * swigCMemOwn flag, which Dispose reads to decide whether to delete. Calls that can fail natively
 * are followed by a SWIGPendingException check that rethrows the stored exception in managed code.
 */
namespace priletix {
using System;
using System.Runtime.InteropServices;

/// <summary>
/// This class adds only the pointer field below; every query and update it declares runs on the
/// native object.
/// </summary>
public class Beam3DCroSecZSymm : Beam3DCroSecYZSymm {
  /// <summary>
  /// Pointer to the native object as this derived type. HandleRef keeps this wrapper reachable for
  /// the length of each native call that uses it. It becomes a zero handle once disposed.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn true makes this wrapper responsible for deleting the native object, while false
  /// means it only refers to one owned elsewhere. The base gets the pointer converted by
  /// Beam3DCroSecZSymm_SWIGUpcast, so the base and derived views may hold different addresses for
  /// one object.
  /// </summary>
  internal Beam3DCroSecZSymm(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.Beam3DCroSecZSymm_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Beam3DCroSecZSymm obj) {
    // A null wrapper becomes a zero pointer, so the native function receives a null argument
    // instead of a managed NullReferenceException being thrown here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Locking the instance keeps two threads disposing at once from both reaching the delete.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means this part was already released, and then only the base cleanup runs.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          // The flag is cleared before the delete so that a repeated Dispose, or the base class
          // reading the same inherited flag, does not delete again.
          swigCMemOwn = false;
          quadariaPINVOKE.delete_Beam3DCroSecZSymm(swigCPtr);
        }
        // Zeroing the handle makes any later Dispose skip this block.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // This runs even when nothing was freed above, so the base can release its own state.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Every public constructor passes true, so the new wrapper owns the native object and deletes it
  /// on Dispose.
  /// </summary>
  public Beam3DCroSecZSymm() : this(quadariaPINVOKE.new_Beam3DCroSecZSymm__SWIG_0(), true) {
  }

  /// <summary>
  /// The overloads from here down each drop the last parameter of the one before and call their own
  /// native entry point, SWIG_1 through SWIG_20. Omitted trailing values are left to the native
  /// constructor, and nothing is filled in on the managed side. A null material is sent as a zero
  /// pointer.
  /// </summary>
  public Beam3DCroSecZSymm(Material material, double A, double Iyy, double Izz, double Ipp, double ky, double kz, int _group, double Wely_min, double Wely_max, double iy, double Welz, double iz, double alpha_y, double alpha_z, double Wply, double Wplz, double Wt, double Ay_, double Az_, double Cw, double alpha_LT, double zg) : this(quadariaPINVOKE.new_Beam3DCroSecZSymm__SWIG_1(Material.getCPtr(material), A, Iyy, Izz, Ipp, ky, kz, _group, Wely_min, Wely_max, iy, Welz, iz, alpha_y, alpha_z, Wply, Wplz, Wt, Ay_, Az_, Cw, alpha_LT, zg), true) {
  }

  public Beam3DCroSecZSymm(Material material, double A, double Iyy, double Izz, double Ipp, double ky, double kz, int _group, double Wely_min, double Wely_max, double iy, double Welz, double iz, double alpha_y, double alpha_z, double Wply, double Wplz, double Wt, double Ay_, double Az_, double Cw, double alpha_LT) : this(quadariaPINVOKE.new_Beam3DCroSecZSymm__SWIG_2(Material.getCPtr(material), A, Iyy, Izz, Ipp, ky, kz, _group, Wely_min, Wely_max, iy, Welz, iz, alpha_y, alpha_z, Wply, Wplz, Wt, Ay_, Az_, Cw, alpha_LT), true) {
  }

  public Beam3DCroSecZSymm(Material material, double A, double Iyy, double Izz, double Ipp, double ky, double kz, int _group, double Wely_min, double Wely_max, double iy, double Welz, double iz, double alpha_y, double alpha_z, double Wply, double Wplz, double Wt, double Ay_, double Az_, double Cw) : this(quadariaPINVOKE.new_Beam3DCroSecZSymm__SWIG_3(Material.getCPtr(material), A, Iyy, Izz, Ipp, ky, kz, _group, Wely_min, Wely_max, iy, Welz, iz, alpha_y, alpha_z, Wply, Wplz, Wt, Ay_, Az_, Cw), true) {
  }

  public Beam3DCroSecZSymm(Material material, double A, double Iyy, double Izz, double Ipp, double ky, double kz, int _group, double Wely_min, double Wely_max, double iy, double Welz, double iz, double alpha_y, double alpha_z, double Wply, double Wplz, double Wt, double Ay_, double Az_) : this(quadariaPINVOKE.new_Beam3DCroSecZSymm__SWIG_4(Material.getCPtr(material), A, Iyy, Izz, Ipp, ky, kz, _group, Wely_min, Wely_max, iy, Welz, iz, alpha_y, alpha_z, Wply, Wplz, Wt, Ay_, Az_), true) {
  }

  public Beam3DCroSecZSymm(Material material, double A, double Iyy, double Izz, double Ipp, double ky, double kz, int _group, double Wely_min, double Wely_max, double iy, double Welz, double iz, double alpha_y, double alpha_z, double Wply, double Wplz, double Wt, double Ay_) : this(quadariaPINVOKE.new_Beam3DCroSecZSymm__SWIG_5(Material.getCPtr(material), A, Iyy, Izz, Ipp, ky, kz, _group, Wely_min, Wely_max, iy, Welz, iz, alpha_y, alpha_z, Wply, Wplz, Wt, Ay_), true) {
  }

  public Beam3DCroSecZSymm(Material material, double A, double Iyy, double Izz, double Ipp, double ky, double kz, int _group, double Wely_min, double Wely_max, double iy, double Welz, double iz, double alpha_y, double alpha_z, double Wply, double Wplz, double Wt) : this(quadariaPINVOKE.new_Beam3DCroSecZSymm__SWIG_6(Material.getCPtr(material), A, Iyy, Izz, Ipp, ky, kz, _group, Wely_min, Wely_max, iy, Welz, iz, alpha_y, alpha_z, Wply, Wplz, Wt), true) {
  }

  public Beam3DCroSecZSymm(Material material, double A, double Iyy, double Izz, double Ipp, double ky, double kz, int _group, double Wely_min, double Wely_max, double iy, double Welz, double iz, double alpha_y, double alpha_z, double Wply, double Wplz) : this(quadariaPINVOKE.new_Beam3DCroSecZSymm__SWIG_7(Material.getCPtr(material), A, Iyy, Izz, Ipp, ky, kz, _group, Wely_min, Wely_max, iy, Welz, iz, alpha_y, alpha_z, Wply, Wplz), true) {
  }

  public Beam3DCroSecZSymm(Material material, double A, double Iyy, double Izz, double Ipp, double ky, double kz, int _group, double Wely_min, double Wely_max, double iy, double Welz, double iz, double alpha_y, double alpha_z, double Wply) : this(quadariaPINVOKE.new_Beam3DCroSecZSymm__SWIG_8(Material.getCPtr(material), A, Iyy, Izz, Ipp, ky, kz, _group, Wely_min, Wely_max, iy, Welz, iz, alpha_y, alpha_z, Wply), true) {
  }

  public Beam3DCroSecZSymm(Material material, double A, double Iyy, double Izz, double Ipp, double ky, double kz, int _group, double Wely_min, double Wely_max, double iy, double Welz, double iz, double alpha_y, double alpha_z) : this(quadariaPINVOKE.new_Beam3DCroSecZSymm__SWIG_9(Material.getCPtr(material), A, Iyy, Izz, Ipp, ky, kz, _group, Wely_min, Wely_max, iy, Welz, iz, alpha_y, alpha_z), true) {
  }

  public Beam3DCroSecZSymm(Material material, double A, double Iyy, double Izz, double Ipp, double ky, double kz, int _group, double Wely_min, double Wely_max, double iy, double Welz, double iz, double alpha_y) : this(quadariaPINVOKE.new_Beam3DCroSecZSymm__SWIG_10(Material.getCPtr(material), A, Iyy, Izz, Ipp, ky, kz, _group, Wely_min, Wely_max, iy, Welz, iz, alpha_y), true) {
  }

  public Beam3DCroSecZSymm(Material material, double A, double Iyy, double Izz, double Ipp, double ky, double kz, int _group, double Wely_min, double Wely_max, double iy, double Welz, double iz) : this(quadariaPINVOKE.new_Beam3DCroSecZSymm__SWIG_11(Material.getCPtr(material), A, Iyy, Izz, Ipp, ky, kz, _group, Wely_min, Wely_max, iy, Welz, iz), true) {
  }

  public Beam3DCroSecZSymm(Material material, double A, double Iyy, double Izz, double Ipp, double ky, double kz, int _group, double Wely_min, double Wely_max, double iy, double Welz) : this(quadariaPINVOKE.new_Beam3DCroSecZSymm__SWIG_12(Material.getCPtr(material), A, Iyy, Izz, Ipp, ky, kz, _group, Wely_min, Wely_max, iy, Welz), true) {
  }

  public Beam3DCroSecZSymm(Material material, double A, double Iyy, double Izz, double Ipp, double ky, double kz, int _group, double Wely_min, double Wely_max, double iy) : this(quadariaPINVOKE.new_Beam3DCroSecZSymm__SWIG_13(Material.getCPtr(material), A, Iyy, Izz, Ipp, ky, kz, _group, Wely_min, Wely_max, iy), true) {
  }

  public Beam3DCroSecZSymm(Material material, double A, double Iyy, double Izz, double Ipp, double ky, double kz, int _group, double Wely_min, double Wely_max) : this(quadariaPINVOKE.new_Beam3DCroSecZSymm__SWIG_14(Material.getCPtr(material), A, Iyy, Izz, Ipp, ky, kz, _group, Wely_min, Wely_max), true) {
  }

  public Beam3DCroSecZSymm(Material material, double A, double Iyy, double Izz, double Ipp, double ky, double kz, int _group, double Wely_min) : this(quadariaPINVOKE.new_Beam3DCroSecZSymm__SWIG_15(Material.getCPtr(material), A, Iyy, Izz, Ipp, ky, kz, _group, Wely_min), true) {
  }

  /// <summary>
  /// _group is the only integer parameter, and all the other section values are double.
  /// </summary>
  public Beam3DCroSecZSymm(Material material, double A, double Iyy, double Izz, double Ipp, double ky, double kz, int _group) : this(quadariaPINVOKE.new_Beam3DCroSecZSymm__SWIG_16(Material.getCPtr(material), A, Iyy, Izz, Ipp, ky, kz, _group), true) {
  }

  public Beam3DCroSecZSymm(Material material, double A, double Iyy, double Izz, double Ipp, double ky, double kz) : this(quadariaPINVOKE.new_Beam3DCroSecZSymm__SWIG_17(Material.getCPtr(material), A, Iyy, Izz, Ipp, ky, kz), true) {
  }

  public Beam3DCroSecZSymm(Material material, double A, double Iyy, double Izz, double Ipp, double ky) : this(quadariaPINVOKE.new_Beam3DCroSecZSymm__SWIG_18(Material.getCPtr(material), A, Iyy, Izz, Ipp, ky), true) {
  }

  public Beam3DCroSecZSymm(Material material, double A, double Iyy, double Izz, double Ipp) : this(quadariaPINVOKE.new_Beam3DCroSecZSymm__SWIG_19(Material.getCPtr(material), A, Iyy, Izz, Ipp), true) {
  }

  /// <summary>
  /// This is the shortest form that takes values. For example, passing only material, A, Iyy and
  /// Izz calls new_Beam3DCroSecZSymm__SWIG_20.
  /// </summary>
  public Beam3DCroSecZSymm(Material material, double A, double Iyy, double Izz) : this(quadariaPINVOKE.new_Beam3DCroSecZSymm__SWIG_20(Material.getCPtr(material), A, Iyy, Izz), true) {
  }

  /// <summary>
  /// Builds a native copy of arg and passes the mapDict handle through unchanged. A null arg
  /// reaches native code as a zero pointer.
  /// </summary>
  public Beam3DCroSecZSymm(Beam3DCroSecZSymm arg, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) : this(quadariaPINVOKE.new_Beam3DCroSecZSymm__SWIG_21(Beam3DCroSecZSymm.getCPtr(arg), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict)), true) {
    // An exception recorded by the native copy is rethrown here, after the wrapper has already
    // taken ownership of the returned pointer.
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copies without a map handle and reports native failures the same way.
  /// </summary>
  public Beam3DCroSecZSymm(Beam3DCroSecZSymm arg) : this(quadariaPINVOKE.new_Beam3DCroSecZSymm__SWIG_22(Beam3DCroSecZSymm.getCPtr(arg)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Runs the native assignment of arg into this object.
  /// </summary>
  public Beam3DCroSecZSymm assign(Beam3DCroSecZSymm arg) {
    // The result is wrapped with ownership false, so disposing it never deletes the native object
    // it points at.
    Beam3DCroSecZSymm ret = new Beam3DCroSecZSymm(quadariaPINVOKE.Beam3DCroSecZSymm_assign(swigCPtr, Beam3DCroSecZSymm.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Clones through the native object with mapDict passed as is, and returns the result typed as
  /// DeepCloneable.
  /// </summary>
  public override DeepCloneable clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.Beam3DCroSecZSymm_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    // A zero pointer gives null. Otherwise the clone's wrapper is created with ownership false, so
    // its Dispose does not delete the native clone.
    Beam3DCroSecZSymm ret = (cPtr == IntPtr.Zero) ? null : new Beam3DCroSecZSymm(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Works like the overload above but calls the native clone that takes no map handle.
  /// </summary>
  public override DeepCloneable clone() {
    IntPtr cPtr = quadariaPINVOKE.Beam3DCroSecZSymm_clone__SWIG_1(swigCPtr);
    Beam3DCroSecZSymm ret = (cPtr == IntPtr.Zero) ? null : new Beam3DCroSecZSymm(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Copies orig into this native object. orig is passed as an ElementCroSec handle, so any subtype
  /// compiles here.
  /// </summary>
  public override void copy(ElementCroSec orig, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    quadariaPINVOKE.Beam3DCroSecZSymm_copy__SWIG_0(swigCPtr, ElementCroSec.getCPtr(orig), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Single-argument copy, followed by the same pending-exception check.
  /// </summary>
  public override void copy(ElementCroSec orig) {
    quadariaPINVOKE.Beam3DCroSecZSymm_copy__SWIG_1(swigCPtr, ElementCroSec.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The value comes straight from native code. No pending-exception check follows this call or any
  /// sig_min or sig_max call below.
  /// </summary>
  public override double Wely_min_abs() {
    double ret = quadariaPINVOKE.Beam3DCroSecZSymm_Wely_min_abs(swigCPtr);
    return ret;
  }

  /// <summary>
  /// sig_min has three overloads, taking N, then N and My, then N, My and Mz. Each calls a separate
  /// native entry (SWIG_0, SWIG_1, SWIG_2), so a dropped moment is never sent from the managed
  /// side.
  /// </summary>
  public override double sig_min(double N, double My, double Mz) {
    double ret = quadariaPINVOKE.Beam3DCroSecZSymm_sig_min__SWIG_0(swigCPtr, N, My, Mz);
    return ret;
  }

  public override double sig_min(double N, double My) {
    double ret = quadariaPINVOKE.Beam3DCroSecZSymm_sig_min__SWIG_1(swigCPtr, N, My);
    return ret;
  }

  public override double sig_min(double N) {
    double ret = quadariaPINVOKE.Beam3DCroSecZSymm_sig_min__SWIG_2(swigCPtr, N);
    return ret;
  }

  /// <summary>
  /// sig_max mirrors sig_min, with the same three arities each forwarded to its own native function
  /// and the result returned unchanged.
  /// </summary>
  public override double sig_max(double N, double My, double Mz) {
    double ret = quadariaPINVOKE.Beam3DCroSecZSymm_sig_max__SWIG_0(swigCPtr, N, My, Mz);
    return ret;
  }

  public override double sig_max(double N, double My) {
    double ret = quadariaPINVOKE.Beam3DCroSecZSymm_sig_max__SWIG_1(swigCPtr, N, My);
    return ret;
  }

  public override double sig_max(double N) {
    double ret = quadariaPINVOKE.Beam3DCroSecZSymm_sig_max__SWIG_2(swigCPtr, N);
    return ret;
  }

}

}

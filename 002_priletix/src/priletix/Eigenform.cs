/*
 * Wraps a native eigenform analysis derived from DeformThII. It is built from a Model plus an
 * index range, an iteration limit, a tolerance, a sign and a factor. analyze runs it, after which
 * eigenvalues and nPerformedIter read back the results. All work happens in quadariaPINVOKE calls
 * on the stored HandleRef, and the ownership flag decides whether Dispose deletes the native
 * object.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class Eigenform : DeformThII {
  private HandleRef swigCPtr;

  /// <summary>
  /// Hands the upcast pointer to DeformThII and keeps the Eigenform pointer for its own calls.
  /// </summary>
  internal Eigenform(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.Eigenform_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Eigenform obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Ownership is cleared before delete_Eigenform so a repeated Dispose does not delete twice;
  /// disposal then continues in the base class.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_Eigenform(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public Eigenform(Model model, int eigen_il, int eigen_iu, int max_iter, double eps, int sign, double eigen_fac) : this(quadariaPINVOKE.new_Eigenform__SWIG_1(Model.getCPtr(model), eigen_il, eigen_iu, max_iter, eps, sign, eigen_fac), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public Eigenform(Eigenform arg) : this(quadariaPINVOKE.new_Eigenform__SWIG_2(Eigenform.getCPtr(arg)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public Eigenform assign(Eigenform arg) {
    Eigenform ret = new Eigenform(quadariaPINVOKE.Eigenform_assign(swigCPtr, Eigenform.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Clones come back as Deform, wrapped without ownership; a zero pointer gives null.
  /// </summary>
  public override Deform clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.Eigenform_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    Eigenform ret = (cPtr == IntPtr.Zero) ? null : new Eigenform(cPtr, false);
    return ret;
  }

  public override Deform clone() {
    IntPtr cPtr = quadariaPINVOKE.Eigenform_clone__SWIG_1(swigCPtr);
    Eigenform ret = (cPtr == IntPtr.Zero) ? null : new Eigenform(cPtr, false);
    return ret;
  }

  public override void copy(Deform orig) {
    quadariaPINVOKE.Eigenform_copy(swigCPtr, Deform.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native int unchanged and, unlike the constructors, does not check for a pending
  /// native exception.
  /// </summary>
  public override int analyze() {
    int ret = quadariaPINVOKE.Eigenform_analyze(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The VectReal wrapper owns the native vector it receives, so disposing it frees that vector.
  /// </summary>
  public VectReal eigenvalues() {
    VectReal ret = new VectReal(quadariaPINVOKE.Eigenform_eigenvalues(swigCPtr), true);
    return ret;
  }

  public long nPerformedIter() {
    long ret = quadariaPINVOKE.Eigenform_nPerformedIter(swigCPtr);
    return ret;
  }

  public void setResultScaling(int scaling_type) {
    quadariaPINVOKE.Eigenform_setResultScaling(swigCPtr, scaling_type);
  }

}

}

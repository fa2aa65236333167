/*
 * Spring3DCroSec wraps a native cross-section used by the spring element. It can be built empty,
 * from a VectReal, or from one to six doubles ctx through crz. Objects made by the public
 * constructors are owned and deleted in Dispose. Results from assign, clone, c and material are
 * wrappers with ownership off. Errors recorded by the native side are rethrown after the calls
 * that check for them.
 */
namespace priletix {
using System;
using System.Runtime.InteropServices;

public class Spring3DCroSec : ElementCroSec {
  /// <summary>
  /// Pointer typed as Spring3DCroSec. The base class holds the upcast pointer.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class gets the pointer after Spring3DCroSec_SWIGUpcast. cMemoryOwn decides whether
  /// Dispose calls delete_Spring3DCroSec.
  /// </summary>
  internal Spring3DCroSec(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.Spring3DCroSec_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Spring3DCroSec obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clears ownership before deleting, then zeroes the handle, so repeated calls delete at most
  /// once. base.Dispose always runs.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_Spring3DCroSec(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public  Spring3DCroSec() : this(quadariaPINVOKE.new_Spring3DCroSec__SWIG_0(), true) {
  }

  /// <summary>
  /// All values come from the single vector c. A null c reaches native code as a null pointer.
  /// </summary>
  public  Spring3DCroSec(VectReal c) : this(quadariaPINVOKE.new_Spring3DCroSec__SWIG_1(VectReal.getCPtr(c)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The double-only constructors drop trailing values from crz down to cty, so only ctx is
  /// required. None of them checks for a pending native exception.
  /// </summary>
  public  Spring3DCroSec(double ctx, double cty, double ctz, double crx, double cry, double crz) : this(quadariaPINVOKE.new_Spring3DCroSec__SWIG_2(ctx, cty, ctz, crx, cry, crz), true) {
  }

  public  Spring3DCroSec(double ctx, double cty, double ctz, double crx, double cry) : this(quadariaPINVOKE.new_Spring3DCroSec__SWIG_3(ctx, cty, ctz, crx, cry), true) {
  }

  public  Spring3DCroSec(double ctx, double cty, double ctz, double crx) : this(quadariaPINVOKE.new_Spring3DCroSec__SWIG_4(ctx, cty, ctz, crx), true) {
  }

  public  Spring3DCroSec(double ctx, double cty, double ctz) : this(quadariaPINVOKE.new_Spring3DCroSec__SWIG_5(ctx, cty, ctz), true) {
  }

  public  Spring3DCroSec(double ctx, double cty) : this(quadariaPINVOKE.new_Spring3DCroSec__SWIG_6(ctx, cty), true) {
  }

  public  Spring3DCroSec(double ctx) : this(quadariaPINVOKE.new_Spring3DCroSec__SWIG_7(ctx), true) {
  }

  public  Spring3DCroSec(Spring3DCroSec arg, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) : this(quadariaPINVOKE.new_Spring3DCroSec__SWIG_8(Spring3DCroSec.getCPtr(arg), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public  Spring3DCroSec(Spring3DCroSec arg) : this(quadariaPINVOKE.new_Spring3DCroSec__SWIG_9(Spring3DCroSec.getCPtr(arg)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a non-owning wrapper around the pointer the native assignment returns.
  /// </summary>
  public new Spring3DCroSec assign(Spring3DCroSec arg) {
    Spring3DCroSec ret = new Spring3DCroSec(quadariaPINVOKE.Spring3DCroSec_assign(swigCPtr, Spring3DCroSec.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero native pointer gives null. Otherwise the clone is wrapped without ownership.
  /// </summary>
  public override DeepCloneable clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.Spring3DCroSec_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    Spring3DCroSec ret = (cPtr == IntPtr.Zero) ? null : new Spring3DCroSec(cPtr, false);
    return ret;
  }

  public override DeepCloneable clone() {
    IntPtr cPtr = quadariaPINVOKE.Spring3DCroSec_clone__SWIG_1(swigCPtr);
    Spring3DCroSec ret = (cPtr == IntPtr.Zero) ? null : new Spring3DCroSec(cPtr, false);
    return ret;
  }

  public override void copy(ElementCroSec orig, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    quadariaPINVOKE.Spring3DCroSec_copy__SWIG_0(swigCPtr, ElementCroSec.getCPtr(orig), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void copy(ElementCroSec orig) {
    quadariaPINVOKE.Spring3DCroSec_copy__SWIG_1(swigCPtr, ElementCroSec.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The VectReal wrapper is created with ownership off, so disposing it never deletes the native
  /// vector.
  /// </summary>
  public VectReal c() {
    VectReal ret = new VectReal(quadariaPINVOKE.Spring3DCroSec_c(swigCPtr), false);
    return ret;
  }

  public override Material material() {
    Material ret = new Material(quadariaPINVOKE.Spring3DCroSec_material__SWIG_0(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// Declared virtual, not override. Passes mat's pointer and wraps the returned Material without
  /// ownership.
  /// </summary>
  public virtual Material material(Material mat) {
    Material ret = new Material(quadariaPINVOKE.Spring3DCroSec_material__SWIG_1(swigCPtr, Material.getCPtr(mat)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void accept(CroSecVisitor v) {
    quadariaPINVOKE.Spring3DCroSec_accept__SWIG_0(swigCPtr, CroSecVisitor.getCPtr(v));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same visitor call, but it also passes the native pointer of e.
  /// </summary>
  public override void accept(CroSecVisitor_Element v, Element e) {
    quadariaPINVOKE.Spring3DCroSec_accept__SWIG_1(swigCPtr, CroSecVisitor_Element.getCPtr(v), Element.getCPtr(e));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

}

}

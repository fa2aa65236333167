/*
 * Wraps a native cross-section object behind a managed handle, forwarding each call to
 * quadariaPINVOKE in the same pattern as Element. The native pointer lives in swigCPtr, while
 * DeepCloneable receives the upcast pointer and the ownership flag. The family and id properties
 * read and write the native fields on every access, with nothing cached in managed code. Methods
 * that can fail natively check the pending exception and rethrow it.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class ElementCroSec : DeepCloneable {
  private HandleRef swigCPtr;

  /// <summary>
  /// Upcast pointer goes to DeepCloneable; swigCPtr keeps the original for this class's own entry
  /// points.
  /// </summary>
  internal ElementCroSec(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.ElementCroSec_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ElementCroSec obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// lock(this) serializes concurrent calls; the ownership flag is cleared before
  /// delete_ElementCroSec so a repeated call does not delete again, and the handle is zeroed either
  /// way.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_ElementCroSec(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Returns a non-owning wrapper around the pointer the native assignment gives back.
  /// </summary>
  public ElementCroSec assign(ElementCroSec arg) {
    ElementCroSec ret = new ElementCroSec(quadariaPINVOKE.ElementCroSec_assign(swigCPtr, ElementCroSec.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Clones are wrapped without ownership and come back null for a zero pointer.
  /// </summary>
  public override DeepCloneable clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.ElementCroSec_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    ElementCroSec ret = (cPtr == IntPtr.Zero) ? null : new ElementCroSec(cPtr, false);
    return ret;
  }

  public override DeepCloneable clone() {
    IntPtr cPtr = quadariaPINVOKE.ElementCroSec_clone__SWIG_1(swigCPtr);
    ElementCroSec ret = (cPtr == IntPtr.Zero) ? null : new ElementCroSec(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Both copy overloads rethrow a native failure after the call.
  /// </summary>
  public virtual void copy(ElementCroSec orig, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    quadariaPINVOKE.ElementCroSec_copy__SWIG_0(swigCPtr, ElementCroSec.getCPtr(orig), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void copy(ElementCroSec orig) {
    quadariaPINVOKE.ElementCroSec_copy__SWIG_1(swigCPtr, ElementCroSec.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Compares against other on the native side; a null other reaches native code as a null pointer.
  /// </summary>
  public virtual bool strongerThan(ElementCroSec other) {
    bool ret = quadariaPINVOKE.ElementCroSec_strongerThan(swigCPtr, ElementCroSec.getCPtr(other));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each get and set goes straight to the native field.
  /// </summary>
  public int family {
    set {
      quadariaPINVOKE.ElementCroSec_family_set(swigCPtr, value);
    } 
    get {
      int ret = quadariaPINVOKE.ElementCroSec_family_get(swigCPtr);
      return ret;
    } 
  }

  public int id {
    set {
      quadariaPINVOKE.ElementCroSec_id_set(swigCPtr, value);
    } 
    get {
      int ret = quadariaPINVOKE.ElementCroSec_id_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Unlike the Element overloads, ind here is not virtual.
  /// </summary>
  public int ind(int new_ind) {
    int ret = quadariaPINVOKE.ElementCroSec_ind__SWIG_0(swigCPtr, new_ind);
    return ret;
  }

  public int ind() {
    int ret = quadariaPINVOKE.ElementCroSec_ind__SWIG_1(swigCPtr);
    return ret;
  }

  public Vec3d eccentricity() {
    Vec3d ret = new Vec3d(quadariaPINVOKE.ElementCroSec_eccentricity__SWIG_0(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Passes ecc and returns an owned Vec3d; a native failure is rethrown after the wrapper is
  /// built.
  /// </summary>
  public Vec3d eccentricity(Vec3d ecc) {
    Vec3d ret = new Vec3d(quadariaPINVOKE.ElementCroSec_eccentricity__SWIG_1(swigCPtr, Vec3d.getCPtr(ecc)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void accept(CroSecVisitor v) {
    quadariaPINVOKE.ElementCroSec_accept__SWIG_0(swigCPtr, CroSecVisitor.getCPtr(v));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The second overload also passes the element e alongside the visitor.
  /// </summary>
  public virtual void accept(CroSecVisitor_Element v, Element e) {
    quadariaPINVOKE.ElementCroSec_accept__SWIG_1(swigCPtr, CroSecVisitor_Element.getCPtr(v), Element.getCPtr(e));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// No zero check, so a non-null, non-owning wrapper is always returned.
  /// </summary>
  public virtual Material material() {
    Material ret = new Material(quadariaPINVOKE.ElementCroSec_material(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// Returns null for a zero pointer, otherwise a non-owning wrapper.
  /// </summary>
  public Surface3DCroSec asSurface3DCroSec() {
    IntPtr cPtr = quadariaPINVOKE.ElementCroSec_asSurface3DCroSec(swigCPtr);
    Surface3DCroSec ret = (cPtr == IntPtr.Zero) ? null : new Surface3DCroSec(cPtr, false);
    return ret;
  }
}

}

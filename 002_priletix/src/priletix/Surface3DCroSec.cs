/*
 * Wraps a native layered cross-section. It can be built from one material with height, eccent,
 * direct and a bending flag, and further layers are appended through addLayer. Queries such as h,
 * material, layer and numberOfLayers read either the whole section or one indexed layer from the
 * native object. Clone, copy and both accept overloads forward to native code. Results that point
 * into the section, such as materials, layers and the layer list, are wrapped without ownership.
 */
namespace priletix {
using System;
using System.Runtime.InteropServices;

public class Surface3DCroSec : ElementCroSec {
  /// <summary>
  /// Native handle for this cross-section; ElementCroSec holds the upcast pointer.
  /// </summary>
  private HandleRef swigCPtr;

  internal Surface3DCroSec(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.Surface3DCroSec_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal new static HandleRef getCPtr(Surface3DCroSec obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clears ownership before the native delete so a repeated Dispose does not delete the object
  /// again, then lets ElementCroSec dispose its part.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_Surface3DCroSec(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// h(ind) asks for one indexed value and h() for the section as a whole; no index check happens
  /// in managed code.
  /// </summary>
  public double h(int ind) {
    double ret = quadariaPINVOKE.Surface3DCroSec_h__SWIG_0(swigCPtr, ind);
    return ret;
  }

  public double h() {
    double ret = quadariaPINVOKE.Surface3DCroSec_h__SWIG_1(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Default constructor with no material; the native side decides the initial state.
  /// </summary>
  public Surface3DCroSec() : this(quadariaPINVOKE.new_Surface3DCroSec__SWIG_0(), true) {
  }

  /// <summary>
  /// The shorter overloads below drop trailing arguments from bending back to eccent, each mapping
  /// to its own native constructor so the omitted values are chosen natively.
  /// </summary>
  public Surface3DCroSec(Material material, double height, double eccent, double direct, bool bending) : this(quadariaPINVOKE.new_Surface3DCroSec__SWIG_1(Material.getCPtr(material), height, eccent, direct, bending), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public Surface3DCroSec(Material material, double height, double eccent, double direct) : this(quadariaPINVOKE.new_Surface3DCroSec__SWIG_2(Material.getCPtr(material), height, eccent, direct), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public Surface3DCroSec(Material material, double height, double eccent) : this(quadariaPINVOKE.new_Surface3DCroSec__SWIG_3(Material.getCPtr(material), height, eccent), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public Surface3DCroSec(Material material, double height) : this(quadariaPINVOKE.new_Surface3DCroSec__SWIG_4(Material.getCPtr(material), height), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public Surface3DCroSec(Surface3DCroSec arg) : this(quadariaPINVOKE.new_Surface3DCroSec__SWIG_5(Surface3DCroSec.getCPtr(arg)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The wrapper for the assignment result is non-owning, so disposing it does not free the native
  /// object it points to.
  /// </summary>
  public Surface3DCroSec assign(Surface3DCroSec arg) {
    Surface3DCroSec ret = new Surface3DCroSec(quadariaPINVOKE.Surface3DCroSec_assign(swigCPtr, Surface3DCroSec.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override DeepCloneable clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.Surface3DCroSec_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    Surface3DCroSec ret = (cPtr == IntPtr.Zero) ? null : new Surface3DCroSec(cPtr, false);
    return ret;
  }

  public override DeepCloneable clone() {
    IntPtr cPtr = quadariaPINVOKE.Surface3DCroSec_clone__SWIG_1(swigCPtr);
    Surface3DCroSec ret = (cPtr == IntPtr.Zero) ? null : new Surface3DCroSec(cPtr, false);
    return ret;
  }

  /// <summary>
  /// mapDict is passed to the native copy together with orig; the overload below copies from orig
  /// alone.
  /// </summary>
  public override void copy(ElementCroSec orig, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    quadariaPINVOKE.Surface3DCroSec_copy__SWIG_0(swigCPtr, ElementCroSec.getCPtr(orig), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void copy(ElementCroSec orig) {
    quadariaPINVOKE.Surface3DCroSec_copy__SWIG_1(swigCPtr, ElementCroSec.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Only the layer's native pointer is passed; the Surface3DCroSecLayer wrapper's ownership flag
  /// is not changed here.
  /// </summary>
  public void addLayer(Surface3DCroSecLayer layer) {
    quadariaPINVOKE.Surface3DCroSec_addLayer(swigCPtr, Surface3DCroSecLayer.getCPtr(layer));
  }

  /// <summary>
  /// The comparison runs natively against any ElementCroSec, and a native error is rethrown before
  /// the result is returned.
  /// </summary>
  public override bool strongerThan(ElementCroSec other) {
    bool ret = quadariaPINVOKE.Surface3DCroSec_strongerThan(swigCPtr, ElementCroSec.getCPtr(other));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Material material() {
    // Material wrappers here are created without ownership, so disposing them frees nothing
    // native.
    Material ret = new Material(quadariaPINVOKE.Surface3DCroSec_material__SWIG_0(swigCPtr), false);
    return ret;
  }

  public virtual Material material(int ind) {
    Material ret = new Material(quadariaPINVOKE.Surface3DCroSec_material__SWIG_1(swigCPtr, ind), false);
    return ret;
  }

  public virtual SWIGTYPE_p_std__vectorT_Surface3DCroSecLayer_p_t layers() {
    SWIGTYPE_p_std__vectorT_Surface3DCroSecLayer_p_t ret = new SWIGTYPE_p_std__vectorT_Surface3DCroSecLayer_p_t(quadariaPINVOKE.Surface3DCroSec_layers(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// Returns null when the native call yields a zero pointer for ind, otherwise a non-owning
  /// wrapper.
  /// </summary>
  public virtual Surface3DCroSecLayer layer(int ind) {
    IntPtr cPtr = quadariaPINVOKE.Surface3DCroSec_layer(swigCPtr, ind);
    Surface3DCroSecLayer ret = (cPtr == IntPtr.Zero) ? null : new Surface3DCroSecLayer(cPtr, false);
    return ret;
  }

  public virtual int numberOfLayers() {
    int ret = quadariaPINVOKE.Surface3DCroSec_numberOfLayers(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Hands v to the native accept; the second overload also passes the element e.
  /// </summary>
  public override void accept(CroSecVisitor v) {
    quadariaPINVOKE.Surface3DCroSec_accept__SWIG_0(swigCPtr, CroSecVisitor.getCPtr(v));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void accept(CroSecVisitor_Element v, Element e) {
    quadariaPINVOKE.Surface3DCroSec_accept__SWIG_1(swigCPtr, CroSecVisitor_Element.getCPtr(v), Element.getCPtr(e));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

}

}

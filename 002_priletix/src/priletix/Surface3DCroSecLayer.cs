/*
 * Wraps a native single layer of a surface cross-section, described by a material, a height, a
 * bending flag, and optional eccent and direct values, each read back through its own accessor.
 * Constructors take progressively fewer trailing arguments and map to separate native
 * constructors. Copies can be made with or without a mapDict passed along to the native side.
 * clone returns the DeepCloneable base type, so callers cast it to Surface3DCroSecLayer. Owned
 * native objects come only from the public constructors; clone, assign and material results are
 * non-owning.
 */
namespace priletix {
using System;
using System.Runtime.InteropServices;

public class Surface3DCroSecLayer : DeepCloneable {
  /// <summary>
  /// Handle to the native layer; DeepCloneable keeps the upcast pointer.
  /// </summary>
  private HandleRef swigCPtr;

  internal Surface3DCroSecLayer(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.Surface3DCroSecLayer_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal new static HandleRef getCPtr(Surface3DCroSecLayer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Ownership is cleared before the native delete so a second Dispose finds nothing to free, then
  /// DeepCloneable disposes its part.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_Surface3DCroSecLayer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The argument order differs from Surface3DCroSec: here bending comes right after height, before
  /// eccent and direct.
  /// </summary>
  public Surface3DCroSecLayer(Material material, double height, bool bending, double eccent, double direct) : this(quadariaPINVOKE.new_Surface3DCroSecLayer__SWIG_0(Material.getCPtr(material), height, bending, eccent, direct), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public Surface3DCroSecLayer(Material material, double height, bool bending, double eccent) : this(quadariaPINVOKE.new_Surface3DCroSecLayer__SWIG_1(Material.getCPtr(material), height, bending, eccent), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public Surface3DCroSecLayer(Material material, double height, bool bending) : this(quadariaPINVOKE.new_Surface3DCroSecLayer__SWIG_2(Material.getCPtr(material), height, bending), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public Surface3DCroSecLayer(Material material, double height) : this(quadariaPINVOKE.new_Surface3DCroSecLayer__SWIG_3(Material.getCPtr(material), height), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copy constructor that also passes mapDict to the native copy; the overload below copies from
  /// arg alone.
  /// </summary>
  public Surface3DCroSecLayer(Surface3DCroSecLayer arg, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) : this(quadariaPINVOKE.new_Surface3DCroSecLayer__SWIG_4(Surface3DCroSecLayer.getCPtr(arg), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public Surface3DCroSecLayer(Surface3DCroSecLayer arg) : this(quadariaPINVOKE.new_Surface3DCroSecLayer__SWIG_5(Surface3DCroSecLayer.getCPtr(arg)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public Surface3DCroSecLayer assign(Surface3DCroSecLayer arg) {
    Surface3DCroSecLayer ret = new Surface3DCroSecLayer(quadariaPINVOKE.Surface3DCroSecLayer_assign(swigCPtr, Surface3DCroSecLayer.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Native clone with mapDict; a zero result becomes null, anything else a non-owning wrapper.
  /// </summary>
  public override DeepCloneable clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.Surface3DCroSecLayer_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    Surface3DCroSecLayer ret = (cPtr == IntPtr.Zero) ? null : new Surface3DCroSecLayer(cPtr, false);
    return ret;
  }

  public override DeepCloneable clone() {
    IntPtr cPtr = quadariaPINVOKE.Surface3DCroSecLayer_clone__SWIG_1(swigCPtr);
    Surface3DCroSecLayer ret = (cPtr == IntPtr.Zero) ? null : new Surface3DCroSecLayer(cPtr, false);
    return ret;
  }

  public virtual void copy(Surface3DCroSecLayer orig, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    quadariaPINVOKE.Surface3DCroSecLayer_copy__SWIG_0(swigCPtr, Surface3DCroSecLayer.getCPtr(orig), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void copy(Surface3DCroSecLayer orig) {
    quadariaPINVOKE.Surface3DCroSecLayer_copy__SWIG_1(swigCPtr, Surface3DCroSecLayer.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each accessor below reads one stored value from the native layer on every call; nothing is
  /// cached in managed code.
  /// </summary>
  public double height() {
    double ret = quadariaPINVOKE.Surface3DCroSecLayer_height__SWIG_0(swigCPtr);
    return ret;
  }

  public bool bending() {
    bool ret = quadariaPINVOKE.Surface3DCroSecLayer_bending(swigCPtr);
    return ret;
  }

  public double eccent() {
    double ret = quadariaPINVOKE.Surface3DCroSecLayer_eccent(swigCPtr);
    return ret;
  }

  public double direct() {
    double ret = quadariaPINVOKE.Surface3DCroSecLayer_direct(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The material is wrapped without ownership, so disposing it frees nothing native.
  /// </summary>
  public Material material() {
    Material ret = new Material(quadariaPINVOKE.Surface3DCroSecLayer_material(swigCPtr), false);
    return ret;
  }

}

}

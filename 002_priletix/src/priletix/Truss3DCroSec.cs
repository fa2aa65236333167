/*
 * Wraps a native truss cross-section that holds a material and the value A, and forwards stress
 * queries to native code. Construction, copying and cloning follow the same ownership rules as the
 * element wrappers: public constructors own their native object, while clone, assign and material
 * results do not. The sig_* and tau_* queries each come in three overloads that drop trailing load
 * components; each overload calls its own native function, and none of them checks for a pending
 * exception.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class Truss3DCroSec : ElementCroSec {
  /// <summary>
  /// Derived-type pointer; the base keeps the upcast one passed by the internal constructor.
  /// </summary>
  private HandleRef swigCPtr;

  internal Truss3DCroSec(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.Truss3DCroSec_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native code gets a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(Truss3DCroSec obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clearing the ownership flag before the delete and zeroing the handle afterwards make repeated
  /// Dispose calls harmless at this level, before base.Dispose runs under the same lock.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_Truss3DCroSec(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Both accessors go straight to native storage, so a value set here is seen by every wrapper
  /// that shares this native object.
  /// </summary>
  public double A {
    set {
      quadariaPINVOKE.Truss3DCroSec_A_set(swigCPtr, value);
    } 
    get {
      double ret = quadariaPINVOKE.Truss3DCroSec_A_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Default native construction; the wrapper owns the result.
  /// </summary>
  public Truss3DCroSec() : this(quadariaPINVOKE.new_Truss3DCroSec__SWIG_0(), true) {
  }

  /// <summary>
  /// The material is passed by its native handle, and A is passed as given with no managed-side
  /// range check.
  /// </summary>
  public Truss3DCroSec(Material material, double A) : this(quadariaPINVOKE.new_Truss3DCroSec__SWIG_1(Material.getCPtr(material), A), true) {
  }

  /// <summary>
  /// Copy constructors rethrow any native exception only after the owning wrapper has been
  /// constructed.
  /// </summary>
  public Truss3DCroSec(Truss3DCroSec arg, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) : this(quadariaPINVOKE.new_Truss3DCroSec__SWIG_2(Truss3DCroSec.getCPtr(arg), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public Truss3DCroSec(Truss3DCroSec arg) : this(quadariaPINVOKE.new_Truss3DCroSec__SWIG_3(Truss3DCroSec.getCPtr(arg)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned wrapper is non-owning and not checked for a zero pointer.
  /// </summary>
  public Truss3DCroSec assign(Truss3DCroSec arg) {
    Truss3DCroSec ret = new Truss3DCroSec(quadariaPINVOKE.Truss3DCroSec_assign(swigCPtr, Truss3DCroSec.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero pointer gives null; otherwise a non-owning wrapper.
  /// </summary>
  public override DeepCloneable clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.Truss3DCroSec_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    Truss3DCroSec ret = (cPtr == IntPtr.Zero) ? null : new Truss3DCroSec(cPtr, false);
    return ret;
  }

  public override DeepCloneable clone() {
    IntPtr cPtr = quadariaPINVOKE.Truss3DCroSec_clone__SWIG_1(swigCPtr);
    Truss3DCroSec ret = (cPtr == IntPtr.Zero) ? null : new Truss3DCroSec(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Copies from orig, which is typed as the base ElementCroSec; a native error is rethrown here.
  /// </summary>
  public override void copy(ElementCroSec orig, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    quadariaPINVOKE.Truss3DCroSec_copy__SWIG_0(swigCPtr, ElementCroSec.getCPtr(orig), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void copy(ElementCroSec orig) {
    quadariaPINVOKE.Truss3DCroSec_copy__SWIG_1(swigCPtr, ElementCroSec.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Non-owning Material wrapper, so disposing it leaves the cross-section's material intact.
  /// </summary>
  public override Material material() {
    Material ret = new Material(quadariaPINVOKE.Truss3DCroSec_material__SWIG_0(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// Passes mat to native code and wraps the returned pointer as non-owning; unlike the getter, it
  /// checks for a pending exception.
  /// </summary>
  public virtual Material material(Material mat) {
    Material ret = new Material(quadariaPINVOKE.Truss3DCroSec_material__SWIG_1(swigCPtr, Material.getCPtr(mat)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The one-argument visit and the visit with an element call different native functions; both
  /// rethrow native errors.
  /// </summary>
  public override void accept(CroSecVisitor v) {
    quadariaPINVOKE.Truss3DCroSec_accept__SWIG_0(swigCPtr, CroSecVisitor.getCPtr(v));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void accept(CroSecVisitor_Element v, Element e) {
    quadariaPINVOKE.Truss3DCroSec_accept__SWIG_1(swigCPtr, CroSecVisitor_Element.getCPtr(v), Element.getCPtr(e));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Three-argument form; the shorter overloads below omit Mz and then My and call separate native
  /// functions.
  /// </summary>
  public virtual double sig_min(double N, double My, double Mz) {
    double ret = quadariaPINVOKE.Truss3DCroSec_sig_min__SWIG_0(swigCPtr, N, My, Mz);
    return ret;
  }

  public virtual double sig_min(double N, double My) {
    double ret = quadariaPINVOKE.Truss3DCroSec_sig_min__SWIG_1(swigCPtr, N, My);
    return ret;
  }

  public virtual double sig_min(double N) {
    double ret = quadariaPINVOKE.Truss3DCroSec_sig_min__SWIG_2(swigCPtr, N);
    return ret;
  }

  /// <summary>
  /// Same overload pattern as sig_min, with values returned unchanged from native code.
  /// </summary>
  public virtual double sig_max(double N, double My, double Mz) {
    double ret = quadariaPINVOKE.Truss3DCroSec_sig_max__SWIG_0(swigCPtr, N, My, Mz);
    return ret;
  }

  public virtual double sig_max(double N, double My) {
    double ret = quadariaPINVOKE.Truss3DCroSec_sig_max__SWIG_1(swigCPtr, N, My);
    return ret;
  }

  public virtual double sig_max(double N) {
    double ret = quadariaPINVOKE.Truss3DCroSec_sig_max__SWIG_2(swigCPtr, N);
    return ret;
  }

  /// <summary>
  /// Three forms taking Mt with optional Vy and Vz, each going to its own native function.
  /// </summary>
  public virtual double tau_y_max(double Mt, double Vy, double Vz) {
    double ret = quadariaPINVOKE.Truss3DCroSec_tau_y_max__SWIG_0(swigCPtr, Mt, Vy, Vz);
    return ret;
  }

  public virtual double tau_y_max(double Mt, double Vy) {
    double ret = quadariaPINVOKE.Truss3DCroSec_tau_y_max__SWIG_1(swigCPtr, Mt, Vy);
    return ret;
  }

  public virtual double tau_y_max(double Mt) {
    double ret = quadariaPINVOKE.Truss3DCroSec_tau_y_max__SWIG_2(swigCPtr, Mt);
    return ret;
  }

  /// <summary>
  /// Same overload pattern as tau_y_max.
  /// </summary>
  public virtual double tau_z_max(double Mt, double Vy, double Vz) {
    double ret = quadariaPINVOKE.Truss3DCroSec_tau_z_max__SWIG_0(swigCPtr, Mt, Vy, Vz);
    return ret;
  }

  public virtual double tau_z_max(double Mt, double Vy) {
    double ret = quadariaPINVOKE.Truss3DCroSec_tau_z_max__SWIG_1(swigCPtr, Mt, Vy);
    return ret;
  }

  public virtual double tau_z_max(double Mt) {
    double ret = quadariaPINVOKE.Truss3DCroSec_tau_z_max__SWIG_2(swigCPtr, Mt);
    return ret;
  }

  /// <summary>
  /// Same overload pattern; no exception check on any of the three forms.
  /// </summary>
  public virtual double tau_max(double Mt, double Vy, double Vz) {
    double ret = quadariaPINVOKE.Truss3DCroSec_tau_max__SWIG_0(swigCPtr, Mt, Vy, Vz);
    return ret;
  }

  public virtual double tau_max(double Mt, double Vy) {
    double ret = quadariaPINVOKE.Truss3DCroSec_tau_max__SWIG_1(swigCPtr, Mt, Vy);
    return ret;
  }

  public virtual double tau_max(double Mt) {
    double ret = quadariaPINVOKE.Truss3DCroSec_tau_max__SWIG_2(swigCPtr, Mt);
    return ret;
  }

}

}

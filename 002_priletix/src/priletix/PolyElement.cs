/*
 * Wraps a native poly-element so C# code can build it from element indices, add elements, and ask
 * for its length, minimum split length, and the point, node index or coordinate system at a
 * parameter t against a Model. Each method passes the stored native handle to a quadariaPINVOKE
 * entry point. Constructors that take wrapped arguments rethrow any pending native error as a C#
 * exception. Dispose frees the native object only while this wrapper owns it.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class PolyElement : DeepCloneable {
  /// <summary>
  /// Pointer to the native object as this class sees it; HandleRef keeps this wrapper reachable
  /// while a native call uses the pointer.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the pointer converted by the upcast call, since the base part of a native object
  /// can sit at another address; this class keeps the unconverted pointer for its own calls.
  /// </summary>
  internal PolyElement(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.PolyElement_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PolyElement obj) {
    // A null wrapper maps to a zero handle, so passing null reaches native code as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The flag is cleared before the delete and the handle is zeroed below, so a second
        // Dispose call deletes nothing.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_PolyElement(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public PolyElement(double min_split_length) : this(quadariaPINVOKE.new_PolyElement__SWIG_0(min_split_length), true) {
  }

  public PolyElement() : this(quadariaPINVOKE.new_PolyElement__SWIG_1(), true) {
  }

  public PolyElement(VectInt elem_inds, double min_split_length) : this(quadariaPINVOKE.new_PolyElement__SWIG_2(VectInt.getCPtr(elem_inds), min_split_length), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public PolyElement(VectInt elem_inds) : this(quadariaPINVOKE.new_PolyElement__SWIG_3(VectInt.getCPtr(elem_inds)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public PolyElement(PolyElement orig) : this(quadariaPINVOKE.new_PolyElement__SWIG_4(PolyElement.getCPtr(orig)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override DeepCloneable clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.PolyElement_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    // The clone is wrapped with ownership false, so disposing the result does not delete the
    // cloned native object; a zero pointer gives null.
    PolyElement ret = (cPtr == IntPtr.Zero) ? null : new PolyElement(cPtr, false);
    return ret;
  }

  public override DeepCloneable clone() {
    IntPtr cPtr = quadariaPINVOKE.PolyElement_clone__SWIG_1(swigCPtr);
    PolyElement ret = (cPtr == IntPtr.Zero) ? null : new PolyElement(cPtr, false);
    return ret;
  }

  public virtual void AddElem(int elem_ind) {
    quadariaPINVOKE.PolyElement_AddElem(swigCPtr, elem_ind);
  }

  public virtual int node_ind_at(Model model, double t) {
    int ret = quadariaPINVOKE.PolyElement_node_ind_at(swigCPtr, Model.getCPtr(model), t);
    return ret;
  }

  public virtual void update(Model model) {
    quadariaPINVOKE.PolyElement_update(swigCPtr, Model.getCPtr(model));
  }

  public double length() {
    double ret = quadariaPINVOKE.PolyElement_length(swigCPtr);
    return ret;
  }

  public virtual Vec3d pointAt(Model model, double t) {
    Vec3d ret = new Vec3d(quadariaPINVOKE.PolyElement_pointAt(swigCPtr, Model.getCPtr(model), t), true);
    return ret;
  }

  public virtual CooSys cooSys(Model model, double t) {
    IntPtr cPtr = quadariaPINVOKE.PolyElement_cooSys(swigCPtr, Model.getCPtr(model), t);
    // The coordinate system is wrapped without ownership, unlike the Vec3d from pointAt, which its
    // new wrapper owns and deletes on dispose.
    CooSys ret = (cPtr == IntPtr.Zero) ? null : new CooSys(cPtr, false);
    return ret;
  }

  public virtual double minSplitLength() {
    double ret = quadariaPINVOKE.PolyElement_minSplitLength(swigCPtr);
    return ret;
  }

}

}

/*
 * Wraps a native element designer derived from CroSecDesigner. It exposes constructors, cloning,
 * overloads that register a model, cross-sections or elements, a utilization check and
 * buckling-length queries. Each call forwards this class's own native pointer. The base class
 * receives the same pointer converted by the upcast entry point, so the two wrapper layers share
 * one native object and one ownership flag. Dispose runs this layer first and then the base layer.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class ElemSLDimElastic : CroSecDesigner {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base constructor needs the pointer adjusted to the base type, while swigCPtr keeps the
  /// unconverted pointer for this class's own entry points.
  /// </summary>
  internal ElemSLDimElastic(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.ElemSLDimElastic_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Hides the base getCPtr so that a pointer of this exact type is passed whenever an
  /// ElemSLDimElastic is an argument. A null object yields a zero handle.
  /// </summary>
  internal static new HandleRef getCPtr(ElemSLDimElastic obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_ElemSLDimElastic(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // If this layer deleted the object, swigCMemOwn is already false by the time the base
      // Dispose runs, so the base only clears its own handle.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The shorter constructor overloads call separate native constructors that receive no value for
  /// the dropped trailing parameters. Every overload takes ownership of the new native object.
  /// </summary>
  public ElemSLDimElastic(Response response, int max_ULS_design_iter, int max_SLS_design_iter, double lim_util, int n_samples) : this(quadariaPINVOKE.new_ElemSLDimElastic__SWIG_0(Response.getCPtr(response), max_ULS_design_iter, max_SLS_design_iter, lim_util, n_samples), true) {
  }

  public ElemSLDimElastic(Response response, int max_ULS_design_iter, int max_SLS_design_iter, double lim_util) : this(quadariaPINVOKE.new_ElemSLDimElastic__SWIG_1(Response.getCPtr(response), max_ULS_design_iter, max_SLS_design_iter, lim_util), true) {
  }

  public ElemSLDimElastic(Response response, int max_ULS_design_iter, int max_SLS_design_iter) : this(quadariaPINVOKE.new_ElemSLDimElastic__SWIG_2(Response.getCPtr(response), max_ULS_design_iter, max_SLS_design_iter), true) {
  }

  public ElemSLDimElastic(Response response, int max_ULS_design_iter) : this(quadariaPINVOKE.new_ElemSLDimElastic__SWIG_3(Response.getCPtr(response), max_ULS_design_iter), true) {
  }

  public ElemSLDimElastic(Response response) : this(quadariaPINVOKE.new_ElemSLDimElastic__SWIG_4(Response.getCPtr(response)), true) {
  }

  public virtual ElemSLDimElastic clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.ElemSLDimElastic_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    // A zero pointer becomes null. Otherwise the wrapper does not own the clone, so disposing it
    // leaves the native copy in place. The parameterless clone follows the same rule.
    ElemSLDimElastic ret = (cPtr == IntPtr.Zero) ? null : new ElemSLDimElastic(cPtr, false);
    return ret;
  }

  public virtual ElemSLDimElastic clone() {
    IntPtr cPtr = quadariaPINVOKE.ElemSLDimElastic_clone__SWIG_1(swigCPtr);
    ElemSLDimElastic ret = (cPtr == IntPtr.Zero) ? null : new ElemSLDimElastic(cPtr, false);
    return ret;
  }

  public virtual void add(Model model) {
    quadariaPINVOKE.ElemSLDimElastic_add__SWIG_0(swigCPtr, Model.getCPtr(model));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void add(VectCroSec element_props) {
    quadariaPINVOKE.ElemSLDimElastic_add__SWIG_1(swigCPtr, VectCroSec.getCPtr(element_props));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void add(ElementCroSec crosec) {
    quadariaPINVOKE.ElemSLDimElastic_add__SWIG_2(swigCPtr, ElementCroSec.getCPtr(crosec));
  }

  public override void add(Element element, bool can_buckle) {
    quadariaPINVOKE.ElemSLDimElastic_add__SWIG_3(swigCPtr, Element.getCPtr(element), can_buckle);
  }

  public override void add(Element element) {
    quadariaPINVOKE.ElemSLDimElastic_add__SWIG_4(swigCPtr, Element.getCPtr(element));
  }

  public override void add(VectElem elements, bool can_buckle) {
    quadariaPINVOKE.ElemSLDimElastic_add__SWIG_5(swigCPtr, VectElem.getCPtr(elements), can_buckle);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void add(VectElem elements) {
    quadariaPINVOKE.ElemSLDimElastic_add__SWIG_6(swigCPtr, VectElem.getCPtr(elements));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// lc and props are forwarded unchanged, and a native error is rethrown here after the call
  /// returns.
  /// </summary>
  public override double utilization(ElementStraightLine beam, bool can_buckle, Beam3DCroSecYZSymm props, int lc) {
    double ret = quadariaPINVOKE.ElemSLDimElastic_utilization(swigCPtr, ElementStraightLine.getCPtr(beam), can_buckle, Beam3DCroSecYZSymm.getCPtr(props), lc);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// ind is forwarded unchanged, with no range check on the managed side. bucklingLengthY behaves
  /// the same way.
  /// </summary>
  public double bucklingLengthZ(int ind) {
    double ret = quadariaPINVOKE.ElemSLDimElastic_bucklingLengthZ(swigCPtr, ind);
    return ret;
  }

  public double bucklingLengthY(int ind) {
    double ret = quadariaPINVOKE.ElemSLDimElastic_bucklingLengthY(swigCPtr, ind);
    return ret;
  }

}

}

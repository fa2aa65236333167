/*
 * Wraps a native stacked-stitch object that, unlike StackedStitch, also accepts an unevenness
 * value at construction and offers copy. Each managed call passes swigCPtr to a matching
 * quadariaPINVOKE entry point. Calls that can fail natively check SWIGPendingException afterwards
 * and rethrow. Objects built through the public constructors are owned and deleted on Dispose,
 * while clones are wrapped without ownership.
 */
namespace priletix {
using System;
using System.Runtime.InteropServices;


/*!
\brief
Represents the coupling of layered plate surfaces along beam elements.
*/
public class StackedStitchV2 : Stitch {
  /// <summary>
  /// Handle to the native StackedStitchV2; the Stitch base keeps the upcast pointer separately.
  /// </summary>
  private HandleRef swigCPtr;

  internal StackedStitchV2(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.StackedStitchV2_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal new static HandleRef getCPtr(StackedStitchV2 obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Order matters here: ownership is cleared before the native delete so this object cannot be
  /// freed twice, and base.Dispose runs last with the flag already false, so Stitch only drops its
  /// handle.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_StackedStitchV2(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The overloads with and without unevenness and edges map to separate native constructors, so
  /// leaving out a trailing argument lets the native side choose its value.
  /// </summary>
  public StackedStitchV2(int n_connections, ElementStraightLine elem, double unevenness) : this(quadariaPINVOKE.new_StackedStitchV2__SWIG_1(n_connections, ElementStraightLine.getCPtr(elem), unevenness), true) {
  }

  public StackedStitchV2(int n_connections, ElementStraightLine elem) : this(quadariaPINVOKE.new_StackedStitchV2__SWIG_2(n_connections, ElementStraightLine.getCPtr(elem)), true) {
  }

  public StackedStitchV2(SWIGTYPE_p_std__vectorT_PolyElement_p_t edges, int n_connections, ElementStraightLine elem, double unevenness) : this(quadariaPINVOKE.new_StackedStitchV2__SWIG_3(SWIGTYPE_p_std__vectorT_PolyElement_p_t.getCPtr(edges), n_connections, ElementStraightLine.getCPtr(elem), unevenness), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public StackedStitchV2(SWIGTYPE_p_std__vectorT_PolyElement_p_t edges, int n_connections, ElementStraightLine elem) : this(quadariaPINVOKE.new_StackedStitchV2__SWIG_4(SWIGTYPE_p_std__vectorT_PolyElement_p_t.getCPtr(edges), n_connections, ElementStraightLine.getCPtr(elem)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copy constructor: builds a new owned native object from orig; passing null sends a zero
  /// pointer, and any native error is rethrown here.
  /// </summary>
  public StackedStitchV2(StackedStitchV2 orig) : this(quadariaPINVOKE.new_StackedStitchV2__SWIG_5(StackedStitchV2.getCPtr(orig)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override GeMapping clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.StackedStitchV2_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    StackedStitchV2 ret = (cPtr == IntPtr.Zero) ? null : new StackedStitchV2(cPtr, false);
    return ret;
  }

  public override GeMapping clone() {
    IntPtr cPtr = quadariaPINVOKE.StackedStitchV2_clone__SWIG_1(swigCPtr);
    // Null when the native clone returns a zero pointer, otherwise a non-owning wrapper.
    StackedStitchV2 ret = (cPtr == IntPtr.Zero) ? null : new StackedStitchV2(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Copies orig's native state into this existing object instead of creating a new one.
  /// </summary>
  public void copy(StackedStitchV2 orig) {
    quadariaPINVOKE.StackedStitchV2_copy(swigCPtr, StackedStitchV2.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void map(GeModel gemodel, SWIGTYPE_p_std__vectorT_double_t__const_iterator params_begin, SWIGTYPE_p_std__vectorT_double_t__const_iterator params_end) {
    quadariaPINVOKE.StackedStitchV2_map(swigCPtr, GeModel.getCPtr(gemodel), SWIGTYPE_p_std__vectorT_double_t__const_iterator.getCPtr(params_begin), SWIGTYPE_p_std__vectorT_double_t__const_iterator.getCPtr(params_end));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

}

}

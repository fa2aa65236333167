/*
 * Wraps a native stacked-stitch object so that managed code can build, copy, clone and map it.
 * Every method forwards to quadariaPINVOKE, using the handle kept in swigCPtr. The public
 * constructors create a native object that this wrapper owns and deletes on Dispose. Clone results
 * wrap pointers without taking ownership. After most native calls, any pending native exception is
 * rethrown as a managed one, so failures surface at the call site.
 */
namespace priletix {
using System;
using System.Runtime.InteropServices;


/*!
\brief
Represents the coupling of layered plate surfaces along beam elements.
*/
public class StackedStitch : Stitch {
  /// <summary>
  /// Pointer to this object's own native type; the base class gets the upcast pointer, so the two
  /// handles can differ.
  /// </summary>
  private HandleRef swigCPtr;

  internal StackedStitch(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.StackedStitch_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal new static HandleRef getCPtr(StackedStitch obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes the native object only while this wrapper owns it, and clears the flag first so a
  /// repeated Dispose cannot delete it twice; Stitch.Dispose then sees the flag already false and
  /// only zeroes its own handle.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_StackedStitch(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The wrapper owns the new native object (ownership flag true); a null elem is passed as a zero
  /// pointer.
  /// </summary>
  public StackedStitch(int n_connections, ElementStraightLine elem) : this(quadariaPINVOKE.new_StackedStitch__SWIG_1(n_connections, ElementStraightLine.getCPtr(elem)), true) {
  }

  public StackedStitch(SWIGTYPE_p_std__vectorT_PolyElement_p_t edges, int n_connections, ElementStraightLine elem) : this(quadariaPINVOKE.new_StackedStitch__SWIG_2(SWIGTYPE_p_std__vectorT_PolyElement_p_t.getCPtr(edges), n_connections, ElementStraightLine.getCPtr(elem)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public StackedStitch(StackedStitch arg) : this(quadariaPINVOKE.new_StackedStitch__SWIG_3(StackedStitch.getCPtr(arg)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override GeMapping clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.StackedStitch_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    // The clone is wrapped without ownership, so disposing it does not delete the native copy; a
    // zero pointer yields null.
    StackedStitch ret = (cPtr == IntPtr.Zero) ? null : new StackedStitch(cPtr, false);
    return ret;
  }

  public override GeMapping clone() {
    IntPtr cPtr = quadariaPINVOKE.StackedStitch_clone__SWIG_1(swigCPtr);
    StackedStitch ret = (cPtr == IntPtr.Zero) ? null : new StackedStitch(cPtr, false);
    return ret;
  }

  public override void map(GeModel gemodel, SWIGTYPE_p_std__vectorT_double_t__const_iterator params_begin, SWIGTYPE_p_std__vectorT_double_t__const_iterator params_end) {
    quadariaPINVOKE.StackedStitch_map(swigCPtr, GeModel.getCPtr(gemodel), SWIGTYPE_p_std__vectorT_double_t__const_iterator.getCPtr(params_begin), SWIGTYPE_p_std__vectorT_double_t__const_iterator.getCPtr(params_end));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

}

}

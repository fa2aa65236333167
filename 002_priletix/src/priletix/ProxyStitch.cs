/*
 * Wraps a native stitch built from a connection count, a straight-line element, optional minimum
 * and maximum offsets and, in some overloads, a native vector of PolyElement pointers. Shorter
 * overloads drop trailing arguments and leave those values to the native side. map hands a GeModel
 * and a begin/end pair of native iterators over doubles to the native mapping, while clone and
 * copy duplicate stitch state. Calls that check for it rethrow a pending native error as a C#
 * exception right after the native call returns.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class ProxyStitch : Stitch {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer, and this class keeps the ProxyStitch pointer for its own
  /// native calls.
  /// </summary>
  internal ProxyStitch(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.ProxyStitch_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ProxyStitch obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Clearing the shared flag first means the base Dispose, called after this block, sees the
        // object as not owned.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_ProxyStitch(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public ProxyStitch(int n_connections, ElementStraightLine elem, double min_offset, double max_offset) : this(quadariaPINVOKE.new_ProxyStitch__SWIG_1(n_connections, ElementStraightLine.getCPtr(elem), min_offset, max_offset), true) {
  }

  public ProxyStitch(int n_connections, ElementStraightLine elem, double min_offset) : this(quadariaPINVOKE.new_ProxyStitch__SWIG_2(n_connections, ElementStraightLine.getCPtr(elem), min_offset), true) {
  }

  public ProxyStitch(int n_connections, ElementStraightLine elem) : this(quadariaPINVOKE.new_ProxyStitch__SWIG_3(n_connections, ElementStraightLine.getCPtr(elem)), true) {
  }

  /// <summary>
  /// The edges vector passes as an opaque native pointer wrapper, and this class keeps no reference
  /// to that wrapper.
  /// </summary>
  public ProxyStitch(SWIGTYPE_p_std__vectorT_PolyElement_p_t edges, int n_connections, ElementStraightLine elem, double min_offset, double max_offset) : this(quadariaPINVOKE.new_ProxyStitch__SWIG_4(SWIGTYPE_p_std__vectorT_PolyElement_p_t.getCPtr(edges), n_connections, ElementStraightLine.getCPtr(elem), min_offset, max_offset), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public ProxyStitch(SWIGTYPE_p_std__vectorT_PolyElement_p_t edges, int n_connections, ElementStraightLine elem, double min_offset) : this(quadariaPINVOKE.new_ProxyStitch__SWIG_5(SWIGTYPE_p_std__vectorT_PolyElement_p_t.getCPtr(edges), n_connections, ElementStraightLine.getCPtr(elem), min_offset), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public ProxyStitch(SWIGTYPE_p_std__vectorT_PolyElement_p_t edges, int n_connections, ElementStraightLine elem) : this(quadariaPINVOKE.new_ProxyStitch__SWIG_6(SWIGTYPE_p_std__vectorT_PolyElement_p_t.getCPtr(edges), n_connections, ElementStraightLine.getCPtr(elem)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public ProxyStitch(ProxyStitch arg) : this(quadariaPINVOKE.new_ProxyStitch__SWIG_7(ProxyStitch.getCPtr(arg)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override GeMapping clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.ProxyStitch_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    // The cloned stitch is wrapped without ownership, so disposing the result leaves the native
    // clone alone; a zero pointer gives null.
    ProxyStitch ret = (cPtr == IntPtr.Zero) ? null : new ProxyStitch(cPtr, false);
    return ret;
  }

  public override GeMapping clone() {
    IntPtr cPtr = quadariaPINVOKE.ProxyStitch_clone__SWIG_1(swigCPtr);
    ProxyStitch ret = (cPtr == IntPtr.Zero) ? null : new ProxyStitch(cPtr, false);
    return ret;
  }

  /// <summary>
  /// copy changes nothing on the C# side; it hands both native pointers to the native copy, then
  /// rethrows any pending native error.
  /// </summary>
  public void copy(ProxyStitch orig) {
    quadariaPINVOKE.ProxyStitch_copy(swigCPtr, ProxyStitch.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// params_begin and params_end are wrapped native iterators marking a range of doubles; as with
  /// any C++ iterator range, both must come from the same vector, with begin not after end.
  /// </summary>
  public override void map(GeModel gemodel, SWIGTYPE_p_std__vectorT_double_t__const_iterator params_begin, SWIGTYPE_p_std__vectorT_double_t__const_iterator params_end) {
    quadariaPINVOKE.ProxyStitch_map(swigCPtr, GeModel.getCPtr(gemodel), SWIGTYPE_p_std__vectorT_double_t__const_iterator.getCPtr(params_begin), SWIGTYPE_p_std__vectorT_double_t__const_iterator.getCPtr(params_end));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

}

}

/*
 * Wraps a native stitch mapping built from a connection count, a straight-line element and
 * optionally a set of edge elements, and applies its parameters to a model through map. Edges can
 * be supplied at construction or added one at a time. updatedEdges asks the native side for the
 * edge list against a given model. Every call forwards swigCPtr to quadariaPINVOKE. Constructed
 * instances own their native object, while clone and assign results do not.
 */
namespace priletix {
using System;
using System.Runtime.InteropServices;

/*!
\brief
Represents the coupling of multiple plate surfaces in one galanko element forming a composite structure not linked to a beam structure.
*/
public class Stitch : GeMapping {
  /// <summary>
  /// Handle to the native Stitch; derived stitches keep their own handle alongside it.
  /// </summary>
  private HandleRef swigCPtr;

  internal Stitch(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.Stitch_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Stitch obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes the native object only while this wrapper owns it; when a derived class has already
  /// deleted it and cleared swigCMemOwn, this step only zeroes the handle before passing on to
  /// GeMapping.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_Stitch(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Owned native object built from a connection count and a straight-line element; a null elem is
  /// passed as a zero pointer.
  /// </summary>
  public Stitch(int n_connections, ElementStraightLine elem) : this(quadariaPINVOKE.new_Stitch__SWIG_1(n_connections, ElementStraightLine.getCPtr(elem)), true) {
  }

  public Stitch(SWIGTYPE_p_std__vectorT_PolyElement_p_t edges, int n_connections, ElementStraightLine elem) : this(quadariaPINVOKE.new_Stitch__SWIG_2(SWIGTYPE_p_std__vectorT_PolyElement_p_t.getCPtr(edges), n_connections, ElementStraightLine.getCPtr(elem)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public Stitch(Stitch arg) : this(quadariaPINVOKE.new_Stitch__SWIG_3(Stitch.getCPtr(arg)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Assigns arg into this native object and wraps the returned pointer without ownership, so
  /// disposing the result leaves the native object alive.
  /// </summary>
  public Stitch assign(Stitch arg) {
    Stitch ret = new Stitch(quadariaPINVOKE.Stitch_assign(swigCPtr, Stitch.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override GeMapping clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.Stitch_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    Stitch ret = (cPtr == IntPtr.Zero) ? null : new Stitch(cPtr, false);
    return ret;
  }

  public override GeMapping clone() {
    IntPtr cPtr = quadariaPINVOKE.Stitch_clone__SWIG_1(swigCPtr);
    Stitch ret = (cPtr == IntPtr.Zero) ? null : new Stitch(cPtr, false);
    return ret;
  }

  public void copy(Stitch orig) {
    quadariaPINVOKE.Stitch_copy(swigCPtr, Stitch.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public void addEdge(PolyElement edge) {
    quadariaPINVOKE.Stitch_addEdge(swigCPtr, PolyElement.getCPtr(edge));
  }

  public int edgesCount() {
    int ret = quadariaPINVOKE.Stitch_edgesCount(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The returned vector wrapper is created without ownership, so disposing it never frees the
  /// native vector.
  /// </summary>
  public SWIGTYPE_p_std__vectorT_PolyElement_p_t updatedEdges(Model femodel) {
    SWIGTYPE_p_std__vectorT_PolyElement_p_t ret = new SWIGTYPE_p_std__vectorT_PolyElement_p_t(quadariaPINVOKE.Stitch_updatedEdges(swigCPtr, Model.getCPtr(femodel)), false);
    return ret;
  }

  public override int parametersPerConnection() {
    int ret = quadariaPINVOKE.Stitch_parametersPerConnection(swigCPtr);
    return ret;
  }

  public override int numberOfParameters() {
    int ret = quadariaPINVOKE.Stitch_numberOfParameters(swigCPtr);
    return ret;
  }

  /// <summary>
  /// params_begin and params_end are native iterators over a vector of doubles; the range between
  /// them is passed with the model to the native map.
  /// </summary>
  public override void map(GeModel gemodel, SWIGTYPE_p_std__vectorT_double_t__const_iterator params_begin, SWIGTYPE_p_std__vectorT_double_t__const_iterator params_end) {
    quadariaPINVOKE.Stitch_map(swigCPtr, GeModel.getCPtr(gemodel), SWIGTYPE_p_std__vectorT_double_t__const_iterator.getCPtr(params_begin), SWIGTYPE_p_std__vectorT_double_t__const_iterator.getCPtr(params_end));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

}

}

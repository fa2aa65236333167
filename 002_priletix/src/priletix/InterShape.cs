/*
 * Wraps a native InterShape as a GeMapping so C# code can build, copy, clone and query it and run
 * its map step on a GeModel over a range of parameters. Each method forwards the held pointer to a
 * matching quadariaPINVOKE entry. The constructor hands an upcast pointer to the base class and
 * keeps the raw pointer for its own calls. Methods that can raise a native error check
 * SWIGPendingException afterwards and rethrow it in C#.
 */
using System;
using System.Runtime.InteropServices;

namespace priletix {

public class InterShape : GeMapping {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by InterShape_SWIGUpcast, while swigCPtr keeps the
  /// unconverted one. Calls declared here and calls inherited from GeMapping therefore each get the
  /// pointer their entry points take.
  /// </summary>
  internal InterShape(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.InterShape_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(InterShape obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Under the lock, the native object is deleted only while swigCMemOwn is set, and the flag is
  /// cleared first. A second Dispose finds a zero handle and skips straight to the base cleanup.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_InterShape(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public InterShape() : this(quadariaPINVOKE.new_InterShape__SWIG_0(), true) {
  }

  public InterShape(InterShape arg) : this(quadariaPINVOKE.new_InterShape__SWIG_1(InterShape.getCPtr(arg)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public InterShape assign(InterShape arg) {
    // The result is wrapped with ownership false, unlike the public constructors, which pass true.
    InterShape ret = new InterShape(quadariaPINVOKE.InterShape_assign(swigCPtr, InterShape.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override GeMapping clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.InterShape_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    // A zero pointer from the native clone becomes null rather than a wrapper around nothing.
    InterShape ret = (cPtr == IntPtr.Zero) ? null : new InterShape(cPtr, false);
    return ret;
  }

  public override GeMapping clone() {
    IntPtr cPtr = quadariaPINVOKE.InterShape_clone__SWIG_1(swigCPtr);
    InterShape ret = (cPtr == IntPtr.Zero) ? null : new InterShape(cPtr, false);
    return ret;
  }

  public void copy(InterShape orig) {
    quadariaPINVOKE.InterShape_copy(swigCPtr, InterShape.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override int parametersPerConnection() {
    int ret = quadariaPINVOKE.InterShape_parametersPerConnection(swigCPtr);
    return ret;
  }

  public void add(Model model) {
    quadariaPINVOKE.InterShape_add(swigCPtr, Model.getCPtr(model));
  }

  public override int numberOfParameters() {
    int ret = quadariaPINVOKE.InterShape_numberOfParameters(swigCPtr);
    return ret;
  }

  public override void map(GeModel gemodel, SWIGTYPE_p_std__vectorT_double_t__const_iterator params_begin, SWIGTYPE_p_std__vectorT_double_t__const_iterator params_end) {
    quadariaPINVOKE.InterShape_map(swigCPtr, GeModel.getCPtr(gemodel), SWIGTYPE_p_std__vectorT_double_t__const_iterator.getCPtr(params_begin), SWIGTYPE_p_std__vectorT_double_t__const_iterator.getCPtr(params_end));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

}

}

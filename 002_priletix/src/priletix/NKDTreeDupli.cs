/*
 * Extends NKDTree with a native variant. It adds snapIndex_minConnect and initConnectionCount and
 * supplies its own native copy, clone, assign and order functions. Because copy, clone and order
 * override NKDTree's virtual methods, callers holding an NKDTree reference still reach the
 * NKDTreeDupli entry points. Ownership follows NKDTree: public constructors own the native object,
 * while clone and assign return non-owning wrappers.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class NKDTreeDupli : NKDTree {
  /// <summary>
  /// Kept apart from NKDTree's own handle. The base is given the pointer converted by
  /// NKDTreeDupli_SWIGUpcast.
  /// </summary>
  private HandleRef swigCPtr;

  internal NKDTreeDupli(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.NKDTreeDupli_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(NKDTreeDupli obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes through delete_NKDTreeDupli and then clears the shared swigCMemOwn flag.
  /// NKDTree.Dispose therefore only zeroes its handle and does not delete the object again.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_NKDTreeDupli(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public NKDTreeDupli(int number_of_points) : this(quadariaPINVOKE.new_NKDTreeDupli__SWIG_0(number_of_points), true) {
  }

  public NKDTreeDupli() : this(quadariaPINVOKE.new_NKDTreeDupli__SWIG_1(), true) {
  }

  public NKDTreeDupli(NKDTreeDupli arg, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) : this(quadariaPINVOKE.new_NKDTreeDupli__SWIG_2(NKDTreeDupli.getCPtr(arg), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public NKDTreeDupli(NKDTreeDupli arg) : this(quadariaPINVOKE.new_NKDTreeDupli__SWIG_3(NKDTreeDupli.getCPtr(arg)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// orig is typed NKDTree, so any tree may be passed, not only an NKDTreeDupli. What happens with
  /// a plain NKDTree source is decided natively.
  /// </summary>
  public override void copy(NKDTree orig, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    quadariaPINVOKE.NKDTreeDupli_copy__SWIG_0(swigCPtr, NKDTree.getCPtr(orig), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void copy(NKDTree orig) {
    quadariaPINVOKE.NKDTreeDupli_copy__SWIG_1(swigCPtr, NKDTree.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the clone as NKDTreeDupli, typed as DeepCloneable. The wrapper does not own it, and a
  /// zero pointer gives null.
  /// </summary>
  public override DeepCloneable clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.NKDTreeDupli_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    NKDTreeDupli ret = (cPtr == IntPtr.Zero) ? null : new NKDTreeDupli(cPtr, false);
    return ret;
  }

  public override DeepCloneable clone() {
    IntPtr cPtr = quadariaPINVOKE.NKDTreeDupli_clone__SWIG_1(swigCPtr);
    NKDTreeDupli ret = (cPtr == IntPtr.Zero) ? null : new NKDTreeDupli(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The result wraps the pointer returned by native assignment, without ownership.
  /// </summary>
  public NKDTreeDupli assign(NKDTreeDupli arg) {
    NKDTreeDupli ret = new NKDTreeDupli(quadariaPINVOKE.NKDTreeDupli_assign(swigCPtr, NKDTreeDupli.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// limit_dist is forwarded as given. The three-argument overload calls a separate native
  /// function, so no limit is picked on the managed side.
  /// </summary>
  public virtual int snapIndex_minConnect(double x, double y, double z, double limit_dist) {
    int ret = quadariaPINVOKE.NKDTreeDupli_snapIndex_minConnect__SWIG_0(swigCPtr, x, y, z, limit_dist);
    return ret;
  }

  public virtual int snapIndex_minConnect(double x, double y, double z) {
    int ret = quadariaPINVOKE.NKDTreeDupli_snapIndex_minConnect__SWIG_1(swigCPtr, x, y, z);
    return ret;
  }

  /// <summary>
  /// Takes no arguments and returns nothing. Any count it sets up lives in the native object.
  /// </summary>
  public void initConnectionCount() {
    quadariaPINVOKE.NKDTreeDupli_initConnectionCount(swigCPtr);
  }

  /// <summary>
  /// Overrides all three order forms, so each runs the NKDTreeDupli native version instead of the
  /// NKDTree one.
  /// </summary>
  public override void order() {
    quadariaPINVOKE.NKDTreeDupli_order__SWIG_0(swigCPtr);
  }

  public override VectInt order(double limit_dist, int do_not_snap_first_n) {
    VectInt ret = new VectInt(quadariaPINVOKE.NKDTreeDupli_order__SWIG_1(swigCPtr, limit_dist, do_not_snap_first_n), true);
    return ret;
  }

  public override VectInt order(double limit_dist) {
    VectInt ret = new VectInt(quadariaPINVOKE.NKDTreeDupli_order__SWIG_2(swigCPtr, limit_dist), true);
    return ret;
  }

}

}

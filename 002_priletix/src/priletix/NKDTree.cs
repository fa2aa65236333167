/*
 * Wraps a native spatial point tree. insert adds points by coordinates. Queries by position return
 * either one index as an int or several indices as an owned VectInt, and point maps an index back
 * to coordinates. Copying goes through constructors, copy, clone and assign, each with an overload
 * that passes a mapDict through to native code unchanged. The snap and order methods are plain
 * forwards; order is virtual so that NKDTreeDupli can send it to its own native functions.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// The handle layout matches the other wrappers. The base DeepCloneable gets the pointer converted
/// by NKDTree_SWIGUpcast, and Dispose deletes the object only when this wrapper owns it.
/// </summary>
public class NKDTree : DeepCloneable {
  private HandleRef swigCPtr;

  internal NKDTree(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.NKDTree_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(NKDTree obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_NKDTree(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// number_of_points goes to native code unchanged. The parameterless form calls a separate native
  /// constructor, so any default size is decided natively.
  /// </summary>
  public NKDTree(int number_of_points) : this(quadariaPINVOKE.new_NKDTree__SWIG_0(number_of_points), true) {
  }

  public NKDTree() : this(quadariaPINVOKE.new_NKDTree__SWIG_1(), true) {
  }

  /// <summary>
  /// Copy constructor that passes mapDict along. The overload without mapDict calls a different
  /// native constructor.
  /// </summary>
  public NKDTree(NKDTree arg, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) : this(quadariaPINVOKE.new_NKDTree__SWIG_2(NKDTree.getCPtr(arg), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public NKDTree(NKDTree arg) : this(quadariaPINVOKE.new_NKDTree__SWIG_3(NKDTree.getCPtr(arg)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void copy(NKDTree orig, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    quadariaPINVOKE.NKDTree_copy__SWIG_0(swigCPtr, NKDTree.getCPtr(orig), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void copy(NKDTree orig) {
    quadariaPINVOKE.NKDTree_copy__SWIG_1(swigCPtr, NKDTree.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The clone wrapper is created with ownership false, so disposing it leaves the native clone in
  /// place. A zero pointer gives null.
  /// </summary>
  public override DeepCloneable clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.NKDTree_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    NKDTree ret = (cPtr == IntPtr.Zero) ? null : new NKDTree(cPtr, false);
    return ret;
  }

  public override DeepCloneable clone() {
    IntPtr cPtr = quadariaPINVOKE.NKDTree_clone__SWIG_1(swigCPtr);
    NKDTree ret = (cPtr == IntPtr.Zero) ? null : new NKDTree(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Returns a non-owning wrapper around the pointer that native assignment returns, not this C#
  /// instance.
  /// </summary>
  public NKDTree assign(NKDTree arg) {
    NKDTree ret = new NKDTree(quadariaPINVOKE.NKDTree_assign(swigCPtr, NKDTree.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void insert(double x, double y, double z) {
    quadariaPINVOKE.NKDTree_insert(swigCPtr, x, y, z);
  }

  /// <summary>
  /// Gives a single index. The overload with limit_dist instead returns a VectInt that the caller
  /// owns and disposes.
  /// </summary>
  public int nearest(double x, double y, double z) {
    int ret = quadariaPINVOKE.NKDTree_nearest__SWIG_0(swigCPtr, x, y, z);
    return ret;
  }

  public VectInt nearest(double x, double y, double z, double limit_dist) {
    VectInt ret = new VectInt(quadariaPINVOKE.NKDTree_nearest__SWIG_1(swigCPtr, x, y, z, limit_dist), true);
    return ret;
  }

  /// <summary>
  /// Takes square_limit_dist, while nearest takes limit_dist. Both are passed unchanged, so the
  /// caller must give each value in the form its own parameter name states.
  /// </summary>
  public int isNear(double x, double y, double z, double square_limit_dist) {
    int ret = quadariaPINVOKE.NKDTree_isNear(swigCPtr, x, y, z, square_limit_dist);
    return ret;
  }

  public VectInt nNearest(double x, double y, double z, int num_results) {
    VectInt ret = new VectInt(quadariaPINVOKE.NKDTree_nNearest(swigCPtr, x, y, z, num_results), true);
    return ret;
  }

  public VectInt rNearest(double x, double y, double z, double r) {
    VectInt ret = new VectInt(quadariaPINVOKE.NKDTree_rNearest(swigCPtr, x, y, z, r), true);
    return ret;
  }

  /// <summary>
  /// ind is forwarded unchecked, so range handling happens natively. The returned Vec3d is owned by
  /// the caller.
  /// </summary>
  public Vec3d point(int ind) {
    Vec3d ret = new Vec3d(quadariaPINVOKE.NKDTree_point(swigCPtr, ind), true);
    return ret;
  }

  public int snapIndex(int ind) {
    int ret = quadariaPINVOKE.NKDTree_snapIndex(swigCPtr, ind);
    return ret;
  }

  public int snapIndex_nearest(double x, double y, double z) {
    int ret = quadariaPINVOKE.NKDTree_snapIndex_nearest(swigCPtr, x, y, z);
    return ret;
  }

  public Vec3d snapPoint_nearest(int snap_index) {
    Vec3d ret = new Vec3d(quadariaPINVOKE.NKDTree_snapPoint_nearest(swigCPtr, snap_index), true);
    return ret;
  }

  public int snapIndex_isNear(double x, double y, double z, double square_limit_dist) {
    int ret = quadariaPINVOKE.NKDTree_snapIndex_isNear(swigCPtr, x, y, z, square_limit_dist);
    return ret;
  }

  /// <summary>
  /// Virtual, so a tree built as NKDTreeDupli but held as NKDTree runs the NKDTreeDupli native
  /// ordering.
  /// </summary>
  public virtual void order() {
    quadariaPINVOKE.NKDTree_order__SWIG_0(swigCPtr);
  }

  /// <summary>
  /// do_not_snap_first_n is forwarded as given. The overload with only limit_dist calls a separate
  /// native function instead of filling in a value here.
  /// </summary>
  public virtual VectInt order(double limit_dist, int do_not_snap_first_n) {
    VectInt ret = new VectInt(quadariaPINVOKE.NKDTree_order__SWIG_1(swigCPtr, limit_dist, do_not_snap_first_n), true);
    return ret;
  }

  public virtual VectInt order(double limit_dist) {
    VectInt ret = new VectInt(quadariaPINVOKE.NKDTree_order__SWIG_2(swigCPtr, limit_dist), true);
    return ret;
  }

  public bool containsNoElements() {
    bool ret = quadariaPINVOKE.NKDTree_containsNoElements(swigCPtr);
    return ret;
  }

  public int numberOfPoints() {
    int ret = quadariaPINVOKE.NKDTree_numberOfPoints(swigCPtr);
    return ret;
  }

  public double limitDist() {
    double ret = quadariaPINVOKE.NKDTree_limitDist(swigCPtr);
    return ret;
  }

}

}

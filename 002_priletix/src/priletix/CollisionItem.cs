/*
 * Wraps a native CollisionItem object behind a HandleRef so C# code can build it, copy it, add
 * triangles to it and count collisions against a tree passed as an opaque pointer wrapper. Each
 * method forwards swigCPtr to a matching quadariaPINVOKE entry point. Calls that can fail natively
 * then check SWIGPendingException and rethrow the stored error in C#. Only a wrapper whose
 * swigCMemOwn is true at disposal deletes the native object, and disposal always zeroes the
 * handle, so a second Dispose does nothing.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class CollisionItem : IDisposable {
  /// <summary>
  /// Native pointer held in a HandleRef, which keeps this wrapper reachable until each call that
  /// receives it has returned.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Public, so code outside the class can change whether Dispose deletes the native object.
  /// </summary>
  public bool swigCMemOwn;

  internal CollisionItem(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CollisionItem obj) {
    // A null wrapper becomes a zero handle, so native code receives a null pointer instead of the
    // C# side throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CollisionItem() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The owner flag is cleared before the delete call and the handle is zeroed afterwards, so
  /// repeated disposal cannot delete twice; non-owning wrappers only have their handle zeroed.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_CollisionItem(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public CollisionItem() : this(quadariaPINVOKE.new_CollisionItem__SWIG_0(), true) {
  }

  /// <summary>
  /// Copy-constructs a new native object from arg and owns it; an error raised natively during the
  /// copy surfaces here as a C# exception.
  /// </summary>
  public CollisionItem(CollisionItem arg) : this(quadariaPINVOKE.new_CollisionItem__SWIG_1(CollisionItem.getCPtr(arg)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public CollisionItem assign(CollisionItem arg) {
    // Changes this object's native instance and returns a non-owning wrapper of the native result,
    // so disposing ret deletes nothing.
    CollisionItem ret = new CollisionItem(quadariaPINVOKE.CollisionItem_assign(swigCPtr, CollisionItem.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CollisionItem clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.CollisionItem_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    // A zero pointer gives null; otherwise the clone is wrapped without ownership, so disposing it
    // does not free the native clone.
    CollisionItem ret = (cPtr == IntPtr.Zero) ? null : new CollisionItem(cPtr, false);
    return ret;
  }

  public virtual CollisionItem clone() {
    IntPtr cPtr = quadariaPINVOKE.CollisionItem_clone__SWIG_1(swigCPtr);
    CollisionItem ret = (cPtr == IntPtr.Zero) ? null : new CollisionItem(cPtr, false);
    return ret;
  }

  public void copy(CollisionItem orig) {
    quadariaPINVOKE.CollisionItem_copy(swigCPtr, CollisionItem.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual CollisionItem deepclone() {
    IntPtr cPtr = quadariaPINVOKE.CollisionItem_deepclone__SWIG_0(swigCPtr);
    CollisionItem ret = (cPtr == IntPtr.Zero) ? null : new CollisionItem(cPtr, false);
    return ret;
  }

  public virtual CollisionItem deepclone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.CollisionItem_deepclone__SWIG_1(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    CollisionItem ret = (cPtr == IntPtr.Zero) ? null : new CollisionItem(cPtr, false);
    // Unlike the overload without a map, this one checks for a pending native exception, after the
    // wrapper has been built.
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The three corners arrive as nine separate coordinates, given as x, y, z for each corner in
  /// turn.
  /// </summary>
  public void addTriangle(double x1, double y1, double z1, double x2, double y2, double z2, double x3, double y3, double z3) {
    quadariaPINVOKE.CollisionItem_addTriangle(swigCPtr, x1, y1, z1, x2, y2, z2, x3, y3, z3);
  }

  public int numberOfCollisions(SWIGTYPE_p_aabb__Tree tree) {
    // tree is passed as an opaque pointer, and a null tree becomes a zero handle.
    int ret = quadariaPINVOKE.CollisionItem_numberOfCollisions(swigCPtr, SWIGTYPE_p_aabb__Tree.getCPtr(tree));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}

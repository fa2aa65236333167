/*
 * Wraps a native strategy that returns a direction vector for a given element index; its only
 * constructor is internal, so instances are made from native pointers by code in this namespace.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class ElementDirectionStrategy : IDisposable {
  private HandleRef swigCPtr;
  public bool swigCMemOwn;

  internal ElementDirectionStrategy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ElementDirectionStrategy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ElementDirectionStrategy() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// A repeated Dispose, or a finalizer run after it, finds a zero handle and does nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_ElementDirectionStrategy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public virtual Vec3d elementDir(int i) {
    // The index goes straight to native code without a managed range check, and the Vec3d is
    // borrowed, never deleted through this wrapper.
    Vec3d ret = new Vec3d(quadariaPINVOKE.ElementDirectionStrategy_elementDir(swigCPtr, i), false);
    return ret;
  }
}

}

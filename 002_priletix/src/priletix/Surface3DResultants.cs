/*
 * Owns or borrows a native resultants object and forwards each operation to quadariaPINVOKE
 * through the stored pointer. Public constructors create a native object that this wrapper owns,
 * while assign and clone wrap returned pointers without ownership. N, M and V return Vec3d
 * wrappers marked as owning their pointers. The constructor taking vectors, along with assign,
 * copy and add, throws any pending native exception after the call. Dispose and the finalizer
 * share one routine that calls the delete function at most once per wrapper.
 */
namespace priletix {
using System;
using System.Runtime.InteropServices;

public class Surface3DResultants : global::System.IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Dispose calls the delete function only while this is true; it is cleared before that call so a
  /// repeated Dispose or the finalizer cannot call it again.
  /// </summary>
  public bool swigCMemOwn;

  internal Surface3DResultants(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Surface3DResultants obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Surface3DResultants() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means the wrapper was already disposed or never pointed anywhere, so the
      // call does nothing.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_Surface3DResultants(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public Surface3DResultants() : this(quadariaPINVOKE.new_Surface3DResultants__SWIG_0(), true) {
  }

  public Surface3DResultants(Vec3d N, Vec3d M, Vec3d V) : this(quadariaPINVOKE.new_Surface3DResultants__SWIG_1(Vec3d.getCPtr(N), Vec3d.getCPtr(M), Vec3d.getCPtr(V)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public Surface3DResultants assign(Surface3DResultants arg) {
    // The returned wrapper does not own its pointer, so disposing it leaves the native object in
    // place.
    Surface3DResultants ret = new Surface3DResultants(quadariaPINVOKE.Surface3DResultants_assign(swigCPtr, Surface3DResultants.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Surface3DResultants clone() {
    IntPtr cPtr = quadariaPINVOKE.Surface3DResultants_clone(swigCPtr);
    Surface3DResultants ret = (cPtr == IntPtr.Zero) ? null : new Surface3DResultants(cPtr, false);
    return ret;
  }

  public virtual void copy(Surface3DResultants orig) {
    quadariaPINVOKE.Surface3DResultants_copy(swigCPtr, Surface3DResultants.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public Vec3d M() {
    Vec3d ret = new Vec3d(quadariaPINVOKE.Surface3DResultants_M(swigCPtr), true);
    return ret;
  }

  public Vec3d N() {
    Vec3d ret = new Vec3d(quadariaPINVOKE.Surface3DResultants_N(swigCPtr), true);
    return ret;
  }

  public Vec3d V() {
    Vec3d ret = new Vec3d(quadariaPINVOKE.Surface3DResultants_V(swigCPtr), true);
    return ret;
  }

  public void add(Surface3DResultants other) {
    quadariaPINVOKE.Surface3DResultants_add(swigCPtr, Surface3DResultants.getCPtr(other));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

}

}

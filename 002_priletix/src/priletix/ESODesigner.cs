/*
 * Wraps a native design object through handle-based interop. The public constructor creates the
 * native object from a Response and a cross-section and takes ownership of it. Every other member
 * forwards its call with the stored handle. The ownership flag decides whether Dispose or the
 * finalizer deletes the native object. Errors raised on the native side are held as a pending
 * exception and rethrown after the calls that check for one.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class ESODesigner : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable for the GC while a native call is using the pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, disposal deletes the native object. Wrappers returned by assign carry false, so
  /// they never delete it.
  /// </summary>
  public bool swigCMemOwn;

  internal ESODesigner(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ESODesigner obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ESODesigner() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Clearing the flag before deleting stops a second Dispose, or a subclass chaining into
        // this one, from deleting the same object twice.
        if(swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_ESODesigner(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ESODesigner(Response response, Beam3DCroSecYZSymm inactive_crosec) : this(quadariaPINVOKE.new_ESODesigner(Response.getCPtr(response), Beam3DCroSecYZSymm.getCPtr(inactive_crosec)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public ESODesigner assign(ESODesigner arg) {
    ESODesigner ret = new ESODesigner(quadariaPINVOKE.ESODesigner_assign(swigCPtr, ESODesigner.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void copy(ESODesigner orig) {
    quadariaPINVOKE.ESODesigner_copy(swigCPtr, ESODesigner.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double optimize() {
    double ret = quadariaPINVOKE.ESODesigner_optimize(swigCPtr);
    return ret;
  }

  public int maxDesignIter() {
    int ret = quadariaPINVOKE.ESODesigner_maxDesignIter__SWIG_0(swigCPtr);
    return ret;
  }

  public int maxDesignIter(int max_iter) {
    int ret = quadariaPINVOKE.ESODesigner_maxDesignIter__SWIG_1(swigCPtr, max_iter);
    return ret;
  }

  public double targetRemovalRatio() {
    double ret = quadariaPINVOKE.ESODesigner_targetRemovalRatio__SWIG_0(swigCPtr);
    return ret;
  }

  public double targetRemovalRatio(double ratio) {
    double ret = quadariaPINVOKE.ESODesigner_targetRemovalRatio__SWIG_1(swigCPtr, ratio);
    return ret;
  }

  public void add(Element element) {
    quadariaPINVOKE.ESODesigner_add(swigCPtr, Element.getCPtr(element));
  }

}

}

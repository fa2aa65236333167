/*
 * Wraps a native particle that moves across stream triangles, and exposes its native fields as
 * properties whose getters and setters each call quadariaPINVOKE directly. A particle is built on
 * a TriStreamTriangle or copied from another particle, moved with jumpTo, and read for its path,
 * barycentric state and current edge. The vector and path getters return non-owning views, so
 * disposing them never frees the particle's data.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class TriStreamParticle : IDisposable {
  /// <summary>
  /// The native pointer is held in a HandleRef so the wrapper stays alive for the length of each
  /// native call. It is zeroed on dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when Dispose must delete the native particle. It is cleared before the delete, so
  /// the delete happens once.
  /// </summary>
  public bool swigCMemOwn;

  internal TriStreamParticle(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TriStreamParticle obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TriStreamParticle() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Locks this instance. Once the handle is zero, later calls do nothing, and a non-owning wrapper
  /// only drops its pointer.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_TriStreamParticle(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public TriStreamParticle(TriStreamTriangle tri) : this(quadariaPINVOKE.new_TriStreamParticle__SWIG_0(TriStreamTriangle.getCPtr(tri)), true) {
  }

  /// <summary>
  /// Calls the native copy constructor; the new wrapper owns the copy, separately from other.
  /// </summary>
  public TriStreamParticle(TriStreamParticle other) : this(quadariaPINVOKE.new_TriStreamParticle__SWIG_1(TriStreamParticle.getCPtr(other)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public void jumpTo(TriStreamTriangle tri_new) {
    quadariaPINVOKE.TriStreamParticle_jumpTo(swigCPtr, TriStreamTriangle.getCPtr(tri_new));
  }

  public bool pathIsCircular(int first_ind) {
    bool ret = quadariaPINVOKE.TriStreamParticle_pathIsCircular__SWIG_0(swigCPtr, first_ind);
    return ret;
  }

  /// <summary>
  /// Calls a separate native entry point with no start index, leaving that choice to the native
  /// side.
  /// </summary>
  public bool pathIsCircular() {
    bool ret = quadariaPINVOKE.TriStreamParticle_pathIsCircular__SWIG_1(swigCPtr);
    return ret;
  }

  public void adjustBarycentricCoordinates(double Ltol) {
    quadariaPINVOKE.TriStreamParticle_adjustBarycentricCoordinates(swigCPtr, Ltol);
  }

  /// <summary>
  /// The getter returns null when the native pointer is zero, and otherwise a Vec3d with ownership
  /// false, so disposing it never deletes the native vector. The setter hands the value's pointer
  /// to native code.
  /// </summary>
  public Vec3d L {
    set {
      quadariaPINVOKE.TriStreamParticle_L_set(swigCPtr, Vec3d.getCPtr(value));
    } 
    get {
      IntPtr cPtr = quadariaPINVOKE.TriStreamParticle_L_get(swigCPtr);
      Vec3d ret = (cPtr == IntPtr.Zero) ? null : new Vec3d(cPtr, false);
      return ret;
    } 
  }

  public Vec3d b {
    set {
      quadariaPINVOKE.TriStreamParticle_b_set(swigCPtr, Vec3d.getCPtr(value));
    } 
    get {
      IntPtr cPtr = quadariaPINVOKE.TriStreamParticle_b_get(swigCPtr);
      Vec3d ret = (cPtr == IntPtr.Zero) ? null : new Vec3d(cPtr, false);
      return ret;
    } 
  }

  public bool dir {
    set {
      quadariaPINVOKE.TriStreamParticle_dir_set(swigCPtr, value);
    } 
    get {
      bool ret = quadariaPINVOKE.TriStreamParticle_dir_get(swigCPtr);
      return ret;
    } 
  }

  public bool inertia {
    set {
      quadariaPINVOKE.TriStreamParticle_inertia_set(swigCPtr, value);
    } 
    get {
      bool ret = quadariaPINVOKE.TriStreamParticle_inertia_get(swigCPtr);
      return ret;
    } 
  }

  public int edge {
    set {
      quadariaPINVOKE.TriStreamParticle_edge_set(swigCPtr, value);
    } 
    get {
      int ret = quadariaPINVOKE.TriStreamParticle_edge_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Follows the same null and ownership rules as L, so the returned path view never frees native
  /// storage.
  /// </summary>
  public VectFlowPathPos path {
    set {
      quadariaPINVOKE.TriStreamParticle_path_set(swigCPtr, VectFlowPathPos.getCPtr(value));
    } 
    get {
      IntPtr cPtr = quadariaPINVOKE.TriStreamParticle_path_get(swigCPtr);
      VectFlowPathPos ret = (cPtr == IntPtr.Zero) ? null : new VectFlowPathPos(cPtr, false);
      return ret;
    } 
  }

  public int edgeNodeInd(int ind) {
    int ret = quadariaPINVOKE.TriStreamParticle_edgeNodeInd(swigCPtr, ind);
    return ret;
  }

}

}

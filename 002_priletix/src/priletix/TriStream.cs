/*
 * Wraps a native stream-tracing object built over a mesh and its nodal displacement positions, and
 * sends every call through quadariaPINVOKE using the handle in swigCPtr. Results are loaded with
 * the add methods, traced by result index with traceNodalDirections or traceIsoLine, and read back
 * through numberOfFlowPaths and flowpath. Most calls check the pending-exception slot right after
 * the native call and rethrow there, so native errors surface as managed exceptions. The native
 * object is deleted only when this wrapper owns it, either on Dispose or from the finalizer.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class TriStream : IDisposable {
  /// <summary>
  /// The native pointer is held in a HandleRef so this wrapper cannot be collected while a native
  /// call that uses it is still running. It is set to zero once the wrapper is disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object. It is cleared before the delete, so the
  /// delete runs at most once.
  /// </summary>
  public bool swigCMemOwn;

  /// <summary>
  /// Adopts an existing native pointer. Pass false when the native side keeps ownership, so that
  /// Dispose only drops the handle.
  /// </summary>
  internal TriStream(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for null, so a null argument reaches native code as a null pointer
  /// instead of throwing here.
  /// </summary>
  internal static HandleRef getCPtr(TriStream obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~TriStream() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Runs under a lock on this instance. A second call finds the handle already zero and does
  /// nothing, and a non-owning wrapper just forgets the pointer without deleting it.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_TriStream(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Creates and owns a new native object. The shorter overloads below call separate native
  /// constructors that leave out trailing arguments, so the native side chooses those values. The
  /// exception check runs after the chained construction, so a native failure throws only once the
  /// wrapper exists.
  /// </summary>
  public TriStream(Mesh mesh, VectVec3d nodal_disp_pos, int maxits, double Ltol, double dLtol) : this(quadariaPINVOKE.new_TriStream__SWIG_0(Mesh.getCPtr(mesh), VectVec3d.getCPtr(nodal_disp_pos), maxits, Ltol, dLtol), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public TriStream(Mesh mesh, VectVec3d nodal_disp_pos, int maxits, double Ltol) : this(quadariaPINVOKE.new_TriStream__SWIG_1(Mesh.getCPtr(mesh), VectVec3d.getCPtr(nodal_disp_pos), maxits, Ltol), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public TriStream(Mesh mesh, VectVec3d nodal_disp_pos, int maxits) : this(quadariaPINVOKE.new_TriStream__SWIG_2(Mesh.getCPtr(mesh), VectVec3d.getCPtr(nodal_disp_pos), maxits), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public TriStream(Mesh mesh, VectVec3d nodal_disp_pos) : this(quadariaPINVOKE.new_TriStream__SWIG_3(Mesh.getCPtr(mesh), VectVec3d.getCPtr(nodal_disp_pos)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native int result unchanged; its meaning is decided on the native side.
  /// </summary>
  public int addNodalScals(VectReal nscals) {
    int ret = quadariaPINVOKE.TriStream_addNodalScals(swigCPtr, VectReal.getCPtr(nscals));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int addNodalVecs(VectVec3d nvecs) {
    int ret = quadariaPINVOKE.TriStream_addNodalVecs(swigCPtr, VectVec3d.getCPtr(nvecs));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int addElemVecs(VectVec3d nvecs) {
    int ret = quadariaPINVOKE.TriStream_addElemVecs(swigCPtr, VectVec3d.getCPtr(nvecs));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The triangle, particle, path list and visited set are handed to native code by pointer, so the
  /// native side can read and change them. The pathes and visited-set types are opaque handles with
  /// no managed members.
  /// </summary>
  public void traceNodalDirections(int res_ind, TriStreamTriangle str_tri, Vec3d x0, TriStreamParticle particle, SWIGTYPE_p_std__vectorT_std__vectorT_FlowPathPos_t_t pathes, SWIGTYPE_p_std__setT_TriStreamTriangle_p_t str_tri_visited, int max_iter) {
    quadariaPINVOKE.TriStream_traceNodalDirections__SWIG_0(swigCPtr, res_ind, TriStreamTriangle.getCPtr(str_tri), Vec3d.getCPtr(x0), TriStreamParticle.getCPtr(particle), SWIGTYPE_p_std__vectorT_std__vectorT_FlowPathPos_t_t.getCPtr(pathes), SWIGTYPE_p_std__setT_TriStreamTriangle_p_t.getCPtr(str_tri_visited), max_iter);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public void traceNodalDirections(int res_ind, TriStreamTriangle str_tri, Vec3d x0, TriStreamParticle particle, SWIGTYPE_p_std__vectorT_std__vectorT_FlowPathPos_t_t pathes, SWIGTYPE_p_std__setT_TriStreamTriangle_p_t str_tri_visited) {
    quadariaPINVOKE.TriStream_traceNodalDirections__SWIG_1(swigCPtr, res_ind, TriStreamTriangle.getCPtr(str_tri), Vec3d.getCPtr(x0), TriStreamParticle.getCPtr(particle), SWIGTYPE_p_std__vectorT_std__vectorT_FlowPathPos_t_t.getCPtr(pathes), SWIGTYPE_p_std__setT_TriStreamTriangle_p_t.getCPtr(str_tri_visited));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// p1 and p2 are passed by pointer. Leaving out sec_length, max_iter or inertia in the overloads
  /// below selects a native entry point that takes no such argument.
  /// </summary>
  public void traceNodalDirections(int res_ind, Vec3d p1, Vec3d p2, double sec_length, int max_iter, bool inertia) {
    quadariaPINVOKE.TriStream_traceNodalDirections__SWIG_2(swigCPtr, res_ind, Vec3d.getCPtr(p1), Vec3d.getCPtr(p2), sec_length, max_iter, inertia);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public void traceNodalDirections(int res_ind, Vec3d p1, Vec3d p2, double sec_length, int max_iter) {
    quadariaPINVOKE.TriStream_traceNodalDirections__SWIG_3(swigCPtr, res_ind, Vec3d.getCPtr(p1), Vec3d.getCPtr(p2), sec_length, max_iter);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public void traceNodalDirections(int res_ind, Vec3d p1, Vec3d p2, double sec_length) {
    quadariaPINVOKE.TriStream_traceNodalDirections__SWIG_4(swigCPtr, res_ind, Vec3d.getCPtr(p1), Vec3d.getCPtr(p2), sec_length);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public void traceNodalDirections(int res_ind, Vec3d p1, Vec3d p2) {
    quadariaPINVOKE.TriStream_traceNodalDirections__SWIG_5(swigCPtr, res_ind, Vec3d.getCPtr(p1), Vec3d.getCPtr(p2));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public double traceIsoLine(int res_ind, TriStreamTriangle str_tri, Vec3d x0, TriStreamParticle particle, SWIGTYPE_p_std__vectorT_std__vectorT_FlowPathPos_t_t pathes, SWIGTYPE_p_std__setT_TriStreamTriangle_p_t str_tri_visited) {
    double ret = quadariaPINVOKE.TriStream_traceIsoLine__SWIG_0(swigCPtr, res_ind, TriStreamTriangle.getCPtr(str_tri), Vec3d.getCPtr(x0), TriStreamParticle.getCPtr(particle), SWIGTYPE_p_std__vectorT_std__vectorT_FlowPathPos_t_t.getCPtr(pathes), SWIGTYPE_p_std__setT_TriStreamTriangle_p_t.getCPtr(str_tri_visited));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public VectReal traceIsoLine(int res_ind, Vec3d p1, Vec3d p2, double sec_length) {
    // The returned vector is created with ownership true, so the caller owns it and disposing it
    // deletes the native vector.
    VectReal ret = new VectReal(quadariaPINVOKE.TriStream_traceIsoLine__SWIG_1(swigCPtr, res_ind, Vec3d.getCPtr(p1), Vec3d.getCPtr(p2), sec_length), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public VectReal traceIsoLine(int res_ind, Vec3d p1, Vec3d p2) {
    VectReal ret = new VectReal(quadariaPINVOKE.TriStream_traceIsoLine__SWIG_2(swigCPtr, res_ind, Vec3d.getCPtr(p1), Vec3d.getCPtr(p2)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public VectReal traceIsoLine(int res_ind, double val, double sec_length) {
    VectReal ret = new VectReal(quadariaPINVOKE.TriStream_traceIsoLine__SWIG_3(swigCPtr, res_ind, val, sec_length), true);
    return ret;
  }

  public VectReal traceIsoLine(int res_ind, double val) {
    VectReal ret = new VectReal(quadariaPINVOKE.TriStream_traceIsoLine__SWIG_4(swigCPtr, res_ind, val), true);
    return ret;
  }

  public int numberOfFlowPaths() {
    int ret = quadariaPINVOKE.TriStream_numberOfFlowPaths(swigCPtr);
    return ret;
  }

  public VectFlowPathPos flowpath(int ind) {
    // The result is wrapped with ownership false, so disposing it never deletes the native vector
    // and its storage stays with the native TriStream. No range check is done on ind before the
    // native call.
    VectFlowPathPos ret = new VectFlowPathPos(quadariaPINVOKE.TriStream_flowpath(swigCPtr, ind), false);
    return ret;
  }

}

}

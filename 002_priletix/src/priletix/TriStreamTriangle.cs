/*
 * Wraps a native triangle of a mesh face that converts between global and barycentric coordinates
 * and advances a TriStreamParticle across itself. A triangle is built from a TriFace, an element
 * index, node indices and updated nodal positions. Its trace methods then take a particle and
 * per-node vectors and return a bool from the native side. The constructor and the conversion and
 * trace calls check for a pending native exception and rethrow it. The native triangle is deleted
 * only when swigCMemOwn is set at dispose time.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class TriStreamTriangle : IDisposable {
  /// <summary>
  /// A HandleRef pairing the native triangle pointer with this wrapper, which keeps the wrapper
  /// reachable during native calls.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Public so that a derived wrapper can clear it after deleting the native object itself, which
  /// stops this base from deleting it again.
  /// </summary>
  public bool swigCMemOwn;

  internal TriStreamTriangle(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null triangle becomes a zero handle, so null reaches native code as a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(TriStreamTriangle obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TriStreamTriangle() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Virtual so that a derived wrapper can delete through its own pointer first. Repeated calls do
  /// nothing once the handle is zero.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_TriStreamTriangle(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The arguments are passed by pointer, and the new wrapper owns the native triangle.
  /// </summary>
  public TriStreamTriangle(TriFace face, int elem_ind, VectInt node_ind, VectVec3d updated_nodal_pos) : this(quadariaPINVOKE.new_TriStreamTriangle(TriFace.getCPtr(face), elem_ind, VectInt.getCPtr(node_ind), VectVec3d.getCPtr(updated_nodal_pos)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public Vec3d global2barycentric(Vec3d p) {
    // The result is a new owning Vec3d, so the caller disposes it independently of this triangle.
    Vec3d ret = new Vec3d(quadariaPINVOKE.TriStreamTriangle_global2barycentric(swigCPtr, Vec3d.getCPtr(p)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public FlowPathPos barycentric2global(Vec3d L) {
    // Returns an owning FlowPathPos for the point at barycentric coordinates L.
    FlowPathPos ret = new FlowPathPos(quadariaPINVOKE.TriStreamTriangle_barycentric2global(swigCPtr, Vec3d.getCPtr(L)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Each shorter overload maps to its own native entry point that leaves out trailing arguments,
  /// so values such as maxits or the tolerances then come from the native side. The particle is
  /// passed by pointer, and native code may update it.
  /// </summary>
  public bool traceVelocities(TriStreamParticle particle, VectVec3d v, int maxits, double Ltol, double dLtol, bool straighten_path) {
    bool ret = quadariaPINVOKE.TriStreamTriangle_traceVelocities__SWIG_0(swigCPtr, TriStreamParticle.getCPtr(particle), VectVec3d.getCPtr(v), maxits, Ltol, dLtol, straighten_path);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool traceVelocities(TriStreamParticle particle, VectVec3d v, int maxits, double Ltol, double dLtol) {
    bool ret = quadariaPINVOKE.TriStreamTriangle_traceVelocities__SWIG_1(swigCPtr, TriStreamParticle.getCPtr(particle), VectVec3d.getCPtr(v), maxits, Ltol, dLtol);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool traceVelocities(TriStreamParticle particle, VectVec3d v, int maxits, double Ltol) {
    bool ret = quadariaPINVOKE.TriStreamTriangle_traceVelocities__SWIG_2(swigCPtr, TriStreamParticle.getCPtr(particle), VectVec3d.getCPtr(v), maxits, Ltol);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool traceVelocities(TriStreamParticle particle, VectVec3d v, int maxits) {
    bool ret = quadariaPINVOKE.TriStreamTriangle_traceVelocities__SWIG_3(swigCPtr, TriStreamParticle.getCPtr(particle), VectVec3d.getCPtr(v), maxits);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool traceVelocities(TriStreamParticle particle, VectVec3d v) {
    bool ret = quadariaPINVOKE.TriStreamTriangle_traceVelocities__SWIG_4(swigCPtr, TriStreamParticle.getCPtr(particle), VectVec3d.getCPtr(v));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Follows the same overload pattern as traceVelocities: dropping trailing arguments selects a
  /// different native entry point.
  /// </summary>
  public bool tracePrincipalDirection_2ndOrder(TriStreamParticle particle, VectVec3d v, int maxits, double Ltol, double dLtol) {
    bool ret = quadariaPINVOKE.TriStreamTriangle_tracePrincipalDirection_2ndOrder__SWIG_0(swigCPtr, TriStreamParticle.getCPtr(particle), VectVec3d.getCPtr(v), maxits, Ltol, dLtol);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool tracePrincipalDirection_2ndOrder(TriStreamParticle particle, VectVec3d v, int maxits, double Ltol) {
    bool ret = quadariaPINVOKE.TriStreamTriangle_tracePrincipalDirection_2ndOrder__SWIG_1(swigCPtr, TriStreamParticle.getCPtr(particle), VectVec3d.getCPtr(v), maxits, Ltol);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool tracePrincipalDirection_2ndOrder(TriStreamParticle particle, VectVec3d v, int maxits) {
    bool ret = quadariaPINVOKE.TriStreamTriangle_tracePrincipalDirection_2ndOrder__SWIG_2(swigCPtr, TriStreamParticle.getCPtr(particle), VectVec3d.getCPtr(v), maxits);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool tracePrincipalDirection_2ndOrder(TriStreamParticle particle, VectVec3d v) {
    bool ret = quadariaPINVOKE.TriStreamTriangle_tracePrincipalDirection_2ndOrder__SWIG_3(swigCPtr, TriStreamParticle.getCPtr(particle), VectVec3d.getCPtr(v));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool traceIsoLine(TriStreamParticle particle, Vec3d vertex_v, double iso_v) {
    bool ret = quadariaPINVOKE.TriStreamTriangle_traceIsoLine(swigCPtr, TriStreamParticle.getCPtr(particle), Vec3d.getCPtr(vertex_v), iso_v);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public TriFace face() {
    // Returns null when the native face pointer is zero. Otherwise it returns a non-owning
    // TriFace, so disposing it leaves the face in place.
    IntPtr cPtr = quadariaPINVOKE.TriStreamTriangle_face(swigCPtr);
    TriFace ret = (cPtr == IntPtr.Zero) ? null : new TriFace(cPtr, false);
    return ret;
  }

  /// <summary>
  /// ind is passed straight to native code with no range check here.
  /// </summary>
  public int nodeInd(int ind) {
    int ret = quadariaPINVOKE.TriStreamTriangle_nodeInd(swigCPtr, ind);
    return ret;
  }

  public int elemInd() {
    int ret = quadariaPINVOKE.TriStreamTriangle_elemInd(swigCPtr);
    return ret;
  }

}

}

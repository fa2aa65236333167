namespace priletix {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// An ordered set of vertices (geom::VertexSet), the base of edges and faces.
/// </summary>
public class VertexSet : DeepCloneable {
  private HandleRef swigCPtr;

  internal VertexSet(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.VertexSet_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(VertexSet obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_VertexSet(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The vertex is not owned by the returned wrapper.
  /// </summary>
  public Vertex vertex(int i) {
    IntPtr cPtr = quadariaPINVOKE.VertexSet_vertex(swigCPtr, i);
    return (cPtr == IntPtr.Zero) ? null : new Vertex(cPtr, false);
  }

  public virtual Vec3d direction(int edge_ind) {
    return new Vec3d(quadariaPINVOKE.VertexSet_direction__SWIG_0(swigCPtr, edge_ind), true);
  }

  public virtual Vec3d direction() {
    return new Vec3d(quadariaPINVOKE.VertexSet_direction__SWIG_1(swigCPtr), true);
  }

  public virtual bool openTopology() {
    return quadariaPINVOKE.VertexSet_openTopology(swigCPtr);
  }

  public override DeepCloneable clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.VertexSet_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    return (cPtr == IntPtr.Zero) ? null : new VertexSet(cPtr, false);
  }

  public override DeepCloneable clone() {
    IntPtr cPtr = quadariaPINVOKE.VertexSet_clone__SWIG_1(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new VertexSet(cPtr, false);
  }

}

}

/*
 * Wraps a native edge object behind a HandleRef so C# callers can build it from two Vertex
 * wrappers (optionally with a Vec3d direction and an angle), copy or clone it, and query length,
 * segment, coordinate system and points on its axis. Every member forwards the stored pointer to a
 * quadariaPINVOKE entry point. Calls that can fail natively then check SWIGPendingException and
 * rethrow. The base class's swigCMemOwn flag decides whether Dispose deletes the native object.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class Edge : VertexSet {
  /// <summary>
  /// Typed pointer used for Edge calls; the base class instead receives the pointer returned by
  /// Edge_SWIGUpcast.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// With cMemoryOwn true this wrapper deletes the native Edge on Dispose; with false it is only a
  /// view, as for pointers returned by clone and assign.
  /// </summary>
  internal Edge(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.Edge_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null Edge becomes a HandleRef holding IntPtr.Zero instead of throwing, so callers can pass
  /// it straight to native calls.
  /// </summary>
  internal static HandleRef getCPtr(Edge obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Ownership is cleared before delete_Edge so a second Dispose cannot delete twice, and the
  /// handle is zeroed for later calls; the base Dispose runs even when the handle was already zero.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_Edge(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Public constructors pass true, so this wrapper owns the new native Edge. Only the overloads
  /// taking a Vec3d or an Edge check for a pending native exception.
  /// </summary>
  public Edge(Vertex v0, Vertex v1, double theta) : this(quadariaPINVOKE.new_Edge__SWIG_1(Vertex.getCPtr(v0), Vertex.getCPtr(v1), theta), true) {
  }

  public Edge(Vertex v0, Vertex v1) : this(quadariaPINVOKE.new_Edge__SWIG_2(Vertex.getCPtr(v0), Vertex.getCPtr(v1)), true) {
  }

  public Edge(Vertex v0, Vertex v1, Vec3d dir, double theta) : this(quadariaPINVOKE.new_Edge__SWIG_3(Vertex.getCPtr(v0), Vertex.getCPtr(v1), Vec3d.getCPtr(dir), theta), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public Edge(Vertex v0, Vertex v1, Vec3d dir) : this(quadariaPINVOKE.new_Edge__SWIG_4(Vertex.getCPtr(v0), Vertex.getCPtr(v1), Vec3d.getCPtr(dir)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public Edge(Edge arg, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) : this(quadariaPINVOKE.new_Edge__SWIG_5(Edge.getCPtr(arg), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public Edge(Edge arg) : this(quadariaPINVOKE.new_Edge__SWIG_6(Edge.getCPtr(arg)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void copy(Edge orig, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    quadariaPINVOKE.Edge_copy__SWIG_0(swigCPtr, Edge.getCPtr(orig), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void copy(Edge orig) {
    quadariaPINVOKE.Edge_copy__SWIG_1(swigCPtr, Edge.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns null for a zero pointer, otherwise a non-owning Edge typed as DeepCloneable, so
  /// disposing it leaves the native clone alive.
  /// </summary>
  public override DeepCloneable clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.Edge_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    Edge ret = (cPtr == IntPtr.Zero) ? null : new Edge(cPtr, false);
    return ret;
  }

  public override DeepCloneable clone() {
    IntPtr cPtr = quadariaPINVOKE.Edge_clone__SWIG_1(swigCPtr);
    Edge ret = (cPtr == IntPtr.Zero) ? null : new Edge(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The result wraps whatever native assign returns without ownership, so disposing it deletes
  /// nothing.
  /// </summary>
  public Edge assign(Edge arg) {
    Edge ret = new Edge(quadariaPINVOKE.Edge_assign(swigCPtr, Edge.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double characteristicLength() {
    double ret = quadariaPINVOKE.Edge_characteristicLength(swigCPtr);
    return ret;
  }

  public virtual double length() {
    double ret = quadariaPINVOKE.Edge_length(swigCPtr);
    return ret;
  }

  public virtual SWIGTYPE_p_geom__Seg3d segment() {
    IntPtr cPtr = quadariaPINVOKE.Edge_segment(swigCPtr);
    SWIGTYPE_p_geom__Seg3d ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_geom__Seg3d(cPtr, false);
    return ret;
  }

  public virtual Vertex nearNode(Vertex node, double lim_distance) {
    IntPtr cPtr = quadariaPINVOKE.Edge_nearNode(swigCPtr, Vertex.getCPtr(node), lim_distance);
    Vertex ret = (cPtr == IntPtr.Zero) ? null : new Vertex(cPtr, false);
    return ret;
  }

  public virtual CooSys coosys() {
    IntPtr cPtr = quadariaPINVOKE.Edge_coosys(swigCPtr);
    CooSys ret = (cPtr == IntPtr.Zero) ? null : new CooSys(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Unlike the pointer getters above, the Vec3d results here and in pointsOnAxis are owning, so
  /// disposing them frees the native values.
  /// </summary>
  public Vec3d pointOnAxis(double t, Vec3d ex0, Vec3d ex1) {
    Vec3d ret = new Vec3d(quadariaPINVOKE.Edge_pointOnAxis(swigCPtr, t, Vec3d.getCPtr(ex0), Vec3d.getCPtr(ex1)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual VectVec3d pointsOnAxis(int n, Vec3d ex0, Vec3d ex1) {
    VectVec3d ret = new VectVec3d(quadariaPINVOKE.Edge_pointsOnAxis(swigCPtr, n, Vec3d.getCPtr(ex0), Vec3d.getCPtr(ex1)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void updateCooSys() {
    quadariaPINVOKE.Edge_updateCooSys__SWIG_0(swigCPtr);
  }

  public virtual void updateCooSys(Vec3d dir) {
    quadariaPINVOKE.Edge_updateCooSys__SWIG_1(swigCPtr, Vec3d.getCPtr(dir));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Both direction overloads return owning Vec3d wrappers and skip the pending-exception check.
  /// </summary>
  public override Vec3d direction(int edge_ind) {
    Vec3d ret = new Vec3d(quadariaPINVOKE.Edge_direction__SWIG_0(swigCPtr, edge_ind), true);
    return ret;
  }

  public override Vec3d direction() {
    Vec3d ret = new Vec3d(quadariaPINVOKE.Edge_direction__SWIG_1(swigCPtr), true);
    return ret;
  }

  public override bool openTopology() {
    bool ret = quadariaPINVOKE.Edge_openTopology(swigCPtr);
    return ret;
  }

}

}

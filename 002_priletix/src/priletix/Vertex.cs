namespace priletix {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// A point in space (geom::Vertex), the base of the model's nodes.
/// </summary>
public class Vertex : DeepCloneable {
  private HandleRef swigCPtr;

  internal Vertex(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.Vertex_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Vertex obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_Vertex(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public Vertex(double x, double y, double z) : this(quadariaPINVOKE.new_Vertex(x, y, z), true) {
  }

  public double x() {
    return quadariaPINVOKE.Vertex_x(swigCPtr);
  }

  public double y() {
    return quadariaPINVOKE.Vertex_y(swigCPtr);
  }

  public double z() {
    return quadariaPINVOKE.Vertex_z(swigCPtr);
  }

  /// <summary>
  /// Returns an owned copy of the position.
  /// </summary>
  public Vec3d pos() {
    return new Vec3d(quadariaPINVOKE.Vertex_pos__SWIG_0(swigCPtr), true);
  }

  public void pos(Vec3d p) {
    quadariaPINVOKE.Vertex_pos__SWIG_1(swigCPtr, Vec3d.getCPtr(p));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public int ind() {
    return quadariaPINVOKE.Vertex_ind(swigCPtr);
  }

  public double distance(Vertex other) {
    double ret = quadariaPINVOKE.Vertex_distance(swigCPtr, Vertex.getCPtr(other));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sets the local coordinate system of the vertex.
  /// </summary>
  public void coosys(CooSys cs) {
    quadariaPINVOKE.Vertex_coosys(swigCPtr, CooSys.getCPtr(cs));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override DeepCloneable clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.Vertex_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    return (cPtr == IntPtr.Zero) ? null : new Vertex(cPtr, false);
  }

  public override DeepCloneable clone() {
    IntPtr cPtr = quadariaPINVOKE.Vertex_clone__SWIG_1(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new Vertex(cPtr, false);
  }

  public virtual void copy(Vertex orig, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    quadariaPINVOKE.Vertex_copy__SWIG_0(swigCPtr, Vertex.getCPtr(orig), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void copy(Vertex orig) {
    quadariaPINVOKE.Vertex_copy__SWIG_1(swigCPtr, Vertex.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

}

}

/*
 * Wraps a native face built from three vertices that derives from VertexSet, forwarding each call
 * through P/Invoke and rethrowing native errors as managed exceptions wherever a pending exception
 * is checked. Every public constructor creates an owned native object. clone, assign and coosys
 * return wrappers that do not own their result, while edgeCoosys and global2barycentric return
 * owned ones. Disposal deletes the face first and then lets VertexSet release its own handle.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

#pragma warning disable 1591

public class TriFace : VertexSet {
  /// <summary>
  /// Holds the pointer typed as TriFace; the base keeps its own upcast pointer for the same object.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by TriFace_SWIGUpcast, so VertexSet calls get the
  /// base-typed address.
  /// </summary>
  internal TriFace(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.TriFace_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TriFace obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// swigCMemOwn is the inherited VertexSet field; it is cleared here before base.Dispose runs, so
  /// the base sees a non-owning object after the face has been deleted.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_TriFace(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public TriFace(TriFace other, double alpha) : this(quadariaPINVOKE.new_TriFace__SWIG_1(TriFace.getCPtr(other), alpha), true) {
    // Errors raised by the native constructor are rethrown here as managed exceptions.
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike the other constructors, the two vertex-based ones do not check for a pending native
  /// exception.
  /// </summary>
  public TriFace(Vertex node_1, Vertex node_2, Vertex node_3) : this(quadariaPINVOKE.new_TriFace__SWIG_2(Vertex.getCPtr(node_1), Vertex.getCPtr(node_2), Vertex.getCPtr(node_3)), true) {
  }

  public TriFace(Vertex node_1, Vertex node_2, Vertex node_3, double alpha) : this(quadariaPINVOKE.new_TriFace__SWIG_3(Vertex.getCPtr(node_1), Vertex.getCPtr(node_2), Vertex.getCPtr(node_3), alpha), true) {
  }

  public TriFace(TriFace arg, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) : this(quadariaPINVOKE.new_TriFace__SWIG_4(TriFace.getCPtr(arg), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public TriFace(TriFace arg) : this(quadariaPINVOKE.new_TriFace__SWIG_5(TriFace.getCPtr(arg)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void copy(TriFace orig, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    quadariaPINVOKE.TriFace_copy__SWIG_0(swigCPtr, TriFace.getCPtr(orig), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void copy(TriFace orig) {
    quadariaPINVOKE.TriFace_copy__SWIG_1(swigCPtr, TriFace.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns null when the native clone yields a zero pointer; otherwise the returned wrapper does
  /// not own the result.
  /// </summary>
  public override DeepCloneable clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.TriFace_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    TriFace ret = (cPtr == IntPtr.Zero) ? null : new TriFace(cPtr, false);
    return ret;
  }

  public override DeepCloneable clone() {
    IntPtr cPtr = quadariaPINVOKE.TriFace_clone__SWIG_1(swigCPtr);
    TriFace ret = (cPtr == IntPtr.Zero) ? null : new TriFace(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The returned wrapper does not own its pointer, so disposing it never deletes the native face.
  /// </summary>
  public TriFace assign(TriFace arg) {
    TriFace ret = new TriFace(quadariaPINVOKE.TriFace_assign(swigCPtr, TriFace.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double characteristicLength() {
    double ret = quadariaPINVOKE.TriFace_characteristicLength(swigCPtr);
    return ret;
  }

  public virtual double area() {
    double ret = quadariaPINVOKE.TriFace_area(swigCPtr);
    return ret;
  }

  public virtual double alpha() {
    double ret = quadariaPINVOKE.TriFace_alpha(swigCPtr);
    return ret;
  }

  public virtual CooSys coosys() {
    // Returned without ownership, whereas edgeCoosys below returns an owned CooSys.
    CooSys ret = new CooSys(quadariaPINVOKE.TriFace_coosys(swigCPtr), false);
    return ret;
  }

  public virtual CooSys edgeCoosys(int n) {
    // Owned result: disposing the returned CooSys deletes its native object.
    CooSys ret = new CooSys(quadariaPINVOKE.TriFace_edgeCoosys(swigCPtr, n), true);
    return ret;
  }

  public virtual void addInfo(TriFaceInfo info) {
    quadariaPINVOKE.TriFace_addInfo(swigCPtr, TriFaceInfo.getCPtr(info));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_std__vectorT_tvmet__VectorT_real_2_t_t localVertexCoordinates() {
    // The true argument is ignored by this wrapper type, so the returned handle frees nothing.
    SWIGTYPE_p_std__vectorT_tvmet__VectorT_real_2_t_t ret = new SWIGTYPE_p_std__vectorT_tvmet__VectorT_real_2_t_t(quadariaPINVOKE.TriFace_localVertexCoordinates(swigCPtr), true);
    return ret;
  }

  public Vec3d global2barycentric(Vec3d x0) {
    // The returned Vec3d owns its native object; a native error is rethrown before it is returned.
    Vec3d ret = new Vec3d(quadariaPINVOKE.TriFace_global2barycentric(swigCPtr, Vec3d.getCPtr(x0)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void flipZAxis() {
    quadariaPINVOKE.TriFace_flipZAxis(swigCPtr);
  }

  public virtual void updateCooSys() {
    quadariaPINVOKE.TriFace_updateCooSys(swigCPtr);
  }

}

}

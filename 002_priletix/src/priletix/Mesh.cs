/*
 * Wraps a native mesh of faces and vertexes. A mesh can be built empty, copied or cloned, then
 * grown by adding faces or whole meshes. Besides finalizeConstruction, it is queried for faces,
 * vertexes and the faces touching a vertex or an edge, with results returned as wrappers over
 * native data. Constructors, copy, assign, add(Mesh) and meshInd(Vertex) rethrow pending native
 * errors; the other calls do not check for them.
 */
namespace priletix {
  using System;
  using System.Runtime.InteropServices;

public class Mesh : DeepCloneable {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by Mesh_SWIGUpcast while this class keeps the
  /// original, so each layer calls native code with its own pointer.
  /// </summary>
  internal Mesh(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.Mesh_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Mesh obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_Mesh(swigCPtr);
        }
        // Zeroing the handle makes repeat Dispose calls do nothing.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public Mesh() : this(quadariaPINVOKE.new_Mesh__SWIG_0(), true) {
  }

  /// <summary>
  /// There are two copy constructors: this one passes a mapDict into the native copy, the other
  /// calls a separate entry point without it; both mark the new mesh as owned.
  /// </summary>
  public Mesh(Mesh arg, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) : this(quadariaPINVOKE.new_Mesh__SWIG_1(Mesh.getCPtr(arg), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public Mesh(Mesh arg) : this(quadariaPINVOKE.new_Mesh__SWIG_2(Mesh.getCPtr(arg)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void copy(Mesh orig, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    quadariaPINVOKE.Mesh_copy__SWIG_0(swigCPtr, Mesh.getCPtr(orig), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void copy(Mesh orig) {
    quadariaPINVOKE.Mesh_copy__SWIG_1(swigCPtr, Mesh.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override DeepCloneable clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.Mesh_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    // A zero pointer yields null; otherwise the clone is wrapped with ownership flag false and
    // returned typed as DeepCloneable, so callers must cast it back to Mesh.
    Mesh ret = (cPtr == IntPtr.Zero) ? null : new Mesh(cPtr, false);
    return ret;
  }

  public override DeepCloneable clone() {
    IntPtr cPtr = quadariaPINVOKE.Mesh_clone__SWIG_1(swigCPtr);
    Mesh ret = (cPtr == IntPtr.Zero) ? null : new Mesh(cPtr, false);
    return ret;
  }

  public Mesh assign(Mesh arg) {
    Mesh ret = new Mesh(quadariaPINVOKE.Mesh_assign(swigCPtr, Mesh.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the int that native add produces; unlike add(Mesh), it makes no pending-error check.
  /// </summary>
  public int add(VertexSet face) {
    int ret = quadariaPINVOKE.Mesh_add__SWIG_0(swigCPtr, VertexSet.getCPtr(face));
    return ret;
  }

  public int add(Mesh mesh) {
    int ret = quadariaPINVOKE.Mesh_add__SWIG_1(swigCPtr, Mesh.getCPtr(mesh));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void finalizeConstruction() {
    quadariaPINVOKE.Mesh_finalizeConstruction(swigCPtr);
  }

  public int numberOfFaces() {
    int ret = quadariaPINVOKE.Mesh_numberOfFaces(swigCPtr);
    return ret;
  }

  public VertexSet face(int ind) {
    IntPtr cPtr = quadariaPINVOKE.Mesh_face__SWIG_0(swigCPtr, ind);
    // A zero pointer means no face and yields null; vertex(int) follows the same rule.
    VertexSet ret = (cPtr == IntPtr.Zero) ? null : new VertexSet(cPtr, false);
    return ret;
  }

  public SWIGTYPE_p_VecIndexes vertexIndexesOfFace(int ind) {
    // Ownership flags differ among the index results: vertexIndexesOfFace and facesOfEdge are
    // wrapped with true, facesOfVertex with false.
    SWIGTYPE_p_VecIndexes ret = new SWIGTYPE_p_VecIndexes(quadariaPINVOKE.Mesh_vertexIndexesOfFace(swigCPtr, ind), true);
    return ret;
  }

  public SWIGTYPE_p_std__vectorT_geom__VertexSet_p_t faces() {
    SWIGTYPE_p_std__vectorT_geom__VertexSet_p_t ret = new SWIGTYPE_p_std__vectorT_geom__VertexSet_p_t(quadariaPINVOKE.Mesh_faces(swigCPtr), false);
    return ret;
  }

  public int numberOfVertexes() {
    int ret = quadariaPINVOKE.Mesh_numberOfVertexes(swigCPtr);
    return ret;
  }

  public Vertex vertex(int ind) {
    IntPtr cPtr = quadariaPINVOKE.Mesh_vertex__SWIG_0(swigCPtr, ind);
    Vertex ret = (cPtr == IntPtr.Zero) ? null : new Vertex(cPtr, false);
    return ret;
  }

  public SWIGTYPE_p_std__vectorT_geom__Vertex_p_t vertexes() {
    SWIGTYPE_p_std__vectorT_geom__Vertex_p_t ret = new SWIGTYPE_p_std__vectorT_geom__Vertex_p_t(quadariaPINVOKE.Mesh_vertexes__SWIG_0(swigCPtr), false);
    return ret;
  }

  public SWIGTYPE_p_VecIndexes facesOfVertex(int vertex_index) {
    SWIGTYPE_p_VecIndexes ret = new SWIGTYPE_p_VecIndexes(quadariaPINVOKE.Mesh_facesOfVertex(swigCPtr, vertex_index), false);
    return ret;
  }

  public SWIGTYPE_p_VecIndexes facesOfEdge(int n1, int n2) {
    SWIGTYPE_p_VecIndexes ret = new SWIGTYPE_p_VecIndexes(quadariaPINVOKE.Mesh_facesOfEdge(swigCPtr, n1, n2), true);
    return ret;
  }

  /// <summary>
  /// The Vertex overload checks for a pending native error; the int overload, which takes a vertex
  /// id, does not.
  /// </summary>
  public int meshInd(Vertex vert) {
    int ret = quadariaPINVOKE.Mesh_meshInd__SWIG_0(swigCPtr, Vertex.getCPtr(vert));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int meshInd(int vert_id) {
    int ret = quadariaPINVOKE.Mesh_meshInd__SWIG_1(swigCPtr, vert_id);
    return ret;
  }

}
}

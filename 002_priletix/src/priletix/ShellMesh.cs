    /*
     * Wraps a native shell mesh object behind a managed handle so C# code can build it from
     * TriShell3D elements or other meshes, query its elements, vertices and face adjacency, and
     * read element and nodal result vectors for a Model. Every member forwards to one
     * quadariaPINVOKE entry, passing swigCPtr as the native this pointer, and wraps any returned
     * pointer in a managed proxy. The boolean given to each proxy decides whether its Dispose
     * deletes the native object: results marked true belong to the caller, and results marked
     * false are never freed by their wrapper. Calls that can fail natively are followed by a
     * SWIGPendingException check, which rethrows the stored native error in managed code.
     */
    using System;
using System.Runtime.InteropServices;

namespace priletix {

public class ShellMesh : DeepCloneable {
  /// <summary>
  /// Native pointer to the ShellMesh itself, while the base class keeps its own upcast pointer, so
  /// each level clears its pointer on Dispose. Pairing the pointer with this object in a HandleRef
  /// keeps the wrapper from being collected while a native call still uses it.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by ShellMesh_SWIGUpcast, and this class stores the
  /// unconverted one. With cMemoryOwn false, Dispose at this level leaves the native object alive.
  /// </summary>
  internal ShellMesh(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.ShellMesh_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native entries receive a null pointer instead of a
  /// NullReferenceException being raised here.
  /// </summary>
  internal static HandleRef getCPtr(ShellMesh obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The lock serializes concurrent or repeated Dispose calls. The ownership flag is cleared before
  /// delete_ShellMesh so a second call cannot delete twice, and the handle is zeroed so later calls
  /// skip the whole block. base.Dispose still runs on every call so the base class can handle its
  /// own pointer.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_ShellMesh(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Creates a new native mesh owned by this wrapper, so disposing the wrapper deletes it.
  /// </summary>
  public ShellMesh() : this(quadariaPINVOKE.new_ShellMesh__SWIG_0(), true) {
  }

  /// <summary>
  /// Copies arg using the native map. The pending-exception check runs only after this(...) has
  /// stored the owned pointer, so a native error surfaces as an exception thrown from the
  /// constructor.
  /// </summary>
  public ShellMesh(ShellMesh arg, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) : this(quadariaPINVOKE.new_ShellMesh__SWIG_1(ShellMesh.getCPtr(arg), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Same copy without the map, with the same exception timing.
  /// </summary>
  public ShellMesh(ShellMesh arg) : this(quadariaPINVOKE.new_ShellMesh__SWIG_2(ShellMesh.getCPtr(arg)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned wrapper is created with ownership false, so disposing it never deletes the native
  /// object it points to.
  /// </summary>
  public  ShellMesh assign(ShellMesh arg) {
    ShellMesh ret = new ShellMesh(quadariaPINVOKE.ShellMesh_assign(swigCPtr, ShellMesh.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero pointer from the native clone yields null. Any other pointer becomes a ShellMesh proxy
  /// with ownership false, returned through the DeepCloneable type. Unlike the copy paths, no
  /// pending-exception check follows.
  /// </summary>
  public override DeepCloneable clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.ShellMesh_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    ShellMesh ret = (cPtr == IntPtr.Zero) ? null : new ShellMesh(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Same mapping as the map overload: zero gives null, and any other pointer gives a non-owning
  /// ShellMesh proxy.
  /// </summary>
  public override DeepCloneable clone() {
    IntPtr cPtr = quadariaPINVOKE.ShellMesh_clone__SWIG_1(swigCPtr);
    ShellMesh ret = (cPtr == IntPtr.Zero) ? null : new ShellMesh(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Virtual, so subclasses can override it. It copies orig into this native object using the map,
  /// then rethrows any stored native error.
  /// </summary>
  public virtual void copy(ShellMesh orig, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    quadariaPINVOKE.ShellMesh_copy__SWIG_0(swigCPtr, ShellMesh.getCPtr(orig), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void copy(ShellMesh orig) {
    quadariaPINVOKE.ShellMesh_copy__SWIG_1(swigCPtr, ShellMesh.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native int result unchanged. Neither add overload checks for a pending native
  /// exception.
  /// </summary>
  public int add(TriShell3D elem) {
    int ret = quadariaPINVOKE.ShellMesh_add__SWIG_0(swigCPtr, TriShell3D.getCPtr(elem));
    return ret;
  }

  public int add(ShellMesh mesh) {
    int ret = quadariaPINVOKE.ShellMesh_add__SWIG_1(swigCPtr, ShellMesh.getCPtr(mesh));
    return ret;
  }

  /// <summary>
  /// Forwards straight to native code with no return value and no exception check.
  /// </summary>
  public void finalizeConstruction() {
    quadariaPINVOKE.ShellMesh_finalizeConstruction(swigCPtr);
  }

  /// <summary>
  /// Wraps the native Mesh pointer without ownership and without the zero-to-null mapping that elem
  /// and vertex use, so a Mesh object is always returned even if the pointer is zero.
  /// </summary>
  public Mesh mesh() {
    Mesh ret = new Mesh(quadariaPINVOKE.ShellMesh_mesh__SWIG_0(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// The Vertex overload checks for a pending native exception. The int overload below does not, so
  /// a native error there is not rethrown here.
  /// </summary>
  public int meshInd(Vertex vert) {
    int ret = quadariaPINVOKE.ShellMesh_meshInd__SWIG_0(swigCPtr, Vertex.getCPtr(vert));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int meshInd(int vert_id) {
    int ret = quadariaPINVOKE.ShellMesh_meshInd__SWIG_1(swigCPtr, vert_id);
    return ret;
  }

  /// <summary>
  /// The two adjacency queries differ in ownership: facesOfEdge returns an owned VecIndexes that
  /// its Dispose frees, while facesOfVertex wraps its result with ownership false.
  /// </summary>
  public SWIGTYPE_p_VecIndexes facesOfEdge(int n1, int n2) {
    SWIGTYPE_p_VecIndexes ret = new SWIGTYPE_p_VecIndexes(quadariaPINVOKE.ShellMesh_facesOfEdge(swigCPtr, n1, n2), true);
    return ret;
  }

  public SWIGTYPE_p_VecIndexes facesOfVertex(int vertex_index) {
    SWIGTYPE_p_VecIndexes ret = new SWIGTYPE_p_VecIndexes(quadariaPINVOKE.ShellMesh_facesOfVertex(swigCPtr, vertex_index), false);
    return ret;
  }

  public int numberOfElems() {
    int ret = quadariaPINVOKE.ShellMesh_numberOfElems(swigCPtr);
    return ret;
  }

  /// <summary>
  /// A zero pointer for ind becomes null. Any other result is a non-owning TriShell3D proxy.
  /// </summary>
  public TriShell3D elem(int ind) {
    IntPtr cPtr = quadariaPINVOKE.ShellMesh_elem__SWIG_0(swigCPtr, ind);
    TriShell3D ret = (cPtr == IntPtr.Zero) ? null : new TriShell3D(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Non-owning wrapper, so disposing it leaves the native element vector in place.
  /// </summary>
  public VectTriShell3D elems() {
    VectTriShell3D ret = new VectTriShell3D(quadariaPINVOKE.ShellMesh_elems__SWIG_0(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// Returns an owned index vector, like facesOfEdge.
  /// </summary>
  public SWIGTYPE_p_VecIndexes vertexIndexesOfFace(int ind) {
    SWIGTYPE_p_VecIndexes ret = new SWIGTYPE_p_VecIndexes(quadariaPINVOKE.ShellMesh_vertexIndexesOfFace(swigCPtr, ind), true);
    return ret;
  }

  public int numberOfVertexes() {
    int ret = quadariaPINVOKE.ShellMesh_numberOfVertexes(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Same zero-to-null mapping as elem, returning a non-owning Vertex.
  /// </summary>
  public Vertex vertex(int ind) {
    IntPtr cPtr = quadariaPINVOKE.ShellMesh_vertex__SWIG_0(swigCPtr, ind);
    Vertex ret = (cPtr == IntPtr.Zero) ? null : new Vertex(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Virtual setter that passes soft_killed straight through. Nothing is read back.
  /// </summary>
  public virtual void softKilled(bool soft_killed) {
    quadariaPINVOKE.ShellMesh_softKilled(swigCPtr, soft_killed);
  }

  /// <summary>
  /// The enum tag is passed as its int value. The five-argument overload below calls a separate
  /// native entry without layer_ind, so the layer it uses is not chosen here. Each result vector is
  /// owned by the caller and freed on its Dispose.
  /// </summary>
  public VectReal elementScalarResult(Model model, SurfaceResultTag tag, double z, int lc, double fac, int layer_ind) {
    VectReal ret = new VectReal(quadariaPINVOKE.ShellMesh_elementScalarResult__SWIG_0(swigCPtr, Model.getCPtr(model), (int)tag, z, lc, fac, layer_ind), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public VectReal elementScalarResult(Model model, SurfaceResultTag tag, double z, int lc, double fac) {
    VectReal ret = new VectReal(quadariaPINVOKE.ShellMesh_elementScalarResult__SWIG_1(swigCPtr, Model.getCPtr(model), (int)tag, z, lc, fac), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// One overload scales by a single fac and the other by the VectReal lc_fac. Both pass eval_strat
  /// by pointer and return an owned VectVec3d.
  /// </summary>
  public VectVec3d elementPrincipalResult(Model model, Surface3DVecEvalStrategy eval_strat, double fac) {
    VectVec3d ret = new VectVec3d(quadariaPINVOKE.ShellMesh_elementPrincipalResult__SWIG_0(swigCPtr, Model.getCPtr(model), Surface3DVecEvalStrategy.getCPtr(eval_strat), fac), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public VectVec3d elementPrincipalResult(Model model, Surface3DVecEvalStrategy eval_strat, VectReal lc_fac) {
    VectVec3d ret = new VectVec3d(quadariaPINVOKE.ShellMesh_elementPrincipalResult__SWIG_1(swigCPtr, Model.getCPtr(model), Surface3DVecEvalStrategy.getCPtr(eval_strat), VectReal.getCPtr(lc_fac)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Four overloads cover a single lc with fac or a VectReal lc_fac, each with or without
  /// layer_ind. Each maps to its own native entry and rethrows stored native errors.
  /// </summary>
  public VectVec3d elementVectorResult(Model model, SurfaceResultTag tag, double z_rel, VectReal lc_fac, int layer_ind) {
    VectVec3d ret = new VectVec3d(quadariaPINVOKE.ShellMesh_elementVectorResult__SWIG_0(swigCPtr, Model.getCPtr(model), (int)tag, z_rel, VectReal.getCPtr(lc_fac), layer_ind), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public VectVec3d elementVectorResult(Model model, SurfaceResultTag tag, double z_rel, VectReal lc_fac) {
    VectVec3d ret = new VectVec3d(quadariaPINVOKE.ShellMesh_elementVectorResult__SWIG_1(swigCPtr, Model.getCPtr(model), (int)tag, z_rel, VectReal.getCPtr(lc_fac)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public VectVec3d elementVectorResult(Model model, SurfaceResultTag tag, double z_rel, int lc, double fac, int layer_ind) {
    VectVec3d ret = new VectVec3d(quadariaPINVOKE.ShellMesh_elementVectorResult__SWIG_2(swigCPtr, Model.getCPtr(model), (int)tag, z_rel, lc, fac, layer_ind), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public VectVec3d elementVectorResult(Model model, SurfaceResultTag tag, double z_rel, int lc, double fac) {
    VectVec3d ret = new VectVec3d(quadariaPINVOKE.ShellMesh_elementVectorResult__SWIG_3(swigCPtr, Model.getCPtr(model), (int)tag, z_rel, lc, fac), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same lc/fac versus lc_fac and layer_ind combinations as elementVectorResult, returning an
  /// owned VectSurface3DSigEps.
  /// </summary>
  public VectSurface3DSigEps elementSigEps(Model model, double z_rel, int lc, double fac, int layer_ind) {
    VectSurface3DSigEps ret = new VectSurface3DSigEps(quadariaPINVOKE.ShellMesh_elementSigEps__SWIG_0(swigCPtr, Model.getCPtr(model), z_rel, lc, fac, layer_ind), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public VectSurface3DSigEps elementSigEps(Model model, double z_rel, int lc, double fac) {
    VectSurface3DSigEps ret = new VectSurface3DSigEps(quadariaPINVOKE.ShellMesh_elementSigEps__SWIG_1(swigCPtr, Model.getCPtr(model), z_rel, lc, fac), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public VectSurface3DSigEps elementSigEps(Model model, double z_rel, VectReal lc_fac, int layer_ind) {
    VectSurface3DSigEps ret = new VectSurface3DSigEps(quadariaPINVOKE.ShellMesh_elementSigEps__SWIG_2(swigCPtr, Model.getCPtr(model), z_rel, VectReal.getCPtr(lc_fac), layer_ind), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public VectSurface3DSigEps elementSigEps(Model model, double z_rel, VectReal lc_fac) {
    VectSurface3DSigEps ret = new VectSurface3DSigEps(quadariaPINVOKE.ShellMesh_elementSigEps__SWIG_3(swigCPtr, Model.getCPtr(model), z_rel, VectReal.getCPtr(lc_fac)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Resultants take no z_rel or layer_ind. The two overloads differ only in how the load is
  /// selected: lc with fac, or lc_fac.
  /// </summary>
  public VectSurface3DResultants elementResultants(Model model, int lc, double fac) {
    VectSurface3DResultants ret = new VectSurface3DResultants(quadariaPINVOKE.ShellMesh_elementResultants__SWIG_0(swigCPtr, Model.getCPtr(model), lc, fac), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public VectSurface3DResultants elementResultants(Model model, VectReal lc_fac) {
    VectSurface3DResultants ret = new VectSurface3DResultants(quadariaPINVOKE.ShellMesh_elementResultants__SWIG_1(swigCPtr, Model.getCPtr(model), VectReal.getCPtr(lc_fac)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The only nodal vector query. It takes just a tag and lc_fac, with no z_rel or layer_ind.
  /// </summary>
  public VectVec3d nodalVectorResult(Model model, SurfaceResultTag tag, VectReal lc_fac) {
    VectVec3d ret = new VectVec3d(quadariaPINVOKE.ShellMesh_nodalVectorResult(swigCPtr, Model.getCPtr(model), (int)tag, VectReal.getCPtr(lc_fac)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Six overloads: lc with fac or lc_fac, each optionally followed by layer_ind and then
  /// value_dist_type, which is passed as its int value. Trailing arguments can be dropped only in
  /// that order, so value_dist_type cannot be given without layer_ind.
  /// </summary>
  public VectReal nodalScalarResult(Model model, SurfaceResultTag tag, double z_rel, int lc, double fac, int layer_ind, ValueDistributionType value_dist_type) {
    VectReal ret = new VectReal(quadariaPINVOKE.ShellMesh_nodalScalarResult__SWIG_0(swigCPtr, Model.getCPtr(model), (int)tag, z_rel, lc, fac, layer_ind, (int)value_dist_type), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public VectReal nodalScalarResult(Model model, SurfaceResultTag tag, double z_rel, int lc, double fac, int layer_ind) {
    VectReal ret = new VectReal(quadariaPINVOKE.ShellMesh_nodalScalarResult__SWIG_1(swigCPtr, Model.getCPtr(model), (int)tag, z_rel, lc, fac, layer_ind), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public VectReal nodalScalarResult(Model model, SurfaceResultTag tag, double z_rel, int lc, double fac) {
    VectReal ret = new VectReal(quadariaPINVOKE.ShellMesh_nodalScalarResult__SWIG_2(swigCPtr, Model.getCPtr(model), (int)tag, z_rel, lc, fac), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public VectReal nodalScalarResult(Model model, SurfaceResultTag tag, double z_rel, VectReal lc_fac, int layer_ind, ValueDistributionType value_dist_type) {
    VectReal ret = new VectReal(quadariaPINVOKE.ShellMesh_nodalScalarResult__SWIG_3(swigCPtr, Model.getCPtr(model), (int)tag, z_rel, VectReal.getCPtr(lc_fac), layer_ind, (int)value_dist_type), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public VectReal nodalScalarResult(Model model, SurfaceResultTag tag, double z_rel, VectReal lc_fac, int layer_ind) {
    VectReal ret = new VectReal(quadariaPINVOKE.ShellMesh_nodalScalarResult__SWIG_4(swigCPtr, Model.getCPtr(model), (int)tag, z_rel, VectReal.getCPtr(lc_fac), layer_ind), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public VectReal nodalScalarResult(Model model, SurfaceResultTag tag, double z_rel, VectReal lc_fac) {
    VectReal ret = new VectReal(quadariaPINVOKE.ShellMesh_nodalScalarResult__SWIG_5(swigCPtr, Model.getCPtr(model), (int)tag, z_rel, VectReal.getCPtr(lc_fac)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Mirrors elementPrincipalResult for nodal values, with the same fac and lc_fac choice.
  /// </summary>
  public VectVec3d nodalPrincipalResult(Model model, Surface3DVecEvalStrategy eval_strat, double fac) {
    VectVec3d ret = new VectVec3d(quadariaPINVOKE.ShellMesh_nodalPrincipalResult__SWIG_0(swigCPtr, Model.getCPtr(model), Surface3DVecEvalStrategy.getCPtr(eval_strat), fac), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public VectVec3d nodalPrincipalResult(Model model, Surface3DVecEvalStrategy eval_strat, VectReal lc_fac) {
    VectVec3d ret = new VectVec3d(quadariaPINVOKE.ShellMesh_nodalPrincipalResult__SWIG_1(swigCPtr, Model.getCPtr(model), Surface3DVecEvalStrategy.getCPtr(eval_strat), VectReal.getCPtr(lc_fac)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Eight overloads: one flow_dir or the paired vectors flow_dirs and flow_dirs_pos, with lc and
  /// fac or lc_fac, each with or without a trailing theta.
  /// </summary>
  public VectVec3d nodalFlowDirResult(Model model, Vec3d flow_dir, double z_rel, int lc, double fac, double theta) {
    VectVec3d ret = new VectVec3d(quadariaPINVOKE.ShellMesh_nodalFlowDirResult__SWIG_0(swigCPtr, Model.getCPtr(model), Vec3d.getCPtr(flow_dir), z_rel, lc, fac, theta), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public VectVec3d nodalFlowDirResult(Model model, Vec3d flow_dir, double z_rel, int lc, double fac) {
    VectVec3d ret = new VectVec3d(quadariaPINVOKE.ShellMesh_nodalFlowDirResult__SWIG_1(swigCPtr, Model.getCPtr(model), Vec3d.getCPtr(flow_dir), z_rel, lc, fac), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public VectVec3d nodalFlowDirResult(Model model, Vec3d flow_dir, double z_rel, VectReal lc_fac, double theta) {
    VectVec3d ret = new VectVec3d(quadariaPINVOKE.ShellMesh_nodalFlowDirResult__SWIG_2(swigCPtr, Model.getCPtr(model), Vec3d.getCPtr(flow_dir), z_rel, VectReal.getCPtr(lc_fac), theta), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public VectVec3d nodalFlowDirResult(Model model, Vec3d flow_dir, double z_rel, VectReal lc_fac) {
    VectVec3d ret = new VectVec3d(quadariaPINVOKE.ShellMesh_nodalFlowDirResult__SWIG_3(swigCPtr, Model.getCPtr(model), Vec3d.getCPtr(flow_dir), z_rel, VectReal.getCPtr(lc_fac)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// flow_dirs and flow_dirs_pos are passed as two separate native vectors alongside z_rel and the
  /// load arguments.
  /// </summary>
  public VectVec3d nodalFlowDirResult(Model model, VectVec3d flow_dirs, VectVec3d flow_dirs_pos, double z_rel, int lc, double fac, double theta) {
    VectVec3d ret = new VectVec3d(quadariaPINVOKE.ShellMesh_nodalFlowDirResult__SWIG_4(swigCPtr, Model.getCPtr(model), VectVec3d.getCPtr(flow_dirs), VectVec3d.getCPtr(flow_dirs_pos), z_rel, lc, fac, theta), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public VectVec3d nodalFlowDirResult(Model model, VectVec3d flow_dirs, VectVec3d flow_dirs_pos, double z_rel, int lc, double fac) {
    VectVec3d ret = new VectVec3d(quadariaPINVOKE.ShellMesh_nodalFlowDirResult__SWIG_5(swigCPtr, Model.getCPtr(model), VectVec3d.getCPtr(flow_dirs), VectVec3d.getCPtr(flow_dirs_pos), z_rel, lc, fac), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public VectVec3d nodalFlowDirResult(Model model, VectVec3d flow_dirs, VectVec3d flow_dirs_pos, double z_rel, VectReal lc_fac, double theta) {
    VectVec3d ret = new VectVec3d(quadariaPINVOKE.ShellMesh_nodalFlowDirResult__SWIG_6(swigCPtr, Model.getCPtr(model), VectVec3d.getCPtr(flow_dirs), VectVec3d.getCPtr(flow_dirs_pos), z_rel, VectReal.getCPtr(lc_fac), theta), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public VectVec3d nodalFlowDirResult(Model model, VectVec3d flow_dirs, VectVec3d flow_dirs_pos, double z_rel, VectReal lc_fac) {
    VectVec3d ret = new VectVec3d(quadariaPINVOKE.ShellMesh_nodalFlowDirResult__SWIG_7(swigCPtr, Model.getCPtr(model), VectVec3d.getCPtr(flow_dirs), VectVec3d.getCPtr(flow_dirs_pos), z_rel, VectReal.getCPtr(lc_fac)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}

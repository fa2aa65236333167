/*
 * Wraps a native element implementation and forwards each Element operation to it. The operations
 * cover topology (nodes, vertexes, split indices), geometry (direction, center, boundary points),
 * state flags (active, soft-killed, intersection) and load cases. They also cover results that
 * need a Model or ModelState, such as displacements, strains, deflection and work. Returned
 * wrappers differ in ownership: those built with true own a native copy and delete it on disposal,
 * while those built with false only view native memory held elsewhere.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class Element_Impl : Element {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base Element receives the pointer converted by the upcast entry point, while swigCPtr
  /// keeps this type's own pointer. Both layers share the inherited swigCMemOwn flag.
  /// </summary>
  internal Element_Impl(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.Element_Impl_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static new HandleRef getCPtr(Element_Impl obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes through this type's entry point only when owned, clearing the flag first so the
  /// chained base Dispose cannot delete again. The base then zeroes its own handle.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_Element_Impl(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Both copy overloads forward orig to the native copy routine. This one also passes the native
  /// map of const pointers to pointers along without converting it.
  /// </summary>
  public override void copy(Element orig, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    quadariaPINVOKE.Element_Impl_copy__SWIG_0(swigCPtr, Element.getCPtr(orig), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void copy(Element orig) {
    quadariaPINVOKE.Element_Impl_copy__SWIG_1(swigCPtr, Element.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Declared to return DeepCloneable but builds an Element_Impl wrapper, or null when the native
  /// clone pointer is zero. The wrapper does not own the clone, so disposing it never deletes the
  /// native copy.
  /// </summary>
  public override DeepCloneable clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.Element_Impl_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    Element_Impl ret = (cPtr == IntPtr.Zero) ? null : new Element_Impl(cPtr, false);
    return ret;
  }

  public override DeepCloneable clone() {
    IntPtr cPtr = quadariaPINVOKE.Element_Impl_clone__SWIG_1(swigCPtr);
    Element_Impl ret = (cPtr == IntPtr.Zero) ? null : new Element_Impl(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Returns null when the native side yields a zero pointer, so callers must check the result
  /// before use. The wrapper does not own what it points to, and asTriShell3D follows the same
  /// rule.
  /// </summary>
  public override ElementStraightLine asElementStraightLine() {
    IntPtr cPtr = quadariaPINVOKE.Element_Impl_asElementStraightLine(swigCPtr);
    ElementStraightLine ret = (cPtr == IntPtr.Zero) ? null : new ElementStraightLine(cPtr, false);
    return ret;
  }

  public override TriShell3D asTriShell3D() {
    IntPtr cPtr = quadariaPINVOKE.Element_Impl_asTriShell3D(swigCPtr);
    TriShell3D ret = (cPtr == IntPtr.Zero) ? null : new TriShell3D(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Unlike the as-casts, there is no zero check here: a non-owning Node wrapper is built for
  /// whatever pointer comes back. id is forwarded without a managed range check.
  /// </summary>
  public override Node node(int id) {
    Node ret = new Node(quadariaPINVOKE.Element_Impl_node(swigCPtr, id), false);
    return ret;
  }

  public override void setNode(int id, Node new_node) {
    quadariaPINVOKE.Element_Impl_setNode(swigCPtr, id, Node.getCPtr(new_node));
  }

  /// <summary>
  /// The vector wrapper does not own the native vector, so disposing it leaves the native vector
  /// intact.
  /// </summary>
  public override SWIGTYPE_p_std__vectorT_geom__Vertex_p_t vertexes() {
    SWIGTYPE_p_std__vectorT_geom__Vertex_p_t ret = new SWIGTYPE_p_std__vectorT_geom__Vertex_p_t(quadariaPINVOKE.Element_Impl_vertexes(swigCPtr), false);
    return ret;
  }

  public override VertexSet vertexSet() {
    IntPtr cPtr = quadariaPINVOKE.Element_Impl_vertexSet(swigCPtr);
    VertexSet ret = (cPtr == IntPtr.Zero) ? null : new VertexSet(cPtr, false);
    return ret;
  }

  public override double weight_per_unit() {
    double ret = quadariaPINVOKE.Element_Impl_weight_per_unit(swigCPtr);
    return ret;
  }

  public override bool openTopology() {
    bool ret = quadariaPINVOKE.Element_Impl_openTopology(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Built with ownership true: this wrapper deletes the returned native Vec3d when it is disposed
  /// or finalized. The parameterless overload and centerPoint follow the same rule.
  /// </summary>
  public override Vec3d direction(int edge_ind) {
    Vec3d ret = new Vec3d(quadariaPINVOKE.Element_Impl_direction__SWIG_0(swigCPtr, edge_ind), true);
    return ret;
  }

  public override Vec3d direction() {
    Vec3d ret = new Vec3d(quadariaPINVOKE.Element_Impl_direction__SWIG_1(swigCPtr), true);
    return ret;
  }

  public override Vec3d centerPoint() {
    Vec3d ret = new Vec3d(quadariaPINVOKE.Element_Impl_centerPoint(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// The owning Vec3d is created before the pending-exception check. If an exception is then
  /// rethrown, that wrapper is unreachable and its native copy is released only by its finalizer.
  /// </summary>
  public override Vec3d meanDisp(Model model, int lc) {
    Vec3d ret = new Vec3d(quadariaPINVOKE.Element_Impl_meanDisp__SWIG_0(swigCPtr, Model.getCPtr(model), lc), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Vec3d meanDisp(Model model) {
    Vec3d ret = new Vec3d(quadariaPINVOKE.Element_Impl_meanDisp__SWIG_1(swigCPtr, Model.getCPtr(model)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void add_split_ind(VectElem elems, VectInt inds) {
    quadariaPINVOKE.Element_Impl_add_split_ind(swigCPtr, VectElem.getCPtr(elems), VectInt.getCPtr(inds));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override int splitElemInd() {
    int ret = quadariaPINVOKE.Element_Impl_splitElemInd__SWIG_0(swigCPtr);
    return ret;
  }

  public override int splitElemInd(int ind) {
    int ret = quadariaPINVOKE.Element_Impl_splitElemInd__SWIG_1(swigCPtr, ind);
    return ret;
  }

  public override Vec3d boundaryPoint(Model femodel, int ind) {
    Vec3d ret = new Vec3d(quadariaPINVOKE.Element_Impl_boundaryPoint(swigCPtr, Model.getCPtr(femodel), ind), true);
    return ret;
  }

  /// <summary>
  /// The overload with an argument passes new_ind to the native side and returns whatever int the
  /// native call gives back. The managed code does not interpret that value.
  /// </summary>
  public override int ind(int new_ind) {
    int ret = quadariaPINVOKE.Element_Impl_ind__SWIG_0(swigCPtr, new_ind);
    return ret;
  }

  public override int ind() {
    int ret = quadariaPINVOKE.Element_Impl_ind__SWIG_1(swigCPtr);
    return ret;
  }

  /// <summary>
  /// setActive, setInactive and isActive act only on native state. No managed field caches the
  /// flag, so isActive always reads the current native value.
  /// </summary>
  public override void setActive() {
    quadariaPINVOKE.Element_Impl_setActive(swigCPtr);
  }

  public override void setInactive() {
    quadariaPINVOKE.Element_Impl_setInactive(swigCPtr);
  }

  public override bool isActive() {
    bool ret = quadariaPINVOKE.Element_Impl_isActive(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The setter and getter share one name and differ only by arity; each reaches a separate native
  /// entry point.
  /// </summary>
  public override void softKilled(bool soft_killed) {
    quadariaPINVOKE.Element_Impl_softKilled__SWIG_0(swigCPtr, soft_killed);
  }

  public override bool softKilled() {
    bool ret = quadariaPINVOKE.Element_Impl_softKilled__SWIG_1(swigCPtr);
    return ret;
  }

  public override int nNodes() {
    int ret = quadariaPINVOKE.Element_Impl_nNodes(swigCPtr);
    return ret;
  }

  public override void add(int lc, Load load) {
    quadariaPINVOKE.Element_Impl_add(swigCPtr, lc, Load.getCPtr(load));
  }

  /// <summary>
  /// Both load-case accessors return non-owning wrappers, so the load-case data stays with the
  /// native element. lc is forwarded unchecked.
  /// </summary>
  public override SWIGTYPE_p_LoadCasesT_LoadCaseElement_t loadCases() {
    SWIGTYPE_p_LoadCasesT_LoadCaseElement_t ret = new SWIGTYPE_p_LoadCasesT_LoadCaseElement_t(quadariaPINVOKE.Element_Impl_loadCases(swigCPtr), false);
    return ret;
  }

  public override SWIGTYPE_p_LoadCaseElement loadCase(int lc) {
    SWIGTYPE_p_LoadCaseElement ret = new SWIGTYPE_p_LoadCaseElement(quadariaPINVOKE.Element_Impl_loadCase(swigCPtr, lc), false);
    return ret;
  }

  public override double axialStrain(ModelState model_state) {
    double ret = quadariaPINVOKE.Element_Impl_axialStrain(swigCPtr, ModelState.getCPtr(model_state));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The overload without lc calls its own native entry point rather than supplying a default here.
  /// Both overloads rethrow a pending native exception.
  /// </summary>
  public override double maxInteriorDeflection(Model model, int lc) {
    double ret = quadariaPINVOKE.Element_Impl_maxInteriorDeflection__SWIG_0(swigCPtr, Model.getCPtr(model), lc);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override double maxInteriorDeflection(Model model) {
    double ret = quadariaPINVOKE.Element_Impl_maxInteriorDeflection__SWIG_1(swigCPtr, Model.getCPtr(model));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owning VectVec3d. pos is a native real vector passed by pointer, and the
  /// pending-exception check runs after the result wrapper already exists.
  /// </summary>
  public override VectVec3d deflection(Model model, SWIGTYPE_p_VecReal pos, int lc) {
    VectVec3d ret = new VectVec3d(quadariaPINVOKE.Element_Impl_deflection__SWIG_0(swigCPtr, Model.getCPtr(model), SWIGTYPE_p_VecReal.getCPtr(pos), lc), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override VectVec3d deflection(Model model, SWIGTYPE_p_VecReal pos) {
    VectVec3d ret = new VectVec3d(quadariaPINVOKE.Element_Impl_deflection__SWIG_1(swigCPtr, Model.getCPtr(model), SWIGTYPE_p_VecReal.getCPtr(pos)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void updatePosition() {
    quadariaPINVOKE.Element_Impl_updatePosition(swigCPtr);
  }

  public override VectStrain strainsOnAxis(Model model, int n, int lc) {
    VectStrain ret = new VectStrain(quadariaPINVOKE.Element_Impl_strainsOnAxis(swigCPtr, Model.getCPtr(model), n, lc), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The three arities map to three native entry points: lc1 and lc2 both given, only lc1, or
  /// neither. None supplies a default on the managed side.
  /// </summary>
  public override double work(Model model, int lc1, int lc2) {
    double ret = quadariaPINVOKE.Element_Impl_work__SWIG_0(swigCPtr, Model.getCPtr(model), lc1, lc2);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override double work(Model model, int lc1) {
    double ret = quadariaPINVOKE.Element_Impl_work__SWIG_1(swigCPtr, Model.getCPtr(model), lc1);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override double work(Model model) {
    double ret = quadariaPINVOKE.Element_Impl_work__SWIG_2(swigCPtr, Model.getCPtr(model));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool is_eccentric() {
    bool ret = quadariaPINVOKE.Element_Impl_is_eccentric(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Both overloads return null for a zero native pointer and a non-owning Eccentricity otherwise.
  /// Only the two-argument form, which hands ecce to the native side, checks for a pending
  /// exception.
  /// </summary>
  public override Eccentricity eccNum(int ind) {
    IntPtr cPtr = quadariaPINVOKE.Element_Impl_eccNum__SWIG_0(swigCPtr, ind);
    Eccentricity ret = (cPtr == IntPtr.Zero) ? null : new Eccentricity(cPtr, false);
    return ret;
  }

  public override Eccentricity eccNum(int ind, Eccentricity ecce) {
    IntPtr cPtr = quadariaPINVOKE.Element_Impl_eccNum__SWIG_1(swigCPtr, ind, Eccentricity.getCPtr(ecce));
    Eccentricity ret = (cPtr == IntPtr.Zero) ? null : new Eccentricity(cPtr, false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override bool allowIntersection() {
    bool ret = quadariaPINVOKE.Element_Impl_allowIntersection__SWIG_0(swigCPtr);
    return ret;
  }

  public override bool allowIntersection(bool flg) {
    bool ret = quadariaPINVOKE.Element_Impl_allowIntersection__SWIG_1(swigCPtr, flg);
    return ret;
  }

  public override int id_num(int ind) {
    int ret = quadariaPINVOKE.Element_Impl_id_num__SWIG_0(swigCPtr, ind);
    return ret;
  }

  public override int id_num() {
    int ret = quadariaPINVOKE.Element_Impl_id_num__SWIG_1(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The three setter overloads take a double, a VectReal or a native VecReal3. The getter returns
  /// an owning VecReal3 wrapper.
  /// </summary>
  public override void nII_initial(double nII) {
    quadariaPINVOKE.Element_Impl_nII_initial__SWIG_0(swigCPtr, nII);
  }

  public override void nII_initial(VectReal nII) {
    quadariaPINVOKE.Element_Impl_nII_initial__SWIG_1(swigCPtr, VectReal.getCPtr(nII));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void nII_initial(SWIGTYPE_p_VecReal3 nII) {
    quadariaPINVOKE.Element_Impl_nII_initial__SWIG_2(swigCPtr, SWIGTYPE_p_VecReal3.getCPtr(nII));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override SWIGTYPE_p_VecReal3 nII_initial() {
    SWIGTYPE_p_VecReal3 ret = new SWIGTYPE_p_VecReal3(quadariaPINVOKE.Element_Impl_nII_initial__SWIG_3(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Returns an owning VectReal built from the native result for the given model, load case and
  /// node index.
  /// </summary>
  public override VectReal SWIG_localForceState(Model model, int lc, int node_ind) {
    VectReal ret = new VectReal(quadariaPINVOKE.Element_Impl_SWIG_localForceState(swigCPtr, Model.getCPtr(model), lc, node_ind), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned int is forwarded directly and is not mapped to any type on the managed side.
  /// </summary>
  public override int SWIG_typeid() {
    int ret = quadariaPINVOKE.Element_Impl_SWIG_typeid(swigCPtr);
    return ret;
  }

  public override double SWIG_NII_value() {
    double ret = quadariaPINVOKE.Element_Impl_SWIG_NII_value(swigCPtr);
    return ret;
  }

}

}

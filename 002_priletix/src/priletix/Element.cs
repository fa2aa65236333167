/*
 * Wraps a native element object behind a managed handle and forwards each public call for nodes,
 * splitting, loads, strains and deflections to a matching entry point on quadariaPINVOKE. The
 * constructor keeps the raw pointer in swigCPtr and gives DeepCloneable an upcast pointer, so both
 * layers refer to the same native object. Calls that can fail natively check
 * quadariaPINVOKE.SWIGPendingException afterwards and rethrow the recorded exception in managed
 * code. Returned objects are either borrowed views (ownership flag false), which never free native
 * memory, or owned results (flag true), which free it when disposed.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Ownership of the native element is tracked by swigCMemOwn, inherited from DeepCloneable; every
/// Element wrapper created by this class's own methods passes false, so none of them deletes native
/// memory on dispose.
/// </summary>
public class Element : DeepCloneable {
  /// <summary>
  /// Native pointer of this element, paired with this wrapper so the runtime keeps the wrapper
  /// alive for the length of each P/Invoke call; set to a zero handle once disposed.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Element_SWIGUpcast converts cPtr to the base-class pointer that DeepCloneable stores, while
  /// swigCPtr keeps the unconverted pointer for Element's own entry points; the two may differ, so
  /// each layer must use its own.
  /// </summary>
  internal Element(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.Element_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero handle, so a null argument such as orig or arg reaches native code as a
  /// null pointer instead of failing in managed code.
  /// </summary>
  internal static HandleRef getCPtr(Element obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs under lock(this) so two concurrent Dispose calls cannot both delete. The ownership flag
  /// is cleared before delete_Element, so a repeated call skips deletion; the handle is zeroed
  /// whether or not this wrapper owned the object, and base.Dispose runs last even when the handle
  /// was already zero.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_Element(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Performs the native assignment from arg into this element and returns a borrowed wrapper
  /// around the pointer the native call gives back, so disposing the result never frees it; a
  /// native failure is rethrown after the call.
  /// </summary>
  public Element assign(Element arg) {
    Element ret = new Element(quadariaPINVOKE.Element_assign(swigCPtr, Element.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Passes mapDict through to the native clone; a zero pointer becomes null. The clone is wrapped
  /// with ownership false, so disposing the returned object does not delete the clone's native
  /// memory, and no pending-exception check follows.
  /// </summary>
  public override DeepCloneable clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.Element_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    Element ret = (cPtr == IntPtr.Zero) ? null : new Element(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Same as the mapDict overload but routed to the separate native entry with no map argument.
  /// </summary>
  public override DeepCloneable clone() {
    IntPtr cPtr = quadariaPINVOKE.Element_clone__SWIG_1(swigCPtr);
    Element ret = (cPtr == IntPtr.Zero) ? null : new Element(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Copies from orig on the native side with mapDict passed along; a native failure becomes a
  /// managed exception before the method returns.
  /// </summary>
  public virtual void copy(Element orig, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    quadariaPINVOKE.Element_copy__SWIG_0(swigCPtr, Element.getCPtr(orig), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Overload without mapDict, using its own native entry and the same pending check.
  /// </summary>
  public virtual void copy(Element orig) {
    quadariaPINVOKE.Element_copy__SWIG_1(swigCPtr, Element.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns null when the native call gives a zero pointer, so callers must null-check; a non-null
  /// result is a borrowed view that never frees native memory.
  /// </summary>
  public virtual ElementStraightLine asElementStraightLine() {
    IntPtr cPtr = quadariaPINVOKE.Element_asElementStraightLine(swigCPtr);
    ElementStraightLine ret = (cPtr == IntPtr.Zero) ? null : new ElementStraightLine(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Same null rule as asElementStraightLine: a zero pointer yields null, anything else a
  /// non-owning TriShell3D.
  /// </summary>
  public virtual TriShell3D asTriShell3D() {
    IntPtr cPtr = quadariaPINVOKE.Element_asTriShell3D(swigCPtr);
    TriShell3D ret = (cPtr == IntPtr.Zero) ? null : new TriShell3D(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Unlike the pointer-returning methods, no zero check is made here: a Node wrapper is always
  /// created, even for a zero native pointer, and it never owns the node.
  /// </summary>
  public virtual Node node(int id) {
    Node ret = new Node(quadariaPINVOKE.Element_node(swigCPtr, id), false);
    return ret;
  }

  /// <summary>
  /// No pending-exception check follows, so this method itself never throws a recorded native
  /// exception.
  /// </summary>
  public virtual void setNode(int id, Node new_node) {
    quadariaPINVOKE.Element_setNode(swigCPtr, id, Node.getCPtr(new_node));
  }

  /// <summary>
  /// Wraps the native vertex container without ownership and without a zero check; disposing the
  /// wrapper leaves the container in place.
  /// </summary>
  public virtual SWIGTYPE_p_std__vectorT_geom__Vertex_p_t vertexes() {
    SWIGTYPE_p_std__vectorT_geom__Vertex_p_t ret = new SWIGTYPE_p_std__vectorT_geom__Vertex_p_t(quadariaPINVOKE.Element_vertexes(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// Null for a zero pointer, otherwise a non-owning VertexSet.
  /// </summary>
  public virtual VertexSet vertexSet() {
    IntPtr cPtr = quadariaPINVOKE.Element_vertexSet(swigCPtr);
    VertexSet ret = (cPtr == IntPtr.Zero) ? null : new VertexSet(cPtr, false);
    return ret;
  }

  public virtual double characteristicLength() {
    double ret = quadariaPINVOKE.Element_characteristicLength(swigCPtr);
    return ret;
  }

  public virtual double volume() {
    double ret = quadariaPINVOKE.Element_volume(swigCPtr);
    return ret;
  }

  public virtual double weight() {
    double ret = quadariaPINVOKE.Element_weight(swigCPtr);
    return ret;
  }

  public virtual double weight_per_unit() {
    double ret = quadariaPINVOKE.Element_weight_per_unit(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Vec3d results here are owned (flag true) and freed when the returned wrapper is disposed; the
  /// overload without edge_ind calls a separate native entry.
  /// </summary>
  public virtual Vec3d direction(int edge_ind) {
    Vec3d ret = new Vec3d(quadariaPINVOKE.Element_direction__SWIG_0(swigCPtr, edge_ind), true);
    return ret;
  }

  public virtual Vec3d direction() {
    Vec3d ret = new Vec3d(quadariaPINVOKE.Element_direction__SWIG_1(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Plain bool query with no pending check.
  /// </summary>
  public virtual bool openTopology() {
    bool ret = quadariaPINVOKE.Element_openTopology(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Passes femodel, new_node and split_tolerance to native code; the result is null for a zero
  /// pointer, otherwise a Node the wrapper does not own.
  /// </summary>
  public virtual Node splitAtNode(Model femodel, Node new_node, double split_tolerance) {
    IntPtr cPtr = quadariaPINVOKE.Element_splitAtNode__SWIG_0(swigCPtr, Model.getCPtr(femodel), Node.getCPtr(new_node), split_tolerance);
    Node ret = (cPtr == IntPtr.Zero) ? null : new Node(cPtr, false);
    return ret;
  }

  /// <summary>
  /// The tolerance is left out of this native call entirely; whatever value applies is settled on
  /// the native side.
  /// </summary>
  public virtual Node splitAtNode(Model femodel, Node new_node) {
    IntPtr cPtr = quadariaPINVOKE.Element_splitAtNode__SWIG_1(swigCPtr, Model.getCPtr(femodel), Node.getCPtr(new_node));
    Node ret = (cPtr == IntPtr.Zero) ? null : new Node(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Same null and ownership rules as splitAtNode, with position forwarded unchanged instead of a
  /// node.
  /// </summary>
  public virtual Node split(Model femodel, double position, double split_tolerance) {
    IntPtr cPtr = quadariaPINVOKE.Element_split__SWIG_0(swigCPtr, Model.getCPtr(femodel), position, split_tolerance);
    Node ret = (cPtr == IntPtr.Zero) ? null : new Node(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Overload without split_tolerance, routed to its own native entry.
  /// </summary>
  public virtual Node split(Model femodel, double position) {
    IntPtr cPtr = quadariaPINVOKE.Element_split__SWIG_1(swigCPtr, Model.getCPtr(femodel), position);
    Node ret = (cPtr == IntPtr.Zero) ? null : new Node(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Both vectors go to native code by pointer, so the native side works on the caller's own
  /// vectors; a native failure is rethrown after the call.
  /// </summary>
  public virtual void add_split_ind(VectElem elems, VectInt inds) {
    quadariaPINVOKE.Element_add_split_ind(swigCPtr, VectElem.getCPtr(elems), VectInt.getCPtr(inds));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The overloads with and without ind map to separate native entries and return the native int
  /// unchanged.
  /// </summary>
  public virtual int splitElemInd() {
    int ret = quadariaPINVOKE.Element_splitElemInd__SWIG_0(swigCPtr);
    return ret;
  }

  public virtual int splitElemInd(int ind) {
    int ret = quadariaPINVOKE.Element_splitElemInd__SWIG_1(swigCPtr, ind);
    return ret;
  }

  /// <summary>
  /// Returns an owned Vec3d for the boundary index ind within femodel.
  /// </summary>
  public virtual Vec3d boundaryPoint(Model femodel, int ind) {
    Vec3d ret = new Vec3d(quadariaPINVOKE.Element_boundaryPoint(swigCPtr, Model.getCPtr(femodel), ind), true);
    return ret;
  }

  /// <summary>
  /// setActive, setInactive and isActive all act on the same native element and none checks for
  /// pending exceptions.
  /// </summary>
  public virtual void setActive() {
    quadariaPINVOKE.Element_setActive(swigCPtr);
  }

  public virtual void setInactive() {
    quadariaPINVOKE.Element_setInactive(swigCPtr);
  }

  public virtual bool isActive() {
    bool ret = quadariaPINVOKE.Element_isActive(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Setter and getter share the name softKilled and differ only by the bool argument.
  /// </summary>
  public virtual void softKilled(bool soft_kill_status) {
    quadariaPINVOKE.Element_softKilled__SWIG_0(swigCPtr, soft_kill_status);
  }

  public virtual bool softKilled() {
    bool ret = quadariaPINVOKE.Element_softKilled__SWIG_1(swigCPtr);
    return ret;
  }

  public virtual int nNodes() {
    int ret = quadariaPINVOKE.Element_nNodes(swigCPtr);
    return ret;
  }

  /// <summary>
  /// lc is forwarded as the load case; the overload without lc omits it from the native call. The
  /// owned Vec3d is built before the pending check, so on failure the exception is thrown instead
  /// of returning it.
  /// </summary>
  public virtual Vec3d meanDisp(Model model, int lc) {
    Vec3d ret = new Vec3d(quadariaPINVOKE.Element_meanDisp__SWIG_0(swigCPtr, Model.getCPtr(model), lc), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Vec3d meanDisp(Model model) {
    Vec3d ret = new Vec3d(quadariaPINVOKE.Element_meanDisp__SWIG_1(swigCPtr, Model.getCPtr(model)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Vec3d centerPoint() {
    Vec3d ret = new Vec3d(quadariaPINVOKE.Element_centerPoint(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Null for a zero pointer, otherwise a coordinate system wrapper that does not own it.
  /// </summary>
  public virtual CooSys coosys() {
    IntPtr cPtr = quadariaPINVOKE.Element_coosys(swigCPtr);
    CooSys ret = (cPtr == IntPtr.Zero) ? null : new CooSys(cPtr, false);
    return ret;
  }

  public virtual int nDofsPerNode() {
    int ret = quadariaPINVOKE.Element_nDofsPerNode(swigCPtr);
    return ret;
  }

  public virtual int nTranslationalDofsPerNode() {
    int ret = quadariaPINVOKE.Element_nTranslationalDofsPerNode(swigCPtr);
    return ret;
  }

  public virtual int nResultDofs() {
    int ret = quadariaPINVOKE.Element_nResultDofs(swigCPtr);
    return ret;
  }

  /// <summary>
  /// pos and with_ecce are forwarded unchanged; the single-argument overload omits with_ecce from
  /// the native call.
  /// </summary>
  public virtual Vec3d pointOnAxis(double pos, bool with_ecce) {
    Vec3d ret = new Vec3d(quadariaPINVOKE.Element_pointOnAxis__SWIG_0(swigCPtr, pos, with_ecce), true);
    return ret;
  }

  public virtual Vec3d pointOnAxis(double pos) {
    Vec3d ret = new Vec3d(quadariaPINVOKE.Element_pointOnAxis__SWIG_1(swigCPtr, pos), true);
    return ret;
  }

  /// <summary>
  /// Three pointsOnAxis overloads for n and with_ecce each map to their own native entry; every
  /// result is an owned VectVec3d.
  /// </summary>
  public virtual VectVec3d pointsOnAxis(int n, bool with_ecce) {
    VectVec3d ret = new VectVec3d(quadariaPINVOKE.Element_pointsOnAxis__SWIG_0(swigCPtr, n, with_ecce), true);
    return ret;
  }

  public virtual VectVec3d pointsOnAxis(int n) {
    VectVec3d ret = new VectVec3d(quadariaPINVOKE.Element_pointsOnAxis__SWIG_1(swigCPtr, n), true);
    return ret;
  }

  public virtual VectVec3d pointsOnAxis() {
    VectVec3d ret = new VectVec3d(quadariaPINVOKE.Element_pointsOnAxis__SWIG_2(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Hands load to native code under load case lc; no pending check follows.
  /// </summary>
  public virtual void add(int lc, Load load) {
    quadariaPINVOKE.Element_add(swigCPtr, lc, Load.getCPtr(load));
  }

  /// <summary>
  /// Both load-case accessors wrap native pointers without a zero check and without ownership.
  /// </summary>
  public virtual SWIGTYPE_p_LoadCasesT_LoadCaseElement_t loadCases() {
    SWIGTYPE_p_LoadCasesT_LoadCaseElement_t ret = new SWIGTYPE_p_LoadCasesT_LoadCaseElement_t(quadariaPINVOKE.Element_loadCases(swigCPtr), false);
    return ret;
  }

  public virtual SWIGTYPE_p_LoadCaseElement loadCase(int lc) {
    SWIGTYPE_p_LoadCaseElement ret = new SWIGTYPE_p_LoadCaseElement(quadariaPINVOKE.Element_loadCase(swigCPtr, lc), false);
    return ret;
  }

  /// <summary>
  /// Null for a zero pointer; a non-null result is not owned. The pending check runs after the
  /// wrapper is built.
  /// </summary>
  public virtual PointState interiorState(Model model, int lc, double pos) {
    IntPtr cPtr = quadariaPINVOKE.Element_interiorState(swigCPtr, Model.getCPtr(model), lc, pos);
    PointState ret = (cPtr == IntPtr.Zero) ? null : new PointState(cPtr, false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// lc_vec and pos_vec go to native code as pointers; the returned vector wrapper is owned and
  /// frees the native vector when disposed.
  /// </summary>
  public virtual SWIGTYPE_p_std__vectorT_PointState_p_t interiorStates(Model model, VectInt lc_vec, VectReal pos_vec) {
    SWIGTYPE_p_std__vectorT_PointState_p_t ret = new SWIGTYPE_p_std__vectorT_PointState_p_t(quadariaPINVOKE.Element_interiorStates(swigCPtr, Model.getCPtr(model), VectInt.getCPtr(lc_vec), VectReal.getCPtr(pos_vec)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Works on the caller's states vector in place and returns the native int; its type matches the
  /// vector interiorStates returns, so that result can be passed back here.
  /// </summary>
  public virtual int updateInteriorStates(SWIGTYPE_p_std__vectorT_PointState_p_t states, Model model, VectInt lc_vec, VectReal pos_vec) {
    int ret = quadariaPINVOKE.Element_updateInteriorStates(swigCPtr, SWIGTYPE_p_std__vectorT_PointState_p_t.getCPtr(states), Model.getCPtr(model), VectInt.getCPtr(lc_vec), VectReal.getCPtr(pos_vec));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// n_samples is forwarded unchanged; the result is an owned VectReal.
  /// </summary>
  public virtual VectReal interiorSamplingPoints(int n_samples) {
    VectReal ret = new VectReal(quadariaPINVOKE.Element_interiorSamplingPoints(swigCPtr, n_samples), true);
    return ret;
  }

  /// <summary>
  /// Reads from model_state rather than a Model, unlike the other result methods.
  /// </summary>
  public virtual double axialStrain(ModelState model_state) {
    double ret = quadariaPINVOKE.Element_axialStrain(swigCPtr, ModelState.getCPtr(model_state));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Four strain overloads: those taking pos return an owned VectStrain, those without return an
  /// owned CroSecStrain, and each variant without lc omits the load case from the native call.
  /// </summary>
  public virtual VectStrain strain(Model model, SWIGTYPE_p_VecReal pos, int lc) {
    VectStrain ret = new VectStrain(quadariaPINVOKE.Element_strain__SWIG_0(swigCPtr, Model.getCPtr(model), SWIGTYPE_p_VecReal.getCPtr(pos), lc), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual VectStrain strain(Model model, SWIGTYPE_p_VecReal pos) {
    VectStrain ret = new VectStrain(quadariaPINVOKE.Element_strain__SWIG_1(swigCPtr, Model.getCPtr(model), SWIGTYPE_p_VecReal.getCPtr(pos)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CroSecStrain strain(Model model, int lc) {
    CroSecStrain ret = new CroSecStrain(quadariaPINVOKE.Element_strain__SWIG_2(swigCPtr, Model.getCPtr(model), lc), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual CroSecStrain strain(Model model) {
    CroSecStrain ret = new CroSecStrain(quadariaPINVOKE.Element_strain__SWIG_3(swigCPtr, Model.getCPtr(model)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both overloads forward model, with or without lc, and rethrow any native failure.
  /// </summary>
  public virtual double maxInteriorDeflection(Model model, int lc) {
    double ret = quadariaPINVOKE.Element_maxInteriorDeflection__SWIG_0(swigCPtr, Model.getCPtr(model), lc);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double maxInteriorDeflection(Model model) {
    double ret = quadariaPINVOKE.Element_maxInteriorDeflection__SWIG_1(swigCPtr, Model.getCPtr(model));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns an owned VectVec3d for the positions in pos; the overload without lc omits the load
  /// case.
  /// </summary>
  public virtual VectVec3d deflection(Model model, SWIGTYPE_p_VecReal pos, int lc) {
    VectVec3d ret = new VectVec3d(quadariaPINVOKE.Element_deflection__SWIG_0(swigCPtr, Model.getCPtr(model), SWIGTYPE_p_VecReal.getCPtr(pos), lc), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual VectVec3d deflection(Model model, SWIGTYPE_p_VecReal pos) {
    VectVec3d ret = new VectVec3d(quadariaPINVOKE.Element_deflection__SWIG_1(swigCPtr, Model.getCPtr(model), SWIGTYPE_p_VecReal.getCPtr(pos)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Writes into p, a caller-owned vector passed by pointer; the overload without factor omits it
  /// from the native call.
  /// </summary>
  public virtual void addDeflection(Model model, VectVec3d p, int lc, double factor) {
    quadariaPINVOKE.Element_addDeflection__SWIG_0(swigCPtr, Model.getCPtr(model), VectVec3d.getCPtr(p), lc, factor);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void addDeflection(Model model, VectVec3d p, int lc) {
    quadariaPINVOKE.Element_addDeflection__SWIG_1(swigCPtr, Model.getCPtr(model), VectVec3d.getCPtr(p), lc);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// updatePosition and updateCooSys take no arguments and do no pending check.
  /// </summary>
  public virtual void updatePosition() {
    quadariaPINVOKE.Element_updatePosition(swigCPtr);
  }

  public virtual void updateCooSys() {
    quadariaPINVOKE.Element_updateCooSys(swigCPtr);
  }

  public virtual VectStrain strainsOnAxis(Model model, int n, int lc) {
    VectStrain ret = new VectStrain(quadariaPINVOKE.Element_strainsOnAxis(swigCPtr, Model.getCPtr(model), n, lc), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// lc1 and lc2 given, only lc1, or neither: each form is routed to a separate native entry.
  /// </summary>
  public virtual double work(Model model, int lc1, int lc2) {
    double ret = quadariaPINVOKE.Element_work__SWIG_0(swigCPtr, Model.getCPtr(model), lc1, lc2);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double work(Model model, int lc1) {
    double ret = quadariaPINVOKE.Element_work__SWIG_1(swigCPtr, Model.getCPtr(model), lc1);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double work(Model model) {
    double ret = quadariaPINVOKE.Element_work__SWIG_2(swigCPtr, Model.getCPtr(model));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Null for a zero pointer; otherwise the wrapper does not own the new state, so disposing it
  /// releases no native memory.
  /// </summary>
  public virtual ElementState newState() {
    IntPtr cPtr = quadariaPINVOKE.Element_newState(swigCPtr);
    ElementState ret = (cPtr == IntPtr.Zero) ? null : new ElementState(cPtr, false);
    return ret;
  }

  /// <summary>
  /// No zero check, so a non-owning wrapper is always returned.
  /// </summary>
  public virtual ElementCroSec crosec() {
    ElementCroSec ret = new ElementCroSec(quadariaPINVOKE.Element_crosec__SWIG_0(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// Passes p to native code and wraps what it returns without ownership; a native failure is
  /// rethrown.
  /// </summary>
  public virtual ElementCroSec crosec(ElementCroSec p) {
    ElementCroSec ret = new ElementCroSec(quadariaPINVOKE.Element_crosec__SWIG_1(swigCPtr, ElementCroSec.getCPtr(p)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool allowIntersection() {
    bool ret = quadariaPINVOKE.Element_allowIntersection__SWIG_0(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The setter form also returns the bool the native call gives back.
  /// </summary>
  public virtual bool allowIntersection(bool flg) {
    bool ret = quadariaPINVOKE.Element_allowIntersection__SWIG_1(swigCPtr, flg);
    return ret;
  }

  public virtual bool is_eccentric() {
    bool ret = quadariaPINVOKE.Element_is_eccentric(swigCPtr);
    return ret;
  }

  public virtual Eccentricity eccNum(int ind) {
    IntPtr cPtr = quadariaPINVOKE.Element_eccNum__SWIG_0(swigCPtr, ind);
    Eccentricity ret = (cPtr == IntPtr.Zero) ? null : new Eccentricity(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Passes ecce for index ind; null for a zero pointer, and a native failure is rethrown after the
  /// wrapper is built.
  /// </summary>
  public virtual Eccentricity eccNum(int ind, Eccentricity ecce) {
    IntPtr cPtr = quadariaPINVOKE.Element_eccNum__SWIG_1(swigCPtr, ind, Eccentricity.getCPtr(ecce));
    Eccentricity ret = (cPtr == IntPtr.Zero) ? null : new Eccentricity(cPtr, false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// ind(new_ind), like id_num(ind), returns the int the native call gives back.
  /// </summary>
  public virtual int ind(int new_ind) {
    int ret = quadariaPINVOKE.Element_ind__SWIG_0(swigCPtr, new_ind);
    return ret;
  }

  public virtual int ind() {
    int ret = quadariaPINVOKE.Element_ind__SWIG_1(swigCPtr);
    return ret;
  }

  public virtual int id_num(int ind) {
    int ret = quadariaPINVOKE.Element_id_num__SWIG_0(swigCPtr, ind);
    return ret;
  }

  public virtual int id_num() {
    int ret = quadariaPINVOKE.Element_id_num__SWIG_1(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Passes visitor to the native accept; a native failure is rethrown.
  /// </summary>
  public virtual void accept(ElementVisitor visitor) {
    quadariaPINVOKE.Element_accept(swigCPtr, ElementVisitor.getCPtr(visitor));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Scalar, VectReal and VecReal3 setters map to separate native entries; only the vector forms
  /// check for pending exceptions.
  /// </summary>
  public virtual void nII_initial(double nII) {
    quadariaPINVOKE.Element_nII_initial__SWIG_0(swigCPtr, nII);
  }

  public virtual void nII_initial(VectReal nII) {
    quadariaPINVOKE.Element_nII_initial__SWIG_1(swigCPtr, VectReal.getCPtr(nII));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void nII_initial(SWIGTYPE_p_VecReal3 nII) {
    quadariaPINVOKE.Element_nII_initial__SWIG_2(swigCPtr, SWIGTYPE_p_VecReal3.getCPtr(nII));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns an owned VecReal3 wrapper.
  /// </summary>
  public virtual SWIGTYPE_p_VecReal3 nII_initial() {
    SWIGTYPE_p_VecReal3 ret = new SWIGTYPE_p_VecReal3(quadariaPINVOKE.Element_nII_initial__SWIG_3(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Returns an owned VectReal for model, load case lc and node_ind, rethrowing any native failure.
  /// </summary>
  public virtual VectReal SWIG_localForceState(Model model, int lc, int node_ind) {
    VectReal ret = new VectReal(quadariaPINVOKE.Element_SWIG_localForceState(swigCPtr, Model.getCPtr(model), lc, node_ind), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the native int unchanged.
  /// </summary>
  public virtual int SWIG_typeid() {
    int ret = quadariaPINVOKE.Element_SWIG_typeid(swigCPtr);
    return ret;
  }

  public virtual double SWIG_NII_value() {
    double ret = quadariaPINVOKE.Element_SWIG_NII_value(swigCPtr);
    return ret;
  }
}

}

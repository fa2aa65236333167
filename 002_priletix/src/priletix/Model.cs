/*
 * Wraps a native structural model in a managed class. Each method turns its arguments into native
 * handles through the getCPtr helpers, forwards them to a matching quadariaPINVOKE entry point,
 * and wraps any pointer that comes back. Models built with the public constructors own their
 * native object and delete it in Dispose. Wrappers returned by accessors, clone and assign are
 * created with ownership false and never delete what they point at. Calls whose native side can
 * report an error check SWIGPendingException right afterwards and rethrow the stored exception in
 * managed code.
 */
namespace priletix {
  using System;
  using System.Runtime.InteropServices;

/// <summary>
/// The base constructor receives the pointer produced by Model_SWIGUpcast, so the base class and
/// this class may hold different addresses for the same native object.
/// </summary>
public class Model : DeepCloneable {
  /// <summary>
  /// Native pointer as this class sees it. HandleRef keeps this wrapper from being collected while
  /// a native call that uses it is still running. Dispose resets it to zero.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object. It is true for the public
  /// constructors and false for pointers returned by other native calls.
  /// </summary>
  internal Model(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.Model_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives the handle to pass to native calls. A null Model becomes a zero handle, so null reaches
  /// the native side as a null pointer instead of throwing here.
  /// </summary>
  internal static HandleRef getCPtr(Model obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The lock stops two concurrent Dispose calls from both deleting. Ownership is cleared before
  /// delete_Model and the handle is zeroed afterwards, so a repeated Dispose finds a zero handle
  /// and goes straight to the base. For example, a Model returned by clone() has ownership false,
  /// so only its handle is cleared.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_Model(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base Dispose runs on every path, whether or not anything was deleted here.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Each public constructor passes true, which makes this wrapper the owner of the new native
  /// model.
  /// </summary>
  public Model(int lc_num) : this(quadariaPINVOKE.new_Model__SWIG_0(lc_num), true) {
  }

  public Model() : this(quadariaPINVOKE.new_Model__SWIG_1(), true) {
  }

  /// <summary>
  /// Native errors raised while the model is built from the five collections are stored, not thrown
  /// across the boundary, and are rethrown here once the constructor chain has finished.
  /// </summary>
  public Model(VectNode arg0, VectElem arg1, VectMaterial arg2, VectCroSec arg3, SWIGTYPE_p_std__vectorT_BoundaryCondition_p_t arg4, int lc_num) : this(quadariaPINVOKE.new_Model__SWIG_2(VectNode.getCPtr(arg0), VectElem.getCPtr(arg1), VectMaterial.getCPtr(arg2), VectCroSec.getCPtr(arg3), SWIGTYPE_p_std__vectorT_BoundaryCondition_p_t.getCPtr(arg4), lc_num), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public Model(VectNode arg0, VectElem arg1, VectMaterial arg2, VectCroSec arg3, SWIGTYPE_p_std__vectorT_BoundaryCondition_p_t arg4) : this(quadariaPINVOKE.new_Model__SWIG_3(VectNode.getCPtr(arg0), VectElem.getCPtr(arg1), VectMaterial.getCPtr(arg2), VectCroSec.getCPtr(arg3), SWIGTYPE_p_std__vectorT_BoundaryCondition_p_t.getCPtr(arg4)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// mapDict is passed on unchanged together with the model to copy; a null map becomes a zero
  /// handle through getCPtr.
  /// </summary>
  public Model(Model arg, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) : this(quadariaPINVOKE.new_Model__SWIG_4(Model.getCPtr(arg), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public Model(Model arg) : this(quadariaPINVOKE.new_Model__SWIG_5(Model.getCPtr(arg)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The result wraps the pointer returned by Model_assign with ownership false, so disposing it
  /// never deletes that native object. The wrapper is built before the pending-exception check, so
  /// a failed call still creates it before throwing.
  /// </summary>
  public Model assign(Model arg) {
    Model ret = new Model(quadariaPINVOKE.Model_assign(swigCPtr, Model.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero pointer from the native side gives null instead of a wrapper. A non-zero result is
  /// wrapped with ownership false, so its Dispose does not delete the cloned native object.
  /// </summary>
  public override DeepCloneable clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.Model_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    Model ret = (cPtr == IntPtr.Zero) ? null : new Model(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Same null and ownership handling as the overload above, without a map.
  /// </summary>
  public override DeepCloneable clone() {
    IntPtr cPtr = quadariaPINVOKE.Model_clone__SWIG_1(swigCPtr);
    Model ret = (cPtr == IntPtr.Zero) ? null : new Model(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Same null and ownership handling as clone; only the native entry point differs.
  /// </summary>
  public override DeepCloneable deepclone() {
    IntPtr cPtr = quadariaPINVOKE.Model_deepclone(swigCPtr);
    Model ret = (cPtr == IntPtr.Zero) ? null : new Model(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Passes this object, orig and mapDict to Model_copy__SWIG_0, then rethrows any error the native
  /// side recorded.
  /// </summary>
  public virtual void copy(Model orig, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    quadariaPINVOKE.Model_copy__SWIG_0(swigCPtr, Model.getCPtr(orig), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void copy(Model orig) {
    quadariaPINVOKE.Model_copy__SWIG_1(swigCPtr, Model.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public int lcNum() {
    int ret = quadariaPINVOKE.Model_lcNum__SWIG_0(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Forwards lc_num and returns the int from the native call; the zero-argument form calls a
  /// separate entry point.
  /// </summary>
  public int lcNum(int lc_num) {
    int ret = quadariaPINVOKE.Model_lcNum__SWIG_1(swigCPtr, lc_num);
    return ret;
  }

  /// <summary>
  /// ind is passed as is, with no managed range check or pending-exception check. The load case
  /// wrapper does not own its pointer.
  /// </summary>
  public SWIGTYPE_p_LoadCaseModel loadCase(int ind) {
    SWIGTYPE_p_LoadCaseModel ret = new SWIGTYPE_p_LoadCaseModel(quadariaPINVOKE.Model_loadCase(swigCPtr, ind), false);
    return ret;
  }

  public void touch() {
    quadariaPINVOKE.Model_touch(swigCPtr);
  }

  public bool displacementsReady(bool flg) {
    bool ret = quadariaPINVOKE.Model_displacementsReady__SWIG_0(swigCPtr, flg);
    return ret;
  }

  /// <summary>
  /// Each add overload sends the argument's handle to its own native entry point and returns that
  /// entry point's int. A null argument arrives as a null pointer.
  /// </summary>
  public int add(Node my_node) {
    int ret = quadariaPINVOKE.Model_add__SWIG_0(swigCPtr, Node.getCPtr(my_node));
    return ret;
  }

  public int add(Element my_element) {
    int ret = quadariaPINVOKE.Model_add__SWIG_1(swigCPtr, Element.getCPtr(my_element));
    return ret;
  }

  public int add(ShellMesh my_mesh) {
    int ret = quadariaPINVOKE.Model_add__SWIG_2(swigCPtr, ShellMesh.getCPtr(my_mesh));
    return ret;
  }

  public int add(SWIGTYPE_p_Constraint my_constraint) {
    int ret = quadariaPINVOKE.Model_add__SWIG_3(swigCPtr, SWIGTYPE_p_Constraint.getCPtr(my_constraint));
    return ret;
  }

  public int add(ElementCroSec my_crosecs) {
    int ret = quadariaPINVOKE.Model_add__SWIG_4(swigCPtr, ElementCroSec.getCPtr(my_crosecs));
    return ret;
  }

  public int add(Material material) {
    int ret = quadariaPINVOKE.Model_add__SWIG_5(swigCPtr, Material.getCPtr(material));
    return ret;
  }

  public int add(BoundaryCondition my_bc) {
    int ret = quadariaPINVOKE.Model_add__SWIG_6(swigCPtr, BoundaryCondition.getCPtr(my_bc));
    return ret;
  }

  public int add(Eccentricity my_excen) {
    int ret = quadariaPINVOKE.Model_add__SWIG_7(swigCPtr, Eccentricity.getCPtr(my_excen));
    return ret;
  }

  public double characteristicLength() {
    double ret = quadariaPINVOKE.Model_characteristicLength(swigCPtr);
    return ret;
  }

  public bool displacementsReady() {
    bool ret = quadariaPINVOKE.Model_displacementsReady__SWIG_1(swigCPtr);
    return ret;
  }

  public bool memberForcesReady() {
    bool ret = quadariaPINVOKE.Model_memberForcesReady(swigCPtr);
    return ret;
  }

  public int numberOfNodes() {
    int ret = quadariaPINVOKE.Model_numberOfNodes(swigCPtr);
    return ret;
  }

  /// <summary>
  /// const_node and node call different entry points, but both return Node wrappers that do not own
  /// their pointer.
  /// </summary>
  public Node const_node(int ind) {
    Node ret = new Node(quadariaPINVOKE.Model_const_node(swigCPtr, ind), false);
    return ret;
  }

  public Node node(int ind) {
    Node ret = new Node(quadariaPINVOKE.Model_node(swigCPtr, ind), false);
    return ret;
  }

  /// <summary>
  /// Collection wrappers returned by Nodes, elements, materials and the similar accessors are
  /// created with ownership false, so disposing them leaves the native vectors in place.
  /// </summary>
  public VectNode Nodes() {
    VectNode ret = new VectNode(quadariaPINVOKE.Model_Nodes(swigCPtr), false);
    return ret;
  }

  public int numberOfElements() {
    int ret = quadariaPINVOKE.Model_numberOfElements(swigCPtr);
    return ret;
  }

  public Element element(int ind) {
    Element ret = new Element(quadariaPINVOKE.Model_element(swigCPtr, ind), false);
    return ret;
  }

  public Element const_element(int ind) {
    Element ret = new Element(quadariaPINVOKE.Model_const_element(swigCPtr, ind), false);
    return ret;
  }

  public VectElem elements() {
    VectElem ret = new VectElem(quadariaPINVOKE.Model_elements(swigCPtr), false);
    return ret;
  }

  public int numberOfEccentricities() {
    int ret = quadariaPINVOKE.Model_numberOfEccentricities(swigCPtr);
    return ret;
  }

  public Eccentricity eccentricity(int ind) {
    Eccentricity ret = new Eccentricity(quadariaPINVOKE.Model_eccentricity(swigCPtr, ind), false);
    return ret;
  }

  /// <summary>
  /// Collections without a named managed type come back as opaque SWIGTYPE wrappers. They are only
  /// useful as handles to pass back into native calls.
  /// </summary>
  public SWIGTYPE_p_std__vectorT_Eccentricity_p_t eccentricities() {
    SWIGTYPE_p_std__vectorT_Eccentricity_p_t ret = new SWIGTYPE_p_std__vectorT_Eccentricity_p_t(quadariaPINVOKE.Model_eccentricities(swigCPtr), false);
    return ret;
  }

  public int numberOfBoundaryConditions() {
    int ret = quadariaPINVOKE.Model_numberOfBoundaryConditions(swigCPtr);
    return ret;
  }

  public BoundaryCondition boundaryCondition(int ind) {
    BoundaryCondition ret = new BoundaryCondition(quadariaPINVOKE.Model_boundaryCondition(swigCPtr, ind), false);
    return ret;
  }

  public SWIGTYPE_p_std__vectorT_BoundaryCondition_p_t boundaryConditions() {
    SWIGTYPE_p_std__vectorT_BoundaryCondition_p_t ret = new SWIGTYPE_p_std__vectorT_BoundaryCondition_p_t(quadariaPINVOKE.Model_boundaryConditions(swigCPtr), false);
    return ret;
  }

  public SWIGTYPE_p_VecConstraints constraints() {
    SWIGTYPE_p_VecConstraints ret = new SWIGTYPE_p_VecConstraints(quadariaPINVOKE.Model_constraints(swigCPtr), false);
    return ret;
  }

  public int numberOfCroSecs() {
    int ret = quadariaPINVOKE.Model_numberOfCroSecs(swigCPtr);
    return ret;
  }

  public ElementCroSec elemCroSec(int ind) {
    ElementCroSec ret = new ElementCroSec(quadariaPINVOKE.Model_elemCroSec(swigCPtr, ind), false);
    return ret;
  }

  public VectCroSec elemCroSecs() {
    VectCroSec ret = new VectCroSec(quadariaPINVOKE.Model_elemCroSecs(swigCPtr), false);
    return ret;
  }

  public int numberOfMaterials() {
    int ret = quadariaPINVOKE.Model_numberOfMaterials(swigCPtr);
    return ret;
  }

  public Material material(int ind) {
    Material ret = new Material(quadariaPINVOKE.Model_material(swigCPtr, ind), false);
    return ret;
  }

  public VectMaterial materials() {
    VectMaterial ret = new VectMaterial(quadariaPINVOKE.Model_materials(swigCPtr), false);
    return ret;
  }

  public int numberOfTriMeshes() {
    int ret = quadariaPINVOKE.Model_numberOfTriMeshes(swigCPtr);
    return ret;
  }

  public ShellMesh triMesh(int ind) {
    ShellMesh ret = new ShellMesh(quadariaPINVOKE.Model_triMesh(swigCPtr, ind), false);
    return ret;
  }

  public SWIGTYPE_p_std__vectorT_ShellMesh_p_t triMeshes() {
    SWIGTYPE_p_std__vectorT_ShellMesh_p_t ret = new SWIGTYPE_p_std__vectorT_ShellMesh_p_t(quadariaPINVOKE.Model_triMeshes(swigCPtr), false);
    return ret;
  }

  public int numberOfTriShells() {
    int ret = quadariaPINVOKE.Model_numberOfTriShells(swigCPtr);
    return ret;
  }

  /// <summary>
  /// state and const_state differ only in the entry point they call; ind is forwarded without a
  /// check.
  /// </summary>
  public ModelState state(int ind) {
    ModelState ret = new ModelState(quadariaPINVOKE.Model_state(swigCPtr, ind), false);
    return ret;
  }

  public ModelState const_state(int ind) {
    ModelState ret = new ModelState(quadariaPINVOKE.Model_const_state(swigCPtr, ind), false);
    return ret;
  }

  /// <summary>
  /// Both collection accessors return non-owning wrappers, so the collection stays with the native
  /// model when they are disposed.
  /// </summary>
  public ModelStateCollection statesCollection() {
    ModelStateCollection ret = new ModelStateCollection(quadariaPINVOKE.Model_statesCollection(swigCPtr), false);
    return ret;
  }

  public ModelStateCollection const_statesCollection() {
    ModelStateCollection ret = new ModelStateCollection(quadariaPINVOKE.Model_const_statesCollection(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// Only the Vec3d overloads check for pending exceptions. The overloads taking x, y and z as
  /// doubles return straight after the native call.
  /// </summary>
  public void gravity(Vec3d _gravity, int lc) {
    quadariaPINVOKE.Model_gravity__SWIG_0(swigCPtr, Vec3d.getCPtr(_gravity), lc);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public void gravity(Vec3d _gravity) {
    quadariaPINVOKE.Model_gravity__SWIG_1(swigCPtr, Vec3d.getCPtr(_gravity));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public void gravity(double x, double y, double z, int lc) {
    quadariaPINVOKE.Model_gravity__SWIG_2(swigCPtr, x, y, z, lc);
  }

  public void gravity(double x, double y, double z) {
    quadariaPINVOKE.Model_gravity__SWIG_3(swigCPtr, x, y, z);
  }

  /// <summary>
  /// The two weight overloads go to separate native entry points; this class does not supply a
  /// default lc itself.
  /// </summary>
  public double weight(int lc) {
    double ret = quadariaPINVOKE.Model_weight__SWIG_0(swigCPtr, lc);
    return ret;
  }

  public double weight() {
    double ret = quadariaPINVOKE.Model_weight__SWIG_1(swigCPtr);
    return ret;
  }

  public void remove_gravity() {
    quadariaPINVOKE.Model_remove_gravity(swigCPtr);
  }

  public void initState() {
    quadariaPINVOKE.Model_initState(swigCPtr);
  }

  /// <summary>
  /// The state handle is passed as is, with null becoming a zero pointer through getCPtr. Any
  /// recorded native error is rethrown afterwards.
  /// </summary>
  public void initInitialState(ModelState state) {
    quadariaPINVOKE.Model_initInitialState(swigCPtr, ModelState.getCPtr(state));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// factor and lc_num are forwarded without managed checks, and a recorded native error is
  /// rethrown after the call. The overload without lc_num uses its own entry point.
  /// </summary>
  public void updatePosition(Model model, double factor, int lc_num) {
    quadariaPINVOKE.Model_updatePosition__SWIG_0(swigCPtr, Model.getCPtr(model), factor, lc_num);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public void updatePosition(Model model, double factor) {
    quadariaPINVOKE.Model_updatePosition__SWIG_1(swigCPtr, Model.getCPtr(model), factor);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public void updateReactions() {
    quadariaPINVOKE.Model_updateReactions(swigCPtr);
  }

  public double acc_gravity() {
    double ret = quadariaPINVOKE.Model_acc_gravity__SWIG_0(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Passes v to the native side and returns the double it reports; the overload without v calls a
  /// separate entry point.
  /// </summary>
  public double acc_gravity(double v) {
    double ret = quadariaPINVOKE.Model_acc_gravity__SWIG_1(swigCPtr, v);
    return ret;
  }

  public bool loadsActive() {
    bool ret = quadariaPINVOKE.Model_loadsActive(swigCPtr);
    return ret;
  }

  public bool loadsDeactivate() {
    bool ret = quadariaPINVOKE.Model_loadsDeactivate(swigCPtr);
    return ret;
  }

  public double softKillFactor() {
    double ret = quadariaPINVOKE.Model_softKillFactor__SWIG_0(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Passes v to the native side and returns the double it reports, with no managed range check on
  /// v.
  /// </summary>
  public double softKillFactor(double v) {
    double ret = quadariaPINVOKE.Model_softKillFactor__SWIG_1(swigCPtr, v);
    return ret;
  }

}
}

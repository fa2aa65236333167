/*
 * Wraps a native node, a Vertex subclass that also carries load cases, loads, mass and per-model
 * state. updatedPosition and rotation return new owned values computed natively from a Model with
 * a factor list or from a ModelState. updatePosition returns nothing and acts on the native node.
 * Loads are attached with add and read back as opaque vectors through globalNodalLoad. nodeState,
 * const_nodeState, newNodeState, load_cases, clone and assign hand back wrappers that do not own
 * their native object, so disposing them deletes nothing. Calls that take a Model or ModelState
 * check the pending native exception afterwards and rethrow it.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class Node : Vertex {
  /// <summary>
  /// This class's own handle. The Vertex base holds a separate handle built from Node_SWIGUpcast.
  /// </summary>
  private HandleRef swigCPtr;

  internal Node(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.Node_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Node obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Same pattern as the other wrappers. Clearing the shared swigCMemOwn before delete_Node stops
  /// Vertex.Dispose from deleting the node a second time.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_Node(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Members 0 through 5 are consecutive and n_dofs equals their count, six. So n_dofs can size an
  /// array indexed by the other members, for example index 5 being the last slot of a 6-entry
  /// array.
  /// </summary>
  public enum DOF {
    x_t = 0,
    y_t = 1,
    z_t = 2,
    x_r = 3,
    y_r = 4,
    z_r = 5,
    n_dofs = 6
  };


  /// <summary>
  /// lc_num is passed through. The three-argument overload calls a separate native constructor, so
  /// the load case used in that form is set natively.
  /// </summary>
  public Node(double X, double Y, double Z, int lc_num) : this(quadariaPINVOKE.new_Node__SWIG_1(X, Y, Z, lc_num), true) {
  }

  public Node(double X, double Y, double Z) : this(quadariaPINVOKE.new_Node__SWIG_2(X, Y, Z), true) {
  }

  /// <summary>
  /// Builds a node from an existing Vertex. A null vertex arrives natively as a zero handle.
  /// </summary>
  public Node(Vertex arg0, int lc_num) : this(quadariaPINVOKE.new_Node__SWIG_3(Vertex.getCPtr(arg0), lc_num), true) {
  }

  public Node(Vertex arg0) : this(quadariaPINVOKE.new_Node__SWIG_4(Vertex.getCPtr(arg0)), true) {
  }

  /// <summary>
  /// Copy constructor that passes mapDict to native code unchanged. The single-argument form calls
  /// a different native constructor.
  /// </summary>
  public Node(Node arg, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) : this(quadariaPINVOKE.new_Node__SWIG_5(Node.getCPtr(arg), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public Node(Node arg) : this(quadariaPINVOKE.new_Node__SWIG_6(Node.getCPtr(arg)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a non-owning wrapper around whatever pointer native assignment returns.
  /// </summary>
  public Node assign(Node arg) {
    Node ret = new Node(quadariaPINVOKE.Node_assign(swigCPtr, Node.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both clone forms return non-owning Node wrappers, or null when native code returns a zero
  /// pointer.
  /// </summary>
  public override DeepCloneable clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.Node_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    Node ret = (cPtr == IntPtr.Zero) ? null : new Node(cPtr, false);
    return ret;
  }

  public override DeepCloneable clone() {
    IntPtr cPtr = quadariaPINVOKE.Node_clone__SWIG_1(swigCPtr);
    Node ret = (cPtr == IntPtr.Zero) ? null : new Node(cPtr, false);
    return ret;
  }

  /// <summary>
  /// orig is typed Vertex because this overrides Vertex.copy, so a plain Vertex may be passed as
  /// the source.
  /// </summary>
  public override void copy(Vertex orig, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    quadariaPINVOKE.Node_copy__SWIG_0(swigCPtr, Vertex.getCPtr(orig), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void copy(Vertex orig) {
    quadariaPINVOKE.Node_copy__SWIG_1(swigCPtr, Vertex.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a fresh owned Vec3d. lc_facs travels as a VectReal handle, so a null list reaches
  /// native code as zero.
  /// </summary>
  public Vec3d updatedPosition(Model model, VectReal lc_facs) {
    Vec3d ret = new Vec3d(quadariaPINVOKE.Node_updatedPosition__SWIG_0(swigCPtr, Model.getCPtr(model), VectReal.getCPtr(lc_facs)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public Vec3d updatedPosition(ModelState state) {
    Vec3d ret = new Vec3d(quadariaPINVOKE.Node_updatedPosition__SWIG_1(swigCPtr, ModelState.getCPtr(state)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Uses its own native entry point, separate from updatedPosition(ModelState). Any difference
  /// between the two lies natively.
  /// </summary>
  public Vec3d updatedPositionInc(ModelState state) {
    Vec3d ret = new Vec3d(quadariaPINVOKE.Node_updatedPositionInc(swigCPtr, ModelState.getCPtr(state)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// factor and lc_num go to native code unchanged. The overload without lc_num calls a separate
  /// native function instead of supplying a value.
  /// </summary>
  public void updatePosition(Model model, double factor, int lc_num) {
    quadariaPINVOKE.Node_updatePosition__SWIG_0(swigCPtr, Model.getCPtr(model), factor, lc_num);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public void updatePosition(Model model, double factor) {
    quadariaPINVOKE.Node_updatePosition__SWIG_1(swigCPtr, Model.getCPtr(model), factor);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// These overloads also pass another Model and Node. A null other arrives natively as a zero
  /// handle.
  /// </summary>
  public void updatePosition(Model other_model, Node other, double factor, int lc_num) {
    quadariaPINVOKE.Node_updatePosition__SWIG_2(swigCPtr, Model.getCPtr(other_model), Node.getCPtr(other), factor, lc_num);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public void updatePosition(Model other_model, Node other, double factor) {
    quadariaPINVOKE.Node_updatePosition__SWIG_3(swigCPtr, Model.getCPtr(other_model), Node.getCPtr(other), factor);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// tmat_l2g is an opaque Mat33 handle that is passed without conversion.
  /// </summary>
  public void updateLocalForces(SWIGTYPE_p_Mat33 tmat_l2g) {
    quadariaPINVOKE.Node_updateLocalForces(swigCPtr, SWIGTYPE_p_Mat33.getCPtr(tmat_l2g));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The wrapper has ownership false, so disposing it leaves the NodeState held natively for that
  /// model and lc in place.
  /// </summary>
  public NodeState nodeState(Model model, int lc) {
    NodeState ret = new NodeState(quadariaPINVOKE.Node_nodeState(swigCPtr, Model.getCPtr(model), lc), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public NodeState const_nodeState(Model model, int lc) {
    NodeState ret = new NodeState(quadariaPINVOKE.Node_const_nodeState(swigCPtr, Model.getCPtr(model), lc), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns null for a zero pointer. Otherwise the wrapper does not own the new state, so its
  /// Dispose does not delete it.
  /// </summary>
  public NodeState newNodeState() {
    IntPtr cPtr = quadariaPINVOKE.Node_newNodeState(swigCPtr);
    NodeState ret = (cPtr == IntPtr.Zero) ? null : new NodeState(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Returns an owned opaque vector. The lc, parameterless and ModelState overloads each call a
  /// separate native function, and only the ModelState forms check for a pending exception.
  /// </summary>
  public SWIGTYPE_p_VecReal globalNodalLoad(int lc) {
    SWIGTYPE_p_VecReal ret = new SWIGTYPE_p_VecReal(quadariaPINVOKE.Node_globalNodalLoad__SWIG_0(swigCPtr, lc), true);
    return ret;
  }

  public SWIGTYPE_p_VecReal globalNodalLoad() {
    SWIGTYPE_p_VecReal ret = new SWIGTYPE_p_VecReal(quadariaPINVOKE.Node_globalNodalLoad__SWIG_1(swigCPtr), true);
    return ret;
  }

  public SWIGTYPE_p_VecReal globalNodalLoad(ModelState model_state, int lc, double lambda) {
    SWIGTYPE_p_VecReal ret = new SWIGTYPE_p_VecReal(quadariaPINVOKE.Node_globalNodalLoad__SWIG_2(swigCPtr, ModelState.getCPtr(model_state), lc, lambda), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_VecReal globalNodalLoad(ModelState model_state, int lc) {
    SWIGTYPE_p_VecReal ret = new SWIGTYPE_p_VecReal(quadariaPINVOKE.Node_globalNodalLoad__SWIG_3(swigCPtr, ModelState.getCPtr(model_state), lc), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_VecReal globalNodalLoad(ModelState model_state) {
    SWIGTYPE_p_VecReal ret = new SWIGTYPE_p_VecReal(quadariaPINVOKE.Node_globalNodalLoad__SWIG_4(swigCPtr, ModelState.getCPtr(model_state)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// lc selects the load case. The one-argument form calls a separate native function, so the load
  /// case is then chosen natively.
  /// </summary>
  public void add(LoadPoint load, int lc) {
    quadariaPINVOKE.Node_add__SWIG_0(swigCPtr, LoadPoint.getCPtr(load), lc);
  }

  public void add(LoadPoint load) {
    quadariaPINVOKE.Node_add__SWIG_1(swigCPtr, LoadPoint.getCPtr(load));
  }

  /// <summary>
  /// Returns a non-owning wrapper onto the node's native load cases.
  /// </summary>
  public SWIGTYPE_p_LoadCasesT_LoadCaseNode_t load_cases() {
    SWIGTYPE_p_LoadCasesT_LoadCaseNode_t ret = new SWIGTYPE_p_LoadCasesT_LoadCaseNode_t(quadariaPINVOKE.Node_load_cases(swigCPtr), false);
    return ret;
  }

  public double mass() {
    double ret = quadariaPINVOKE.Node_mass__SWIG_0(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Both mass forms return a double straight from native code. What mass(m) does with m is decided
  /// there.
  /// </summary>
  public double mass(double m) {
    double ret = quadariaPINVOKE.Node_mass__SWIG_1(swigCPtr, m);
    return ret;
  }

  /// <summary>
  /// Returns an owned Quaternion. facs is passed as a VectReal handle, in the same way as lc_facs
  /// in updatedPosition.
  /// </summary>
  public Quaternion rotation(Model model, VectReal facs) {
    Quaternion ret = new Quaternion(quadariaPINVOKE.Node_rotation(swigCPtr, Model.getCPtr(model), VectReal.getCPtr(facs)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}

/*
 * Wraps a native model state that holds per-node and per-element states and a load-case history,
 * and forwards calls to native routines that clear or increment its force and displacement parts.
 * It derives from DeepCloneable, so the pointer is upcast once for the base wrapper while this
 * class keeps its own handle to the derived object. Accessors hand back wrappers that do not own
 * what they point to, so disposing them frees nothing. Only objects built through the public
 * constructors own and delete their native state.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class ModelState : DeepCloneable {
  /// <summary>
  /// Handle to the derived native object; the base wrapper keeps a separate handle to the upcast
  /// pointer.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Upcasting first gives the base wrapper the pointer adjusted for the base type, which need not
  /// equal cPtr.
  /// </summary>
  internal ModelState(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.ModelState_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ModelState obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes through the derived native destructor, then calls base.Dispose; because swigCMemOwn is
  /// cleared first, the shared flag is already false when the base runs.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_ModelState(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public ModelState(Model model) : this(quadariaPINVOKE.new_ModelState__SWIG_0(Model.getCPtr(model)), true) {
  }

  public ModelState() : this(quadariaPINVOKE.new_ModelState__SWIG_1(), true) {
  }

  /// <summary>
  /// Copy constructor that also passes a pointer-keyed map through to the native copy unchanged.
  /// </summary>
  public ModelState(ModelState arg, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) : this(quadariaPINVOKE.new_ModelState__SWIG_2(ModelState.getCPtr(arg), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public ModelState(ModelState arg) : this(quadariaPINVOKE.new_ModelState__SWIG_3(ModelState.getCPtr(arg)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public ModelState assign(ModelState arg) {
    // The result wraps native memory without owning it, so disposing the returned object leaves
    // both states in place.
    ModelState ret = new ModelState(quadariaPINVOKE.ModelState_assign(swigCPtr, ModelState.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override DeepCloneable clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.ModelState_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    // A zero pointer yields null rather than an empty wrapper; a non-null result is not owned, so
    // disposing it deletes nothing.
    ModelState ret = (cPtr == IntPtr.Zero) ? null : new ModelState(cPtr, false);
    return ret;
  }

  public override DeepCloneable clone() {
    IntPtr cPtr = quadariaPINVOKE.ModelState_clone__SWIG_1(swigCPtr);
    ModelState ret = (cPtr == IntPtr.Zero) ? null : new ModelState(cPtr, false);
    return ret;
  }

  public virtual void copy(ModelState orig, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    quadariaPINVOKE.ModelState_copy__SWIG_0(swigCPtr, ModelState.getCPtr(orig), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void copy(ModelState orig) {
    quadariaPINVOKE.ModelState_copy__SWIG_1(swigCPtr, ModelState.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public VectNodeState const_nodeStates() {
    // Unlike the single-item accessors, there is no null check: a vector wrapper is created even
    // for a zero pointer.
    VectNodeState ret = new VectNodeState(quadariaPINVOKE.ModelState_const_nodeStates(swigCPtr), false);
    return ret;
  }

  public NodeState nodeState(int ind) {
    IntPtr cPtr = quadariaPINVOKE.ModelState_nodeState(swigCPtr, ind);
    // An index the native side cannot serve shows up here only if it returns a zero pointer, which
    // becomes null.
    NodeState ret = (cPtr == IntPtr.Zero) ? null : new NodeState(cPtr, false);
    return ret;
  }

  public NodeState const_nodeState(int ind) {
    IntPtr cPtr = quadariaPINVOKE.ModelState_const_nodeState(swigCPtr, ind);
    NodeState ret = (cPtr == IntPtr.Zero) ? null : new NodeState(cPtr, false);
    return ret;
  }

  public VectElemState const_elemStates() {
    VectElemState ret = new VectElemState(quadariaPINVOKE.ModelState_const_elemStates(swigCPtr), false);
    return ret;
  }

  public ElementState elemState(int ind) {
    IntPtr cPtr = quadariaPINVOKE.ModelState_elemState(swigCPtr, ind);
    ElementState ret = (cPtr == IntPtr.Zero) ? null : new ElementState(cPtr, false);
    return ret;
  }

  public ElementState const_elemState(int ind) {
    IntPtr cPtr = quadariaPINVOKE.ModelState_const_elemState(swigCPtr, ind);
    ElementState ret = (cPtr == IntPtr.Zero) ? null : new ElementState(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Calls with no pending-exception check after them, such as this one, raise no managed exception
  /// from this wrapper.
  /// </summary>
  public void clearNII() {
    quadariaPINVOKE.ModelState_clearNII(swigCPtr);
  }

  /// <summary>
  /// Copies from other through the native routine; errors it records are rethrown here.
  /// </summary>
  public void copyNII(ModelState other) {
    quadariaPINVOKE.ModelState_copyNII(swigCPtr, ModelState.getCPtr(other));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_std__vectorT_LoadCaseHistoryEntry_t loadCaseHistory() {
    // Non-owning view of the native history vector, valid only as long as the state it came from.
    SWIGTYPE_p_std__vectorT_LoadCaseHistoryEntry_t ret = new SWIGTYPE_p_std__vectorT_LoadCaseHistoryEntry_t(quadariaPINVOKE.ModelState_loadCaseHistory(swigCPtr), false);
    return ret;
  }

  public void addLoadCaseHistoryEntry(int lc_ind, double lc_fac) {
    quadariaPINVOKE.ModelState_addLoadCaseHistoryEntry__SWIG_0(swigCPtr, lc_ind, lc_fac);
  }

  /// <summary>
  /// Omits the factor and leaves it to the native default; the overload above passes it explicitly.
  /// </summary>
  public void addLoadCaseHistoryEntry(int lc_ind) {
    quadariaPINVOKE.ModelState_addLoadCaseHistoryEntry__SWIG_1(swigCPtr, lc_ind);
  }

  public void clearLoadCaseHistory() {
    quadariaPINVOKE.ModelState_clearLoadCaseHistory(swigCPtr);
  }

  public int numberOfElementStates() {
    int ret = quadariaPINVOKE.ModelState_numberOfElementStates(swigCPtr);
    return ret;
  }

  public int numberOfNodeStates() {
    int ret = quadariaPINVOKE.ModelState_numberOfNodeStates(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Hands the model to the native init; any native error it records is rethrown before returning.
  /// </summary>
  public void init(Model model) {
    quadariaPINVOKE.ModelState_init(swigCPtr, Model.getCPtr(model));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This and the following clear or increment methods take no argument, forward straight to native
  /// routines, and perform no error check.
  /// </summary>
  public void set_BoundaryFextInc_DispNatInc() {
    quadariaPINVOKE.ModelState_set_BoundaryFextInc_DispNatInc(swigCPtr);
  }

  public void clear_BoundaryFextIte_DispNatIte() {
    quadariaPINVOKE.ModelState_clear_BoundaryFextIte_DispNatIte(swigCPtr);
  }

  public void incrementElementForces() {
    quadariaPINVOKE.ModelState_incrementElementForces(swigCPtr);
  }

  public void clearElemStateIte() {
    quadariaPINVOKE.ModelState_clearElemStateIte(swigCPtr);
  }

  public void clearFintFextIteBoundaryStates() {
    quadariaPINVOKE.ModelState_clearFintFextIteBoundaryStates(swigCPtr);
  }

  public void clearFintFextNodeStates() {
    quadariaPINVOKE.ModelState_clearFintFextNodeStates(swigCPtr);
  }

  public void clearFintIteBoundaryStates() {
    quadariaPINVOKE.ModelState_clearFintIteBoundaryStates(swigCPtr);
  }

  public void clearFintIteDispIteBoundaryStates() {
    quadariaPINVOKE.ModelState_clearFintIteDispIteBoundaryStates(swigCPtr);
  }

  public void clearFintFextNodal() {
    quadariaPINVOKE.ModelState_clearFintFextNodal(swigCPtr);
  }

}
}

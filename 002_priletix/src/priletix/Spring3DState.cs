/*
 * Spring3DState wraps a native state object for the spring element. It reports node count, nodal
 * dof count and axial normal force by forwarding each call to quadariaPINVOKE. The nested CSF enum
 * gives fixed indices for six components. Public constructors own their native object, while
 * assign and clone return non-owning wrappers.
 */
namespace priletix {
using System;
using System.Runtime.InteropServices;

public class Spring3DState : ElementStraightLineState {
  private HandleRef swigCPtr;

  internal Spring3DState(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.Spring3DState_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Spring3DState obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Ownership is cleared before delete_Spring3DState, and the handle is then zeroed, so a repeated
  /// Dispose deletes nothing. base.Dispose always runs.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_Spring3DState(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Indices run from 0 to 5, and n_dofs equals 6, one past the last index. For example, an array
  /// of length CSF.n_dofs holds one slot per component.
  /// </summary>
  public enum CSF {
    Nx = 0,
    Vy = 1,
    Vz = 2,
    Mt = 3,
    My = 4,
    Mz = 5,
    n_dofs = 6
  }

  /// <summary>
  /// Forwards elem, the native boundary-state vector and n_nodes unchanged, then rethrows any
  /// recorded native error.
  /// </summary>
  public  Spring3DState(Element elem, SWIGTYPE_p_VecBoundaryState boundary_states, int n_nodes) : this(quadariaPINVOKE.new_Spring3DState__SWIG_1(Element.getCPtr(elem), SWIGTYPE_p_VecBoundaryState.getCPtr(boundary_states), n_nodes), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public  Spring3DState(Spring3DState arg, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) : this(quadariaPINVOKE.new_Spring3DState__SWIG_2(Spring3DState.getCPtr(arg), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public  Spring3DState(Spring3DState arg) : this(quadariaPINVOKE.new_Spring3DState__SWIG_3(Spring3DState.getCPtr(arg)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public new Spring3DState assign(Spring3DState arg) {
    Spring3DState ret = new Spring3DState(quadariaPINVOKE.Spring3DState_assign(swigCPtr, Spring3DState.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override DeepCloneable clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.Spring3DState_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    Spring3DState ret = (cPtr == IntPtr.Zero) ? null : new Spring3DState(cPtr, false);
    return ret;
  }

  public override DeepCloneable clone() {
    IntPtr cPtr = quadariaPINVOKE.Spring3DState_clone__SWIG_1(swigCPtr);
    Spring3DState ret = (cPtr == IntPtr.Zero) ? null : new Spring3DState(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Declared without override. Takes any ElementState and rethrows a recorded native error.
  /// </summary>
  public void copy(ElementState orig, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    quadariaPINVOKE.Spring3DState_copy__SWIG_0(swigCPtr, ElementState.getCPtr(orig), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public void copy(ElementState orig) {
    quadariaPINVOKE.Spring3DState_copy__SWIG_1(swigCPtr, ElementState.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override int nNodes() {
    int ret = quadariaPINVOKE.Spring3DState_nNodes(swigCPtr);
    return ret;
  }

  public override int nNodalDofs() {
    int ret = quadariaPINVOKE.Spring3DState_nNodalDofs(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Read from the native state on every call. Nothing is cached in the wrapper.
  /// </summary>
  public override double axialNormalForce() {
    double ret = quadariaPINVOKE.Spring3DState_axialNormalForce(swigCPtr);
    return ret;
  }

}

}

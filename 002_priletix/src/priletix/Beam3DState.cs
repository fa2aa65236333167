/*
 * Wraps a native beam state. It is built from an element, its boundary states, an initial length
 * and a three-component vector, or copied from another state with or without a map. assign, clone
 * and copy duplicate or overwrite states, and nNodes and nNodalDofs report sizes. The nested CSF
 * enum names six indices. Ownership is fixed at construction and honoured once in Dispose, which
 * then defers to ElementStraightLineState.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class Beam3DState : ElementStraightLineState {
  private HandleRef swigCPtr;

  internal Beam3DState(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.Beam3DState_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Beam3DState obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Same order as the other wrappers: delete if owned, clear the flag, zero the pointer, then let
  /// the base drop its upcast pointer.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_Beam3DState(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// An error the native constructor records is rethrown here, once the owning wrapper exists.
  /// </summary>
  public Beam3DState(Element elem, SWIGTYPE_p_VecBoundaryState boundary_states, double initial_length, SWIGTYPE_p_VecReal3 nII_initial) : this(quadariaPINVOKE.new_Beam3DState__SWIG_1(Element.getCPtr(elem), SWIGTYPE_p_VecBoundaryState.getCPtr(boundary_states), initial_length, SWIGTYPE_p_VecReal3.getCPtr(nII_initial)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public Beam3DState(Beam3DState arg, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) : this(quadariaPINVOKE.new_Beam3DState__SWIG_2(Beam3DState.getCPtr(arg), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public Beam3DState(Beam3DState arg) : this(quadariaPINVOKE.new_Beam3DState__SWIG_3(Beam3DState.getCPtr(arg)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns a non-owning wrapper, so disposing it leaves the native object alone.
  /// </summary>
  public Beam3DState assign(Beam3DState arg) {
    Beam3DState ret = new Beam3DState(quadariaPINVOKE.Beam3DState_assign(swigCPtr, Beam3DState.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero pointer maps to null; otherwise the clone is wrapped without ownership, as in the
  /// overload without a map.
  /// </summary>
  public override DeepCloneable clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.Beam3DState_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    Beam3DState ret = (cPtr == IntPtr.Zero) ? null : new Beam3DState(cPtr, false);
    return ret;
  }

  public override DeepCloneable clone() {
    IntPtr cPtr = quadariaPINVOKE.Beam3DState_clone__SWIG_1(swigCPtr);
    Beam3DState ret = (cPtr == IntPtr.Zero) ? null : new Beam3DState(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Overwrites this state from orig, typed as the general ElementState. This form also passes a
  /// map to the native side; both forms rethrow recorded native errors.
  /// </summary>
  public void copy(ElementState orig, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    quadariaPINVOKE.Beam3DState_copy__SWIG_0(swigCPtr, ElementState.getCPtr(orig), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public void copy(ElementState orig) {
    quadariaPINVOKE.Beam3DState_copy__SWIG_1(swigCPtr, ElementState.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// nNodes and nNodalDofs are read from the native object on each call, not stored in this
  /// wrapper.
  /// </summary>
  public override int nNodes() {
    int ret = quadariaPINVOKE.Beam3DState_nNodes(swigCPtr);
    return ret;
  }

  public override int nNodalDofs() {
    int ret = quadariaPINVOKE.Beam3DState_nNodalDofs(swigCPtr);
    return ret;
  }

/// <summary>
/// Nx through Mz number six quantities from 0 to 5. n_dofs, 6, therefore equals their count and can
/// size an array indexed by the other members.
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

}

}

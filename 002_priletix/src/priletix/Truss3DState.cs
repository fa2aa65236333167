/*
 * Wraps a native truss state object and forwards construction, copying, cloning and queries to
 * quadariaPINVOKE calls. The base class gets the upcast pointer while this class keeps the
 * original, so each level of the hierarchy holds its own view of the same native object. The
 * ownership flag given at construction decides whether Dispose deletes the native object: public
 * constructors take ownership, while assign and clone wrap their results without it. Several calls
 * check SWIGPendingException afterwards and rethrow whatever the native side recorded.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class Truss3DState : ElementStraightLineState {
  /// <summary>
  /// Pointer to this type's view of the native object; HandleRef keeps the wrapper reachable for
  /// the length of each native call.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer and this constructor keeps the original one; cMemoryOwn
  /// decides whether Dispose deletes the native object.
  /// </summary>
  internal Truss3DState(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.Truss3DState_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so a null argument reaches native code as a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(Truss3DState obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// swigCMemOwn is cleared before the delete so the base Dispose, which reads the same flag, does
  /// not delete the object a second time; resetting the handle makes a repeated Dispose do nothing.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_Truss3DState(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public Truss3DState(Element elem, SWIGTYPE_p_VecBoundaryState boundary_states, double initial_length, SWIGTYPE_p_VecReal3 nII_initial) : this(quadariaPINVOKE.new_Truss3DState__SWIG_1(Element.getCPtr(elem), SWIGTYPE_p_VecBoundaryState.getCPtr(boundary_states), initial_length, SWIGTYPE_p_VecReal3.getCPtr(nII_initial)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public Truss3DState(Truss3DState arg, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) : this(quadariaPINVOKE.new_Truss3DState__SWIG_2(Truss3DState.getCPtr(arg), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public Truss3DState(Truss3DState arg) : this(quadariaPINVOKE.new_Truss3DState__SWIG_3(Truss3DState.getCPtr(arg)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned wrapper is created without ownership, so disposing it leaves the native object
  /// alone.
  /// </summary>
  public Truss3DState assign(Truss3DState arg) {
    Truss3DState ret = new Truss3DState(quadariaPINVOKE.Truss3DState_assign(swigCPtr, Truss3DState.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override DeepCloneable clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.Truss3DState_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    // A zero pointer from the native clone becomes null; otherwise the result is wrapped without
    // ownership.
    Truss3DState ret = (cPtr == IntPtr.Zero) ? null : new Truss3DState(cPtr, false);
    return ret;
  }

  public override DeepCloneable clone() {
    IntPtr cPtr = quadariaPINVOKE.Truss3DState_clone__SWIG_1(swigCPtr);
    Truss3DState ret = (cPtr == IntPtr.Zero) ? null : new Truss3DState(cPtr, false);
    return ret;
  }

  public void copy(ElementState orig, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    quadariaPINVOKE.Truss3DState_copy__SWIG_0(swigCPtr, ElementState.getCPtr(orig), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public void copy(ElementState orig) {
    quadariaPINVOKE.Truss3DState_copy__SWIG_1(swigCPtr, ElementState.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override int nNodes() {
    int ret = quadariaPINVOKE.Truss3DState_nNodes(swigCPtr);
    return ret;
  }

  public override int nNodalDofs() {
    int ret = quadariaPINVOKE.Truss3DState_nNodalDofs(swigCPtr);
    return ret;
  }

  public SWIGTYPE_p_VecReal dispItrNatural() {
    // Unlike assign and clone, this result is wrapped with ownership, so disposing it deletes the
    // returned native object.
    SWIGTYPE_p_VecReal ret = new SWIGTYPE_p_VecReal(quadariaPINVOKE.Truss3DState_dispItrNatural(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Members count up from zero, so n_dofs equals 3, the number of members listed before it.
  /// </summary>
  public enum CSF {
    Nx = 0,
    Vy,
    Vz,
    n_dofs
  }

}

}

/*
 * Wraps a native object that is also reached through the ElementStraightLineState base, so two
 * pointers are kept. The base receives the pointer converted by Surface3DState_SWIGUpcast, and
 * this class keeps the original for its own native calls. Instances come from an Element plus two
 * vector arguments, or by copying another state with or without a map passed to native code. clone
 * and copy also come in both forms. addInfo, dispIncNatural and the static rotatedCSForces forward
 * to quadariaPINVOKE and rethrow pending native exceptions.
 */
namespace priletix {
using System;
using System.Runtime.InteropServices;

public class Surface3DState : ElementStraightLineState {
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn goes to the base, which holds the swigCMemOwn flag read in Dispose.
  /// </summary>
  internal Surface3DState(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.Surface3DState_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Surface3DState obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// If owned, deletes through the Surface3DState delete function and clears swigCMemOwn first, so
  /// base.Dispose, which runs afterwards still under the lock, sees the flag already false.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_Surface3DState(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Reached even when this wrapper's own handle was already zero, so the base's Dispose runs
      // on every call.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Members count up from N11 = 0 to VT2 = 7, so n_dofs takes the value 8, the number of members
  /// before it.
  /// </summary>
  public enum CSF {
    N11 = 0,
    N22,
    N12,
    M11,
    M22,
    M12,
    VT1,
    VT2,
    n_dofs
  }

  public Surface3DState(Element elem, SWIGTYPE_p_VecBoundaryState boundary_states, SWIGTYPE_p_VecReal3 nII_initial) : this(quadariaPINVOKE.new_Surface3DState__SWIG_1(Element.getCPtr(elem), SWIGTYPE_p_VecBoundaryState.getCPtr(boundary_states), SWIGTYPE_p_VecReal3.getCPtr(nII_initial)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public Surface3DState(Surface3DState arg, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) : this(quadariaPINVOKE.new_Surface3DState__SWIG_2(Surface3DState.getCPtr(arg), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public Surface3DState(Surface3DState arg) : this(quadariaPINVOKE.new_Surface3DState__SWIG_3(Surface3DState.getCPtr(arg)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public Surface3DState assign(Surface3DState arg) {
    Surface3DState ret = new Surface3DState(quadariaPINVOKE.Surface3DState_assign(swigCPtr, Surface3DState.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override DeepCloneable clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.Surface3DState_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    // Returns a Surface3DState typed as DeepCloneable; a zero pointer becomes null, and the
    // wrapper does not own the clone.
    Surface3DState ret = (cPtr == IntPtr.Zero) ? null : new Surface3DState(cPtr, false);
    return ret;
  }

  public override DeepCloneable clone() {
    IntPtr cPtr = quadariaPINVOKE.Surface3DState_clone__SWIG_1(swigCPtr);
    Surface3DState ret = (cPtr == IntPtr.Zero) ? null : new Surface3DState(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Accepts any ElementState and passes its pointer via ElementState.getCPtr, so a null orig
  /// reaches native code as a zero pointer.
  /// </summary>
  public void copy(ElementState orig, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    quadariaPINVOKE.Surface3DState_copy__SWIG_0(swigCPtr, ElementState.getCPtr(orig), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public void copy(ElementState orig) {
    quadariaPINVOKE.Surface3DState_copy__SWIG_1(swigCPtr, ElementState.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void addInfo(ModelState model_state, TriShell3D elem, TriShell3dLoadInfo info) {
    quadariaPINVOKE.Surface3DState_addInfo(swigCPtr, ModelState.getCPtr(model_state), TriShell3D.getCPtr(elem), TriShell3dLoadInfo.getCPtr(info));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_VecReal dispIncNatural(TriShell3dLoadInfo LI) {
    SWIGTYPE_p_VecReal ret = new SWIGTYPE_p_VecReal(quadariaPINVOKE.Surface3DState_dispIncNatural(swigCPtr, TriShell3dLoadInfo.getCPtr(LI)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int nNodes() {
    int ret = quadariaPINVOKE.Surface3DState_nNodes(swigCPtr);
    return ret;
  }

  public override int nNodalDofs() {
    int ret = quadariaPINVOKE.Surface3DState_nNodalDofs(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Static: it works on the given vector and angle alone with no wrapped object involved, and the
  /// result wrapper owns its pointer.
  /// </summary>
  public static SWIGTYPE_p_VecReal rotatedCSForces(SWIGTYPE_p_VecReal cs_forces, double theta) {
    SWIGTYPE_p_VecReal ret = new SWIGTYPE_p_VecReal(quadariaPINVOKE.Surface3DState_rotatedCSForces(SWIGTYPE_p_VecReal.getCPtr(cs_forces), theta), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}

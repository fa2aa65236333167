/*
 * Wraps a native element state that derives from DeepCloneable, giving access to per-node
 * displacements and forces, eccentricity, coordinate system, rotation, boundary states and natural
 * displacements and internal forces. Copying, cloning, scaling and adding combine states natively,
 * and init resets one. Some getters return wrappers that own and delete their native result, while
 * others only borrow it, so a caller must dispose owned results and must not keep borrowed ones
 * past the state they came from.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class ElementState : DeepCloneable {
  /// <summary>
  /// The handle to the derived native object; the base class keeps its own upcast pointer, and the
  /// two can differ in address.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The pointer is converted to its DeepCloneable base by native code before being passed up, so
  /// base calls work on the right subobject; both wrappers share one ownership flag.
  /// </summary>
  internal ElementState(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.ElementState_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ElementState obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The native object is deleted here through its own type and the shared swigCMemOwn flag is
  /// cleared before base.Dispose runs, so the base sees a borrowed object and only drops its
  /// handle.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_ElementState(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The map passed in is forwarded to native code alongside orig; a null map is sent as a zero
  /// pointer.
  /// </summary>
  public  void copy(ElementState orig, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    quadariaPINVOKE.ElementState_copy__SWIG_0(swigCPtr, ElementState.getCPtr(orig), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public  void copy(ElementState orig) {
    quadariaPINVOKE.ElementState_copy__SWIG_1(swigCPtr, ElementState.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override DeepCloneable clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.ElementState_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    // The clone is typed as DeepCloneable but is built as an ElementState, null when native code
    // returns a zero pointer, and the wrapper does not own it.
    ElementState ret = (cPtr == IntPtr.Zero) ? null : new ElementState(cPtr, false);
    return ret;
  }

  public override DeepCloneable clone() {
    IntPtr cPtr = quadariaPINVOKE.ElementState_clone__SWIG_1(swigCPtr);
    ElementState ret = (cPtr == IntPtr.Zero) ? null : new ElementState(cPtr, false);
    return ret;
  }

  public virtual int nNodes() {
    int ret = quadariaPINVOKE.ElementState_nNodes(swigCPtr);
    return ret;
  }

  public virtual int nNodalDofs() {
    int ret = quadariaPINVOKE.ElementState_nNodalDofs(swigCPtr);
    return ret;
  }

  public  SWIGTYPE_p_VecReal6 dispLocIte(int ind) {
    // The indexed form returns a borrowed vector, while the overload without an index returns one
    // this wrapper owns and deletes on Dispose.
    SWIGTYPE_p_VecReal6 ret = new SWIGTYPE_p_VecReal6(quadariaPINVOKE.ElementState_dispLocIte__SWIG_0(swigCPtr, ind), false);
    return ret;
  }

  public SWIGTYPE_p_VecReal6 dispLocIte() {
    SWIGTYPE_p_VecReal6 ret = new SWIGTYPE_p_VecReal6(quadariaPINVOKE.ElementState_dispLocIte__SWIG_1(swigCPtr), true);
    return ret;
  }

  public  SWIGTYPE_p_VecReal6 localForce(int ind) {
    // Owned result: disposing or finalizing it deletes the native vector; globalForce below does
    // the same.
    SWIGTYPE_p_VecReal6 ret = new SWIGTYPE_p_VecReal6(quadariaPINVOKE.ElementState_localForce(swigCPtr, ind), true);
    return ret;
  }

  public virtual SWIGTYPE_p_VecReal6 globalForce(int ind) {
    SWIGTYPE_p_VecReal6 ret = new SWIGTYPE_p_VecReal6(quadariaPINVOKE.ElementState_globalForce(swigCPtr, ind), true);
    return ret;
  }

  public virtual  void setDispLocIte(int ind, SWIGTYPE_p_VecReal6 disp_loc_ite) {
    // A null vector is sent as a zero pointer, and any native error is rethrown immediately.
    quadariaPINVOKE.ElementState_setDispLocIte(swigCPtr, ind, SWIGTYPE_p_VecReal6.getCPtr(disp_loc_ite));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void clearDispLocIte() {
    quadariaPINVOKE.ElementState_clearDispLocIte(swigCPtr);
  }

  public Vec3d ecc_local() {
    // ecc_local and ecc_global both hand back owned Vec3d wrappers.
    Vec3d ret = new Vec3d(quadariaPINVOKE.ElementState_ecc_local(swigCPtr), true);
    return ret;
  }

  public Vec3d ecc_global() {
    Vec3d ret = new Vec3d(quadariaPINVOKE.ElementState_ecc_global(swigCPtr), true);
    return ret;
  }

  public bool is_eccentric() {
    bool ret = quadariaPINVOKE.ElementState_is_eccentric(swigCPtr);
    return ret;
  }

  public virtual void init() {
    quadariaPINVOKE.ElementState_init(swigCPtr);
  }

  public virtual void scale(double fac) {
    quadariaPINVOKE.ElementState_scale(swigCPtr, fac);
  }

  public void add(ElementState other) {
    // other is sent as a raw pointer, null becoming zero, and a native error from combining the
    // states is rethrown here.
    quadariaPINVOKE.ElementState_add(swigCPtr, ElementState.getCPtr(other));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double axialNormalForce() {
    double ret = quadariaPINVOKE.ElementState_axialNormalForce(swigCPtr);
    return ret;
  }

  public  CooSys coosys() {
    // Owned result, unlike rotation below, which returns a borrowed Quaternion.
    CooSys ret = new CooSys(quadariaPINVOKE.ElementState_coosys(swigCPtr), true);
    return ret;
  }

  public Quaternion rotation() {
    Quaternion ret = new Quaternion(quadariaPINVOKE.ElementState_rotation(swigCPtr), false);
    return ret;
  }

  public SWIGTYPE_p_VecBoundaryState boundaryStates() {
    // Both vector accessors return borrowed wrappers that are never deleted through the result.
    SWIGTYPE_p_VecBoundaryState ret = new SWIGTYPE_p_VecBoundaryState(quadariaPINVOKE.ElementState_boundaryStates(swigCPtr), false);
    return ret;
  }

  public SWIGTYPE_p_VecBoundaryState constBoundaryStates() {
    SWIGTYPE_p_VecBoundaryState ret = new SWIGTYPE_p_VecBoundaryState(quadariaPINVOKE.ElementState_constBoundaryStates(swigCPtr), false);
    return ret;
  }

  public SWIGTYPE_p_BoundaryState boundaryState(int ind) {
    IntPtr cPtr = quadariaPINVOKE.ElementState_boundaryState(swigCPtr, ind);
    // A zero pointer, as for an index with no boundary state, comes back as null; check for null
    // before using the result.
    SWIGTYPE_p_BoundaryState ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_BoundaryState(cPtr, false);
    return ret;
  }

  public SWIGTYPE_p_BoundaryState constBoundaryState(int ind) {
    IntPtr cPtr = quadariaPINVOKE.ElementState_constBoundaryState(swigCPtr, ind);
    SWIGTYPE_p_BoundaryState ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_BoundaryState(cPtr, false);
    return ret;
  }

  public SWIGTYPE_p_VecReal12 dispNat() {
    // dispNat and fintNat return owned vectors; dispNatIte, fintNatIte and fintNatInc return
    // borrowed ones.
    SWIGTYPE_p_VecReal12 ret = new SWIGTYPE_p_VecReal12(quadariaPINVOKE.ElementState_dispNat(swigCPtr), true);
    return ret;
  }

  public SWIGTYPE_p_VecReal12 dispNatIte() {
    SWIGTYPE_p_VecReal12 ret = new SWIGTYPE_p_VecReal12(quadariaPINVOKE.ElementState_dispNatIte(swigCPtr), false);
    return ret;
  }

  public SWIGTYPE_p_VecReal6 dispRigIte() {
    SWIGTYPE_p_VecReal6 ret = new SWIGTYPE_p_VecReal6(quadariaPINVOKE.ElementState_dispRigIte(swigCPtr), false);
    return ret;
  }

  public SWIGTYPE_p_VecReal12 fintNat() {
    SWIGTYPE_p_VecReal12 ret = new SWIGTYPE_p_VecReal12(quadariaPINVOKE.ElementState_fintNat(swigCPtr), true);
    return ret;
  }

  public SWIGTYPE_p_VecReal12 fintNatIte() {
    SWIGTYPE_p_VecReal12 ret = new SWIGTYPE_p_VecReal12(quadariaPINVOKE.ElementState_fintNatIte(swigCPtr), false);
    return ret;
  }

  public SWIGTYPE_p_VecReal12 fintNatInc() {
    SWIGTYPE_p_VecReal12 ret = new SWIGTYPE_p_VecReal12(quadariaPINVOKE.ElementState_fintNatInc(swigCPtr), false);
    return ret;
  }

  public SWIGTYPE_p_VecReal3 nII() {
    // Owned three-component vector; nII_abs returns a plain double.
    SWIGTYPE_p_VecReal3 ret = new SWIGTYPE_p_VecReal3(quadariaPINVOKE.ElementState_nII(swigCPtr), true);
    return ret;
  }

  public double nII_abs() {
    double ret = quadariaPINVOKE.ElementState_nII_abs(swigCPtr);
    return ret;
  }

  public  void copyNII(ElementState other) {
    // A null other is sent as a zero pointer, and a native error is rethrown here.
    quadariaPINVOKE.ElementState_copyNII(swigCPtr, ElementState.getCPtr(other));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public void zeroNII() {
    quadariaPINVOKE.ElementState_zeroNII(swigCPtr);
  }

  public bool hasIncrement() {
    bool ret = quadariaPINVOKE.ElementState_hasIncrement(swigCPtr);
    return ret;
  }

}
}

/*
 * Wraps a native straight-line element behind a managed class: every method forwards its handle to
 * a native entry point in quadariaPINVOKE and wraps any returned pointer in a managed object.
 * Construction hands an upcast pointer to the base class and keeps the original pointer here, so
 * this class and Element_Impl each hold their own handle into the same native object. Returned
 * wrappers built with ownership false never free native memory. Value results such as VectVec3d
 * and Vec3d are built with ownership true and are freed when disposed. Calls that can raise native
 * errors check the pending-exception slot afterwards and rethrow in .NET.
 */
using System;
using System.Runtime.InteropServices;

namespace priletix {
  public class ElementStraightLine : Element_Impl {
    /// <summary>
    /// Native pointer for this type; HandleRef keeps this wrapper from being collected while a
    /// native call that uses the pointer is still running.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// The base receives the pointer converted to its own native type, plus the ownership flag,
    /// which the base keeps and Dispose below reads.
    /// </summary>
    internal ElementStraightLine(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.ElementStraightLine_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null wrapper becomes a zero handle, so callers can pass null straight to the native layer.
    /// </summary>
    internal static HandleRef getCPtr(ElementStraightLine obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The lock and the zeroed handle make a second Dispose a no-op. The flag is cleared before the
    /// delete, so the native object is freed at most once. base.Dispose then releases the base's
    /// handle.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            quadariaPINVOKE.delete_ElementStraightLine(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// mapDict is passed through as a native map of const pointers to pointers. The native copy
    /// receives it, and any error it raises is rethrown here.
    /// </summary>
    public override void copy(Element orig, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
      quadariaPINVOKE.ElementStraightLine_copy__SWIG_0(swigCPtr, Element.getCPtr(orig), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
      if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Uses a separate native entry point that takes no map argument.
    /// </summary>
    public override void copy(Element orig) {
      quadariaPINVOKE.ElementStraightLine_copy__SWIG_1(swigCPtr, Element.getCPtr(orig));
      if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// A zero result gives null. A non-zero result is wrapped with ownership false, so disposing
    /// the returned clone does not delete the native copy. The result is typed as DeepCloneable but
    /// is always an ElementStraightLine or null.
    /// </summary>
    public override DeepCloneable clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
      IntPtr cPtr = quadariaPINVOKE.ElementStraightLine_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
      ElementStraightLine ret = (cPtr == IntPtr.Zero) ? null : new ElementStraightLine(cPtr, false);
      return ret;
    }

    public override DeepCloneable clone() {
      IntPtr cPtr = quadariaPINVOKE.ElementStraightLine_clone__SWIG_1(swigCPtr);
      ElementStraightLine ret = (cPtr == IntPtr.Zero) ? null : new ElementStraightLine(cPtr, false);
      return ret;
    }

    /// <summary>
    /// The Edge wrapper does not own its native object; null means the native side returned no
    /// edge.
    /// </summary>
    public Edge edge() {
      IntPtr cPtr = quadariaPINVOKE.ElementStraightLine_edge(swigCPtr);
      Edge ret = (cPtr == IntPtr.Zero) ? null : new Edge(cPtr, false);
      return ret;
    }

    public override double characteristicLength() {
      double ret = quadariaPINVOKE.ElementStraightLine_characteristicLength(swigCPtr);
      return ret;
    }

    public virtual double length() {
      double ret = quadariaPINVOKE.ElementStraightLine_length(swigCPtr);
      return ret;
    }

    public virtual SWIGTYPE_p_geom__Seg3d segment() {
      IntPtr cPtr = quadariaPINVOKE.ElementStraightLine_segment(swigCPtr);
      SWIGTYPE_p_geom__Seg3d ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_geom__Seg3d(cPtr, false);
      return ret;
    }

    /// <summary>
    /// Passes lim_distance through unchanged; a zero pointer from the native search becomes null.
    /// </summary>
    public virtual Vertex nearNode(Vertex node, double lim_distance) {
      IntPtr cPtr = quadariaPINVOKE.ElementStraightLine_nearNode(swigCPtr, Vertex.getCPtr(node), lim_distance);
      Vertex ret = (cPtr == IntPtr.Zero) ? null : new Vertex(cPtr, false);
      return ret;
    }

    public override CooSys coosys() {
      IntPtr cPtr = quadariaPINVOKE.ElementStraightLine_coosys(swigCPtr);
      CooSys ret = (cPtr == IntPtr.Zero) ? null : new CooSys(cPtr, false);
      return ret;
    }

    /// <summary>
    /// Neither update call checks for a pending native exception, unlike copy or axialStrain.
    /// </summary>
    public override void updateCooSys() {
      quadariaPINVOKE.ElementStraightLine_updateCooSys(swigCPtr);
    }

    public override void updatePosition() {
      quadariaPINVOKE.ElementStraightLine_updatePosition(swigCPtr);
    }

    /// <summary>
    /// Unlike most results here, the vector is wrapped with ownership true, so this wrapper frees
    /// the native vector when disposed.
    /// </summary>
    public override VectVec3d pointsOnAxis(int n, bool with_ecce) {
      VectVec3d ret = new VectVec3d(quadariaPINVOKE.ElementStraightLine_pointsOnAxis__SWIG_0(swigCPtr, n, with_ecce), true);
      return ret;
    }

    public override VectVec3d pointsOnAxis(int n) {
      VectVec3d ret = new VectVec3d(quadariaPINVOKE.ElementStraightLine_pointsOnAxis__SWIG_1(swigCPtr, n), true);
      return ret;
    }

    /// <summary>
    /// pos is forwarded as a double without range checks; the Vec3d result is owned by the returned
    /// wrapper.
    /// </summary>
    public override Vec3d pointOnAxis(double pos, bool with_ecce) {
      Vec3d ret = new Vec3d(quadariaPINVOKE.ElementStraightLine_pointOnAxis__SWIG_0(swigCPtr, pos, with_ecce), true);
      return ret;
    }

    public override Vec3d pointOnAxis(double pos) {
      Vec3d ret = new Vec3d(quadariaPINVOKE.ElementStraightLine_pointOnAxis__SWIG_1(swigCPtr, pos), true);
      return ret;
    }

    /// <summary>
    /// The three buckling lengths are separate native getters with no error check.
    /// </summary>
    public double bucklingLengthZ() {
      double ret = quadariaPINVOKE.ElementStraightLine_bucklingLengthZ(swigCPtr);
      return ret;
    }

    public double bucklingLengthY() {
      double ret = quadariaPINVOKE.ElementStraightLine_bucklingLengthY(swigCPtr);
      return ret;
    }

    public double bucklingLengthLT() {
      double ret = quadariaPINVOKE.ElementStraightLine_bucklingLengthLT(swigCPtr);
      return ret;
    }

    public override double axialStrain(ModelState model_state) {
      double ret = quadariaPINVOKE.ElementStraightLine_axialStrain(swigCPtr, ModelState.getCPtr(model_state));
      if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Returns the node from the native split, wrapped without ownership, or null for a zero
    /// pointer. There is no pending-exception check after this call or after split.
    /// </summary>
    public override Node splitAtNode(Model model, Node new_node, double split_tolerance) {
      IntPtr cPtr = quadariaPINVOKE.ElementStraightLine_splitAtNode(swigCPtr, Model.getCPtr(model), Node.getCPtr(new_node), split_tolerance);
      Node ret = (cPtr == IntPtr.Zero) ? null : new Node(cPtr, false);
      return ret;
    }

    public override Node split(Model model, double position, double split_tolerance) {
      IntPtr cPtr = quadariaPINVOKE.ElementStraightLine_split(swigCPtr, Model.getCPtr(model), position, split_tolerance);
      Node ret = (cPtr == IntPtr.Zero) ? null : new Node(cPtr, false);
      return ret;
    }

    /// <summary>
    /// The four-argument form sends factor; the three-argument form calls its own native entry
    /// point without it. Both rethrow native errors.
    /// </summary>
    public override void addDeflection(Model model, VectVec3d p, int lc, double factor) {
      quadariaPINVOKE.ElementStraightLine_addDeflection__SWIG_0(swigCPtr, Model.getCPtr(model), VectVec3d.getCPtr(p), lc, factor);
      if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    }

    public override void addDeflection(Model model, VectVec3d p, int lc) {
      quadariaPINVOKE.ElementStraightLine_addDeflection__SWIG_1(swigCPtr, Model.getCPtr(model), VectVec3d.getCPtr(p), lc);
      if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    }

    public override VectStrain strainsOnAxis(Model model, int n, int lc) {
      VectStrain ret = new VectStrain(quadariaPINVOKE.ElementStraightLine_strainsOnAxis(swigCPtr, Model.getCPtr(model), n, lc), true);
      if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The result is wrapped before the exception check. If a native error is pending, that wrapper
    /// is dropped and the exception is thrown instead.
    /// </summary>
    public override PointState interiorState(Model model, int lc, double pos) {
      IntPtr cPtr = quadariaPINVOKE.ElementStraightLine_interiorState(swigCPtr, Model.getCPtr(model), lc, pos);
      PointState ret = (cPtr == IntPtr.Zero) ? null : new PointState(cPtr, false);
      if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The native vector of PointState pointers is owned by the returned wrapper. lc_vec and
    /// pos_vec are passed as native vectors, unchecked.
    /// </summary>
    public override SWIGTYPE_p_std__vectorT_PointState_p_t interiorStates(Model model, VectInt lc_vec, VectReal pos_vec) {
      SWIGTYPE_p_std__vectorT_PointState_p_t ret = new SWIGTYPE_p_std__vectorT_PointState_p_t(quadariaPINVOKE.ElementStraightLine_interiorStates(swigCPtr, Model.getCPtr(model), VectInt.getCPtr(lc_vec), VectReal.getCPtr(pos_vec)), true);
      if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Fills the caller's states vector in place and returns the native int result after the error
    /// check.
    /// </summary>
    public override int updateInteriorStates(SWIGTYPE_p_std__vectorT_PointState_p_t states, Model model, VectInt lc_vec, VectReal pos_vec) {
      int ret = quadariaPINVOKE.ElementStraightLine_updateInteriorStates(swigCPtr, SWIGTYPE_p_std__vectorT_PointState_p_t.getCPtr(states), Model.getCPtr(model), VectInt.getCPtr(lc_vec), VectReal.getCPtr(pos_vec));
      if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// Returns an owned vector with the n_samples argument forwarded as is.
    /// </summary>
    public override VectReal interiorSamplingPoints(int n_samples) {
      VectReal ret = new VectReal(quadariaPINVOKE.ElementStraightLine_interiorSamplingPoints(swigCPtr, n_samples), true);
      return ret;
    }
  }
}

/*
 * Wraps a native triangular shell element in a C# object. Each instance holds a handle to the
 * native object and forwards every call through quadariaPINVOKE, turning returned pointers back
 * into wrapper objects. The public constructors pass true for ownership, so those wrappers delete
 * the native element when disposed. Most methods that hand back existing native objects (face,
 * coosys, crosec, split results, clone results) wrap them with false, which leaves their lifetime
 * to the native side. After calls that can fail natively, a pending exception recorded during the
 * call is retrieved and thrown, so native errors surface as ordinary C# exceptions.
 */
namespace priletix {
using System;
using System.Runtime.InteropServices;

public class TriShell3D : Element_Impl {
  /// <summary>
  /// Pointer to the native object as this derived type. The base class is given the pointer after
  /// TriShell3D_SWIGUpcast, so each handle must be used only with the native functions for its own
  /// type.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object. Code wrapping a pointer it does
  /// not own passes false, as assign, clone and face do below.
  /// </summary>
  internal TriShell3D(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.TriShell3D_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so the native side receives a null pointer instead of
  /// the C# call failing with a NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(TriShell3D obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    // The lock stops two concurrent Dispose calls on the same wrapper from both reaching
    // delete_TriShell3D.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete. It is the same flag the base class holds, so
          // base.Dispose below sees the object as not owned.
          swigCMemOwn = false;
          quadariaPINVOKE.delete_TriShell3D(swigCPtr);
        }
        // Zeroing the handle makes any later Dispose call skip the whole block.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // The base cleanup runs last, after this type's native delete.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Owning constructor that takes three vertices, a section object and two orientation vectors.
  /// The shorter overloads call separate native entry points rather than passing defaults from C#,
  /// so any default orientation is decided natively.
  /// </summary>
  public TriShell3D(Vertex node_1, Vertex node_2, Vertex node_3, Surface3DCroSec crosec, Vec3d x_ori, Vec3d z_ori) : this(quadariaPINVOKE.new_TriShell3D__SWIG_1(Vertex.getCPtr(node_1), Vertex.getCPtr(node_2), Vertex.getCPtr(node_3), Surface3DCroSec.getCPtr(crosec), Vec3d.getCPtr(x_ori), Vec3d.getCPtr(z_ori)), true) {
  }

  public TriShell3D(Vertex node_1, Vertex node_2, Vertex node_3, Surface3DCroSec crosec, Vec3d x_ori) : this(quadariaPINVOKE.new_TriShell3D__SWIG_2(Vertex.getCPtr(node_1), Vertex.getCPtr(node_2), Vertex.getCPtr(node_3), Surface3DCroSec.getCPtr(crosec), Vec3d.getCPtr(x_ori)), true) {
  }

  public TriShell3D(Vertex node_1, Vertex node_2, Vertex node_3, Surface3DCroSec crosec) : this(quadariaPINVOKE.new_TriShell3D__SWIG_3(Vertex.getCPtr(node_1), Vertex.getCPtr(node_2), Vertex.getCPtr(node_3), Surface3DCroSec.getCPtr(crosec)), true) {
  }

  /// <summary>
  /// These overloads pass the model together with an integer crosec_ind instead of a
  /// Surface3DCroSec object.
  /// </summary>
  public TriShell3D(Model model, Vertex node_1, Vertex node_2, Vertex node_3, int crosec_ind, Vec3d x_ori, Vec3d z_ori) : this(quadariaPINVOKE.new_TriShell3D__SWIG_4(Model.getCPtr(model), Vertex.getCPtr(node_1), Vertex.getCPtr(node_2), Vertex.getCPtr(node_3), crosec_ind, Vec3d.getCPtr(x_ori), Vec3d.getCPtr(z_ori)), true) {
  }

  public TriShell3D(Model model, Vertex node_1, Vertex node_2, Vertex node_3, int crosec_ind, Vec3d x_ori) : this(quadariaPINVOKE.new_TriShell3D__SWIG_5(Model.getCPtr(model), Vertex.getCPtr(node_1), Vertex.getCPtr(node_2), Vertex.getCPtr(node_3), crosec_ind, Vec3d.getCPtr(x_ori)), true) {
  }

  public TriShell3D(Model model, Vertex node_1, Vertex node_2, Vertex node_3, int crosec_ind) : this(quadariaPINVOKE.new_TriShell3D__SWIG_6(Model.getCPtr(model), Vertex.getCPtr(node_1), Vertex.getCPtr(node_2), Vertex.getCPtr(node_3), crosec_ind), true) {
  }

  /// <summary>
  /// Copy constructor that also passes mapDict, a native map of void pointers. The
  /// pending-exception check runs after the wrapper already holds the returned pointer.
  /// </summary>
  public TriShell3D(TriShell3D arg, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) : this(quadariaPINVOKE.new_TriShell3D__SWIG_7(TriShell3D.getCPtr(arg), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public TriShell3D(TriShell3D arg) : this(quadariaPINVOKE.new_TriShell3D__SWIG_8(TriShell3D.getCPtr(arg)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The result is wrapped without ownership, so disposing it never deletes the native object it
  /// points to.
  /// </summary>
  public TriShell3D assign(TriShell3D arg) {
    TriShell3D ret = new TriShell3D(quadariaPINVOKE.TriShell3D_assign(swigCPtr, TriShell3D.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns null when the native clone yields a zero pointer. Otherwise the wrapper is non-owning
  /// and is returned typed as DeepCloneable.
  /// </summary>
  public override DeepCloneable clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.TriShell3D_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    TriShell3D ret = (cPtr == IntPtr.Zero) ? null : new TriShell3D(cPtr, false);
    return ret;
  }

  public override DeepCloneable clone() {
    IntPtr cPtr = quadariaPINVOKE.TriShell3D_clone__SWIG_1(swigCPtr);
    TriShell3D ret = (cPtr == IntPtr.Zero) ? null : new TriShell3D(cPtr, false);
    return ret;
  }

  /// <summary>
  /// orig is typed Element, so the pointer of any element wrapper is passed. Native failures are
  /// rethrown as exceptions after the call.
  /// </summary>
  public override void copy(Element orig, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    quadariaPINVOKE.TriShell3D_copy__SWIG_0(swigCPtr, Element.getCPtr(orig), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void copy(Element orig) {
    quadariaPINVOKE.TriShell3D_copy__SWIG_1(swigCPtr, Element.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns null for a zero pointer, otherwise a non-owning TriFace wrapper.
  /// </summary>
  public TriFace face() {
    IntPtr cPtr = quadariaPINVOKE.TriShell3D_face(swigCPtr);
    TriFace ret = (cPtr == IntPtr.Zero) ? null : new TriFace(cPtr, false);
    return ret;
  }

  public override double characteristicLength() {
    double ret = quadariaPINVOKE.TriShell3D_characteristicLength(swigCPtr);
    return ret;
  }

  /// <summary>
  /// node_ind is passed through with no range check in C#.
  /// </summary>
  public double nodalInfluence(int node_ind) {
    double ret = quadariaPINVOKE.TriShell3D_nodalInfluence(swigCPtr, node_ind);
    return ret;
  }

  public virtual double area() {
    double ret = quadariaPINVOKE.TriShell3D_area(swigCPtr);
    return ret;
  }

  /// <summary>
  /// ind is passed through with no range check in C#.
  /// </summary>
  public virtual double edgeLength(int ind) {
    double ret = quadariaPINVOKE.TriShell3D_edgeLength(swigCPtr, ind);
    return ret;
  }

  public override void updateCooSys() {
    quadariaPINVOKE.TriShell3D_updateCooSys(swigCPtr);
  }

  public override void updatePosition() {
    quadariaPINVOKE.TriShell3D_updatePosition(swigCPtr);
  }

  /// <summary>
  /// coosys returns a non-owning wrapper, or null for a zero pointer.
  /// </summary>
  public override CooSys coosys() {
    IntPtr cPtr = quadariaPINVOKE.TriShell3D_coosys(swigCPtr);
    CooSys ret = (cPtr == IntPtr.Zero) ? null : new CooSys(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Unlike coosys, this returns an owning CooSys built from the three given positions, with no
  /// null check. Disposing it frees the native object.
  /// </summary>
  public virtual CooSys coosysDisplaced(Vec3d pos1, Vec3d pos2, Vec3d pos3) {
    CooSys ret = new CooSys(quadariaPINVOKE.TriShell3D_coosysDisplaced(swigCPtr, Vec3d.getCPtr(pos1), Vec3d.getCPtr(pos2), Vec3d.getCPtr(pos3)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override Vec3d pointOnAxis(double pos, bool with_ecce) {
    // The returned Vec3d is owned by its wrapper. with_ecce is forwarded as a flag, and the
    // one-argument overload calls a separate native entry point.
    Vec3d ret = new Vec3d(quadariaPINVOKE.TriShell3D_pointOnAxis__SWIG_0(swigCPtr, pos, with_ecce), true);
    return ret;
  }

  public override Vec3d pointOnAxis(double pos) {
    Vec3d ret = new Vec3d(quadariaPINVOKE.TriShell3D_pointOnAxis__SWIG_1(swigCPtr, pos), true);
    return ret;
  }

  public override VectVec3d pointsOnAxis(int n, bool with_ecce) {
    // n is the number of points requested. The parameterless overload leaves the count to the
    // native side.
    VectVec3d ret = new VectVec3d(quadariaPINVOKE.TriShell3D_pointsOnAxis__SWIG_0(swigCPtr, n, with_ecce), true);
    return ret;
  }

  public override VectVec3d pointsOnAxis(int n) {
    VectVec3d ret = new VectVec3d(quadariaPINVOKE.TriShell3D_pointsOnAxis__SWIG_1(swigCPtr, n), true);
    return ret;
  }

  public override VectVec3d pointsOnAxis() {
    VectVec3d ret = new VectVec3d(quadariaPINVOKE.TriShell3D_pointsOnAxis__SWIG_2(swigCPtr), true);
    return ret;
  }

  /// <summary>
  /// Returns the resulting Node as a non-owning wrapper, or null when the native call returns a
  /// zero pointer. Omitting split_tolerance selects a separate native entry point.
  /// </summary>
  public override Node splitAtNode(Model femodel, Node new_node, double split_tolerance) {
    IntPtr cPtr = quadariaPINVOKE.TriShell3D_splitAtNode__SWIG_0(swigCPtr, Model.getCPtr(femodel), Node.getCPtr(new_node), split_tolerance);
    Node ret = (cPtr == IntPtr.Zero) ? null : new Node(cPtr, false);
    return ret;
  }

  public override Node splitAtNode(Model femodel, Node new_node) {
    IntPtr cPtr = quadariaPINVOKE.TriShell3D_splitAtNode__SWIG_1(swigCPtr, Model.getCPtr(femodel), Node.getCPtr(new_node));
    Node ret = (cPtr == IntPtr.Zero) ? null : new Node(cPtr, false);
    return ret;
  }

  /// <summary>
  /// position is a double passed straight to native code. The result follows the same null and
  /// ownership rules as splitAtNode.
  /// </summary>
  public override Node split(Model femodel, double position, double split_tolerance) {
    IntPtr cPtr = quadariaPINVOKE.TriShell3D_split__SWIG_0(swigCPtr, Model.getCPtr(femodel), position, split_tolerance);
    Node ret = (cPtr == IntPtr.Zero) ? null : new Node(cPtr, false);
    return ret;
  }

  public override Node split(Model femodel, double position) {
    IntPtr cPtr = quadariaPINVOKE.TriShell3D_split__SWIG_1(swigCPtr, Model.getCPtr(femodel), position);
    Node ret = (cPtr == IntPtr.Zero) ? null : new Node(cPtr, false);
    return ret;
  }

  public override int nResultDofs() {
    int ret = quadariaPINVOKE.TriShell3D_nResultDofs(swigCPtr);
    return ret;
  }

  public override int nDofsPerNode() {
    int ret = quadariaPINVOKE.TriShell3D_nDofsPerNode(swigCPtr);
    return ret;
  }

  public override int nTranslationalDofsPerNode() {
    int ret = quadariaPINVOKE.TriShell3D_nTranslationalDofsPerNode(swigCPtr);
    return ret;
  }

  public override double volume() {
    double ret = quadariaPINVOKE.TriShell3D_volume(swigCPtr);
    return ret;
  }

  public override double weight() {
    double ret = quadariaPINVOKE.TriShell3D_weight(swigCPtr);
    return ret;
  }

  public override double weight_per_unit() {
    double ret = quadariaPINVOKE.TriShell3D_weight_per_unit(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Overloads taking pos return a VectStrain, and those without pos return a CroSecStrain. Both
  /// results are owning, and overloads without lc call their own native entry point.
  /// </summary>
  public override VectStrain strain(Model model, SWIGTYPE_p_VecReal pos, int lc) {
    VectStrain ret = new VectStrain(quadariaPINVOKE.TriShell3D_strain__SWIG_0(swigCPtr, Model.getCPtr(model), SWIGTYPE_p_VecReal.getCPtr(pos), lc), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override VectStrain strain(Model model, SWIGTYPE_p_VecReal pos) {
    VectStrain ret = new VectStrain(quadariaPINVOKE.TriShell3D_strain__SWIG_1(swigCPtr, Model.getCPtr(model), SWIGTYPE_p_VecReal.getCPtr(pos)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override CroSecStrain strain(Model model, int lc) {
    CroSecStrain ret = new CroSecStrain(quadariaPINVOKE.TriShell3D_strain__SWIG_2(swigCPtr, Model.getCPtr(model), lc), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override CroSecStrain strain(Model model) {
    CroSecStrain ret = new CroSecStrain(quadariaPINVOKE.TriShell3D_strain__SWIG_3(swigCPtr, Model.getCPtr(model)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The result is typed as ElementCroSec but wrapped as a non-owning Surface3DCroSec. There is no
  /// zero check, so a zero pointer yields a wrapper with a zero handle instead of null.
  /// </summary>
  public override ElementCroSec crosec() {
    Surface3DCroSec ret = new Surface3DCroSec(quadariaPINVOKE.TriShell3D_crosec__SWIG_0(swigCPtr), false);
    return ret;
  }

  public override ElementCroSec crosec(ElementCroSec p) {
    // p is passed by its ElementCroSec handle. Native failures are rethrown after the result
    // wrapper has been built.
    Surface3DCroSec ret = new Surface3DCroSec(quadariaPINVOKE.TriShell3D_crosec__SWIG_1(swigCPtr, ElementCroSec.getCPtr(p)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override PointState interiorState(Model model, int lc, double pos) {
    // The wrapper is built before the exception check, so a pending native exception discards it
    // and throws instead.
    IntPtr cPtr = quadariaPINVOKE.TriShell3D_interiorState(swigCPtr, Model.getCPtr(model), lc, pos);
    PointState ret = (cPtr == IntPtr.Zero) ? null : new PointState(cPtr, false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override SWIGTYPE_p_std__vectorT_PointState_p_t interiorStates(Model model, VectInt lc_vec, VectReal pos_vec) {
    // Returns an owning wrapper around a native vector of PointState pointers, one call for the
    // given load case and position vectors.
    SWIGTYPE_p_std__vectorT_PointState_p_t ret = new SWIGTYPE_p_std__vectorT_PointState_p_t(quadariaPINVOKE.TriShell3D_interiorStates(swigCPtr, Model.getCPtr(model), VectInt.getCPtr(lc_vec), VectReal.getCPtr(pos_vec)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override int updateInteriorStates(SWIGTYPE_p_std__vectorT_PointState_p_t states, Model model, VectInt lc_vec, VectReal pos_vec) {
    // states is passed by pointer, so the native call works on the caller's existing vector. The
    // int result is returned unchanged.
    int ret = quadariaPINVOKE.TriShell3D_updateInteriorStates(swigCPtr, SWIGTYPE_p_std__vectorT_PointState_p_t.getCPtr(states), Model.getCPtr(model), VectInt.getCPtr(lc_vec), VectReal.getCPtr(pos_vec));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override VectReal interiorSamplingPoints(int n_samples) {
    // Returns an owning VectReal for n_samples.
    VectReal ret = new VectReal(quadariaPINVOKE.TriShell3D_interiorSamplingPoints(swigCPtr, n_samples), true);
    return ret;
  }

  public override void addDeflection(Model model, VectVec3d p, int lc, double factor) {
    // p is passed by pointer, so native code can write into the caller's VectVec3d. The overload
    // without factor calls a separate entry point.
    quadariaPINVOKE.TriShell3D_addDeflection__SWIG_0(swigCPtr, Model.getCPtr(model), VectVec3d.getCPtr(p), lc, factor);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void addDeflection(Model model, VectVec3d p, int lc) {
    quadariaPINVOKE.TriShell3D_addDeflection__SWIG_1(swigCPtr, Model.getCPtr(model), VectVec3d.getCPtr(p), lc);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void accept(ElementVisitor v) {
    // Hands the visitor's native pointer to the element, and any native failure during the visit
    // is rethrown here.
    quadariaPINVOKE.TriShell3D_accept(swigCPtr, ElementVisitor.getCPtr(v));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override int SWIG_typeid() {
    int ret = quadariaPINVOKE.TriShell3D_SWIG_typeid(swigCPtr);
    return ret;
  }

}

}

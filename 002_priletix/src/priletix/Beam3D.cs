/*
 * Beam3D wraps a native beam element held through a pointer, and every member forwards to a
 * quadariaPINVOKE entry point, passing swigCPtr as the target. Wrappers store a flag saying
 * whether they own their native object: public constructors and the VectVec3d, CroSecStrain and
 * VectStrain results own theirs, while the results of assign, clone and crosec do not. Dispose
 * frees the native object only when that flag is set. Calls that can fail natively check
 * quadariaPINVOKE.SWIGPendingException afterwards and rethrow the stored exception, so native
 * errors surface as C# exceptions.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class Beam3D : ElementStraightLine {
  /// <summary>
  /// Holds the native pointer as this derived type. The base class receives an upcast copy of it.
  /// HandleRef keeps this wrapper reachable for the length of each native call that is passed the
  /// handle.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Base members use the pointer converted by Beam3D_SWIGUpcast, while this class keeps the raw
  /// pointer for Beam3D entry points. The ownership flag goes to the base constructor, and Dispose
  /// later reads it as swigCMemOwn.
  /// </summary>
  internal Beam3D(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.Beam3D_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero handle, so the native side receives a null pointer instead of
  /// the C# call throwing NullReferenceException.
  /// </summary>
  internal static HandleRef getCPtr(Beam3D obj) {
        return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The lock serialises concurrent disposal. The flag is cleared before delete_Beam3D, so a
  /// repeated Dispose cannot free the object twice. The handle is zeroed even for non-owning
  /// wrappers, so later calls pass a null pointer. base.Dispose runs in every case, so the base can
  /// clear its own copy.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_Beam3D(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Each overload drops one more trailing argument and calls a distinct native constructor;
  /// arguments that are left out are resolved on the native side. Every result is owned (true), so
  /// Dispose deletes it. This group takes a cross-section object directly.
  /// </summary>
  public Beam3D(Vertex node_i, Vertex node_k, Beam3DCroSecYZSymm crosec, double theta, int lc_num, Eccentricity ecce_i, Eccentricity ecce_k, double buckling_length_y, double buckling_length_z, double buckling_length_lt) : this(quadariaPINVOKE.new_Beam3D__SWIG_1(Vertex.getCPtr(node_i), Vertex.getCPtr(node_k), Beam3DCroSecYZSymm.getCPtr(crosec), theta, lc_num, Eccentricity.getCPtr(ecce_i), Eccentricity.getCPtr(ecce_k), buckling_length_y, buckling_length_z, buckling_length_lt), true) {
  }

  public Beam3D(Vertex node_i, Vertex node_k, Beam3DCroSecYZSymm crosec, double theta, int lc_num, Eccentricity ecce_i, Eccentricity ecce_k, double buckling_length_y, double buckling_length_z) : this(quadariaPINVOKE.new_Beam3D__SWIG_2(Vertex.getCPtr(node_i), Vertex.getCPtr(node_k), Beam3DCroSecYZSymm.getCPtr(crosec), theta, lc_num, Eccentricity.getCPtr(ecce_i), Eccentricity.getCPtr(ecce_k), buckling_length_y, buckling_length_z), true) {
  }

  public Beam3D(Vertex node_i, Vertex node_k, Beam3DCroSecYZSymm crosec, double theta, int lc_num, Eccentricity ecce_i, Eccentricity ecce_k, double buckling_length_y) : this(quadariaPINVOKE.new_Beam3D__SWIG_3(Vertex.getCPtr(node_i), Vertex.getCPtr(node_k), Beam3DCroSecYZSymm.getCPtr(crosec), theta, lc_num, Eccentricity.getCPtr(ecce_i), Eccentricity.getCPtr(ecce_k), buckling_length_y), true) {
  }

  public Beam3D(Vertex node_i, Vertex node_k, Beam3DCroSecYZSymm crosec, double theta, int lc_num, Eccentricity ecce_i, Eccentricity ecce_k) : this(quadariaPINVOKE.new_Beam3D__SWIG_4(Vertex.getCPtr(node_i), Vertex.getCPtr(node_k), Beam3DCroSecYZSymm.getCPtr(crosec), theta, lc_num, Eccentricity.getCPtr(ecce_i), Eccentricity.getCPtr(ecce_k)), true) {
  }

  public Beam3D(Vertex node_i, Vertex node_k, Beam3DCroSecYZSymm crosec, double theta, int lc_num, Eccentricity ecce_i) : this(quadariaPINVOKE.new_Beam3D__SWIG_5(Vertex.getCPtr(node_i), Vertex.getCPtr(node_k), Beam3DCroSecYZSymm.getCPtr(crosec), theta, lc_num, Eccentricity.getCPtr(ecce_i)), true) {
  }

  public Beam3D(Vertex node_i, Vertex node_k, Beam3DCroSecYZSymm crosec, double theta, int lc_num) : this(quadariaPINVOKE.new_Beam3D__SWIG_6(Vertex.getCPtr(node_i), Vertex.getCPtr(node_k), Beam3DCroSecYZSymm.getCPtr(crosec), theta, lc_num), true) {
  }

  public Beam3D(Vertex node_i, Vertex node_k, Beam3DCroSecYZSymm crosec, double theta) : this(quadariaPINVOKE.new_Beam3D__SWIG_7(Vertex.getCPtr(node_i), Vertex.getCPtr(node_k), Beam3DCroSecYZSymm.getCPtr(crosec), theta), true) {
  }

  /// <summary>
  /// Shortest form of the cross-section-object group: only the two nodes and the section are
  /// passed.
  /// </summary>
  public Beam3D(Vertex node_i, Vertex node_k, Beam3DCroSecYZSymm crosec) : this(quadariaPINVOKE.new_Beam3D__SWIG_8(Vertex.getCPtr(node_i), Vertex.getCPtr(node_k), Beam3DCroSecYZSymm.getCPtr(crosec)), true) {
  }

  /// <summary>
  /// This group takes a Model and an integer crosec_ind instead of a cross-section object, and is
  /// trimmed from the end in the same way as the group above.
  /// </summary>
  public Beam3D(Model model, Vertex node_i, Vertex node_k, int crosec_ind, double theta, int lc_num, Eccentricity ecce_i, Eccentricity ecce_k, double buckling_length_y, double buckling_length_z, double buckling_length_lt) : this(quadariaPINVOKE.new_Beam3D__SWIG_9(Model.getCPtr(model), Vertex.getCPtr(node_i), Vertex.getCPtr(node_k), crosec_ind, theta, lc_num, Eccentricity.getCPtr(ecce_i), Eccentricity.getCPtr(ecce_k), buckling_length_y, buckling_length_z, buckling_length_lt), true) {
  }

  public Beam3D(Model model, Vertex node_i, Vertex node_k, int crosec_ind, double theta, int lc_num, Eccentricity ecce_i, Eccentricity ecce_k, double buckling_length_y, double buckling_length_z) : this(quadariaPINVOKE.new_Beam3D__SWIG_10(Model.getCPtr(model), Vertex.getCPtr(node_i), Vertex.getCPtr(node_k), crosec_ind, theta, lc_num, Eccentricity.getCPtr(ecce_i), Eccentricity.getCPtr(ecce_k), buckling_length_y, buckling_length_z), true) {
  }

  public Beam3D(Model model, Vertex node_i, Vertex node_k, int crosec_ind, double theta, int lc_num, Eccentricity ecce_i, Eccentricity ecce_k, double buckling_length_y) : this(quadariaPINVOKE.new_Beam3D__SWIG_11(Model.getCPtr(model), Vertex.getCPtr(node_i), Vertex.getCPtr(node_k), crosec_ind, theta, lc_num, Eccentricity.getCPtr(ecce_i), Eccentricity.getCPtr(ecce_k), buckling_length_y), true) {
  }

  public Beam3D(Model model, Vertex node_i, Vertex node_k, int crosec_ind, double theta, int lc_num, Eccentricity ecce_i, Eccentricity ecce_k) : this(quadariaPINVOKE.new_Beam3D__SWIG_12(Model.getCPtr(model), Vertex.getCPtr(node_i), Vertex.getCPtr(node_k), crosec_ind, theta, lc_num, Eccentricity.getCPtr(ecce_i), Eccentricity.getCPtr(ecce_k)), true) {
  }

  public Beam3D(Model model, Vertex node_i, Vertex node_k, int crosec_ind, double theta, int lc_num, Eccentricity ecce_i) : this(quadariaPINVOKE.new_Beam3D__SWIG_13(Model.getCPtr(model), Vertex.getCPtr(node_i), Vertex.getCPtr(node_k), crosec_ind, theta, lc_num, Eccentricity.getCPtr(ecce_i)), true) {
  }

  public Beam3D(Model model, Vertex node_i, Vertex node_k, int crosec_ind, double theta, int lc_num) : this(quadariaPINVOKE.new_Beam3D__SWIG_14(Model.getCPtr(model), Vertex.getCPtr(node_i), Vertex.getCPtr(node_k), crosec_ind, theta, lc_num), true) {
  }

  public Beam3D(Model model, Vertex node_i, Vertex node_k, int crosec_ind, double theta) : this(quadariaPINVOKE.new_Beam3D__SWIG_15(Model.getCPtr(model), Vertex.getCPtr(node_i), Vertex.getCPtr(node_k), crosec_ind, theta), true) {
  }

  public Beam3D(Model model, Vertex node_i, Vertex node_k, int crosec_ind) : this(quadariaPINVOKE.new_Beam3D__SWIG_16(Model.getCPtr(model), Vertex.getCPtr(node_i), Vertex.getCPtr(node_k), crosec_ind), true) {
  }

  /// <summary>
  /// Copies arg using the map passed in mapDict. An exception that the native constructor stores as
  /// pending is rethrown here, after the wrapper has been built.
  /// </summary>
  public Beam3D(Beam3D arg, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) : this(quadariaPINVOKE.new_Beam3D__SWIG_17(Beam3D.getCPtr(arg), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Copy form without a map; a pending native exception is rethrown the same way.
  /// </summary>
  public Beam3D(Beam3D arg) : this(quadariaPINVOKE.new_Beam3D__SWIG_18(Beam3D.getCPtr(arg)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Wraps the pointer returned by native assignment with ownership false, so disposing the
  /// returned wrapper never deletes that native object.
  /// </summary>
  public Beam3D assign(Beam3D arg) {
    Beam3D ret = new Beam3D(quadariaPINVOKE.Beam3D_assign(swigCPtr, Beam3D.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero pointer maps to null. Otherwise the clone is wrapped without ownership, so this
  /// wrapper's Dispose does not free it. The static type is DeepCloneable, so callers cast to reach
  /// Beam3D members.
  /// </summary>
  public override DeepCloneable clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.Beam3D_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    Beam3D ret = (cPtr == IntPtr.Zero) ? null : new Beam3D(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Same as the map form, but with no map argument; it gets its own native entry point.
  /// </summary>
  public override DeepCloneable clone() {
    IntPtr cPtr = quadariaPINVOKE.Beam3D_clone__SWIG_1(swigCPtr);
    Beam3D ret = (cPtr == IntPtr.Zero) ? null : new Beam3D(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Overwrites this element from orig. Any Element is accepted on the C# side, and a pending
  /// native exception is rethrown.
  /// </summary>
  public override void copy(Element orig, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    quadariaPINVOKE.Beam3D_copy__SWIG_0(swigCPtr, Element.getCPtr(orig), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void copy(Element orig) {
    quadariaPINVOKE.Beam3D_copy__SWIG_1(swigCPtr, Element.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This query and the two below pass the integer from the native element straight through, with
  /// no exception check.
  /// </summary>
  public override int nResultDofs() {
    int ret = quadariaPINVOKE.Beam3D_nResultDofs(swigCPtr);
    return ret;
  }

  public override int nDofsPerNode() {
    int ret = quadariaPINVOKE.Beam3D_nDofsPerNode(swigCPtr);
    return ret;
  }

  public override int nTranslationalDofsPerNode() {
    int ret = quadariaPINVOKE.Beam3D_nTranslationalDofsPerNode(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The volume and weight queries forward a double from native code and do not check for pending
  /// exceptions.
  /// </summary>
  public override double volume() {
    double ret = quadariaPINVOKE.Beam3D_volume(swigCPtr);
    return ret;
  }

  public override double weight() {
    double ret = quadariaPINVOKE.Beam3D_weight(swigCPtr);
    return ret;
  }

  public override double weight_per_unit() {
    double ret = quadariaPINVOKE.Beam3D_weight_per_unit(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Passing lc selects the load-case-specific entry point, and the one-argument overload uses a
  /// different one. Both rethrow pending native exceptions.
  /// </summary>
  public override double maxInteriorDeflection(Model model, int lc) {
    double ret = quadariaPINVOKE.Beam3D_maxInteriorDeflection__SWIG_0(swigCPtr, Model.getCPtr(model), lc);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override double maxInteriorDeflection(Model model) {
    double ret = quadariaPINVOKE.Beam3D_maxInteriorDeflection__SWIG_1(swigCPtr, Model.getCPtr(model));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The result vector is owned (true), so the caller's VectVec3d frees the native storage on
  /// Dispose, unlike the non-owning clone and crosec results.
  /// </summary>
  public override VectVec3d deflection(Model model, SWIGTYPE_p_VecReal pos, int lc) {
    VectVec3d ret = new VectVec3d(quadariaPINVOKE.Beam3D_deflection__SWIG_0(swigCPtr, Model.getCPtr(model), SWIGTYPE_p_VecReal.getCPtr(pos), lc), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as above without a load case; it calls a different native entry point.
  /// </summary>
  public override VectVec3d deflection(Model model, SWIGTYPE_p_VecReal pos) {
    VectVec3d ret = new VectVec3d(quadariaPINVOKE.Beam3D_deflection__SWIG_1(swigCPtr, Model.getCPtr(model), SWIGTYPE_p_VecReal.getCPtr(pos)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns a single owned CroSecStrain, with or without lc. The pos overloads below instead
  /// return a VectStrain.
  /// </summary>
  public override CroSecStrain strain(Model model, int lc) {
    CroSecStrain ret = new CroSecStrain(quadariaPINVOKE.Beam3D_strain__SWIG_0(swigCPtr, Model.getCPtr(model), lc), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override CroSecStrain strain(Model model) {
    CroSecStrain ret = new CroSecStrain(quadariaPINVOKE.Beam3D_strain__SWIG_1(swigCPtr, Model.getCPtr(model)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Evaluates strain at the positions in pos and returns an owned VectStrain.
  /// </summary>
  public override VectStrain strain(Model model, SWIGTYPE_p_VecReal pos, int lc) {
    VectStrain ret = new VectStrain(quadariaPINVOKE.Beam3D_strain__SWIG_2(swigCPtr, Model.getCPtr(model), SWIGTYPE_p_VecReal.getCPtr(pos), lc), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override VectStrain strain(Model model, SWIGTYPE_p_VecReal pos) {
    VectStrain ret = new VectStrain(quadariaPINVOKE.Beam3D_strain__SWIG_3(swigCPtr, Model.getCPtr(model), SWIGTYPE_p_VecReal.getCPtr(pos)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wraps the element's section as Beam3DCroSecYZSymm without ownership, so disposing the result
  /// leaves the section alive inside the element.
  /// </summary>
  public override ElementCroSec crosec() {
    Beam3DCroSecYZSymm ret = new Beam3DCroSecYZSymm(quadariaPINVOKE.Beam3D_crosec__SWIG_0(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// Passes p to the native element and wraps the returned section without ownership. A pending
  /// native exception is rethrown.
  /// </summary>
  public override ElementCroSec crosec(ElementCroSec p) {
    Beam3DCroSecYZSymm ret = new Beam3DCroSecYZSymm(quadariaPINVOKE.Beam3D_crosec__SWIG_1(swigCPtr, ElementCroSec.getCPtr(p)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hands the visitor to the native element. Exceptions raised during the visit are rethrown after
  /// the call.
  /// </summary>
  public override void accept(ElementVisitor v) {
    quadariaPINVOKE.Beam3D_accept(swigCPtr, ElementVisitor.getCPtr(v));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native type identifier as an integer for this element.
  /// </summary>
  public override int SWIG_typeid() {
    int ret = quadariaPINVOKE.Beam3D_SWIG_typeid(swigCPtr);
    return ret;
  }

}

}

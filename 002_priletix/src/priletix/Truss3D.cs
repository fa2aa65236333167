/*
 * Wraps a native truss element behind a managed object that holds its native pointer and forwards
 * every call to the matching quadariaPINVOKE entry point. Public constructors create native
 * objects the wrapper owns and frees on Dispose. Wrappers built around returned pointers are
 * either owning (deflection and strain results) or non-owning (assign, clone and crosec results),
 * as the second constructor argument shows. Calls that can fail natively check the
 * pending-exception slot right after the native call and rethrow there, so the error surfaces in
 * the calling managed frame.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class Truss3D : ElementStraightLine {
  /// <summary>
  /// Pointer to the native object as this derived type; the base class keeps its own copy of the
  /// upcast pointer from the internal constructor.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by Truss3D_SWIGUpcast, while this class keeps the
  /// unconverted one, so each level of the hierarchy passes its own view of the same native object.
  /// </summary>
  internal Truss3D(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.Truss3D_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero handle, so native code receives a null pointer instead of the
  /// call failing on a null dereference.
  /// </summary>
  internal static HandleRef getCPtr(Truss3D obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The lock serialises a finalizer-driven and an explicit Dispose; the zero-handle test makes a
  /// second call skip the native delete.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The ownership flag is cleared before the delete call, so this class never frees the
          // same native object twice even if Dispose runs again.
          swigCMemOwn = false;
          quadariaPINVOKE.delete_Truss3D(swigCPtr);
        }
        // The handle is zeroed whether or not the object was owned, so any later forwarded call
        // passes a null pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs inside the same lock after this level has released its pointer.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// First family: the cross-section is passed directly as a Truss3DCroSec. Each shorter overload
  /// below drops the trailing arguments and calls a separate native constructor, so omitted values
  /// are never sent from the managed side.
  /// </summary>
  public Truss3D(Vertex node_i, Vertex node_k, Truss3DCroSec props, double theta, int lc_num, double buckling_length_y, double buckling_length_z, double buckling_length_lt) : this(quadariaPINVOKE.new_Truss3D__SWIG_1(Vertex.getCPtr(node_i), Vertex.getCPtr(node_k), Truss3DCroSec.getCPtr(props), theta, lc_num, buckling_length_y, buckling_length_z, buckling_length_lt), true) {
  }

  public Truss3D(Vertex node_i, Vertex node_k, Truss3DCroSec props, double theta, int lc_num, double buckling_length_y, double buckling_length_z) : this(quadariaPINVOKE.new_Truss3D__SWIG_2(Vertex.getCPtr(node_i), Vertex.getCPtr(node_k), Truss3DCroSec.getCPtr(props), theta, lc_num, buckling_length_y, buckling_length_z), true) {
  }

  public Truss3D(Vertex node_i, Vertex node_k, Truss3DCroSec props, double theta, int lc_num, double buckling_length_y) : this(quadariaPINVOKE.new_Truss3D__SWIG_3(Vertex.getCPtr(node_i), Vertex.getCPtr(node_k), Truss3DCroSec.getCPtr(props), theta, lc_num, buckling_length_y), true) {
  }

  public Truss3D(Vertex node_i, Vertex node_k, Truss3DCroSec props, double theta, int lc_num) : this(quadariaPINVOKE.new_Truss3D__SWIG_4(Vertex.getCPtr(node_i), Vertex.getCPtr(node_k), Truss3DCroSec.getCPtr(props), theta, lc_num), true) {
  }

  public Truss3D(Vertex node_i, Vertex node_k, Truss3DCroSec props, double theta) : this(quadariaPINVOKE.new_Truss3D__SWIG_5(Vertex.getCPtr(node_i), Vertex.getCPtr(node_k), Truss3DCroSec.getCPtr(props), theta), true) {
  }

  /// <summary>
  /// Shortest overload of the first family: only the two end vertices and the cross-section.
  /// </summary>
  public Truss3D(Vertex node_i, Vertex node_k, Truss3DCroSec props) : this(quadariaPINVOKE.new_Truss3D__SWIG_6(Vertex.getCPtr(node_i), Vertex.getCPtr(node_k), Truss3DCroSec.getCPtr(props)), true) {
  }

  /// <summary>
  /// Second family: the cross-section is given as the integer props_ind together with the model,
  /// with the same trailing arguments dropped one by one in the overloads that follow.
  /// </summary>
  public Truss3D(Model model, Vertex node_i, Vertex node_k, int props_ind, double theta, int lc_num, double buckling_length_y, double buckling_length_z, double buckling_length_lt) : this(quadariaPINVOKE.new_Truss3D__SWIG_7(Model.getCPtr(model), Vertex.getCPtr(node_i), Vertex.getCPtr(node_k), props_ind, theta, lc_num, buckling_length_y, buckling_length_z, buckling_length_lt), true) {
  }

  public Truss3D(Model model, Vertex node_i, Vertex node_k, int props_ind, double theta, int lc_num, double buckling_length_y, double buckling_length_z) : this(quadariaPINVOKE.new_Truss3D__SWIG_8(Model.getCPtr(model), Vertex.getCPtr(node_i), Vertex.getCPtr(node_k), props_ind, theta, lc_num, buckling_length_y, buckling_length_z), true) {
  }

  public Truss3D(Model model, Vertex node_i, Vertex node_k, int props_ind, double theta, int lc_num, double buckling_length_y) : this(quadariaPINVOKE.new_Truss3D__SWIG_9(Model.getCPtr(model), Vertex.getCPtr(node_i), Vertex.getCPtr(node_k), props_ind, theta, lc_num, buckling_length_y), true) {
  }

  public Truss3D(Model model, Vertex node_i, Vertex node_k, int props_ind, double theta, int lc_num) : this(quadariaPINVOKE.new_Truss3D__SWIG_10(Model.getCPtr(model), Vertex.getCPtr(node_i), Vertex.getCPtr(node_k), props_ind, theta, lc_num), true) {
  }

  public Truss3D(Model model, Vertex node_i, Vertex node_k, int props_ind, double theta) : this(quadariaPINVOKE.new_Truss3D__SWIG_11(Model.getCPtr(model), Vertex.getCPtr(node_i), Vertex.getCPtr(node_k), props_ind, theta), true) {
  }

  public Truss3D(Model model, Vertex node_i, Vertex node_k, int props_ind) : this(quadariaPINVOKE.new_Truss3D__SWIG_12(Model.getCPtr(model), Vertex.getCPtr(node_i), Vertex.getCPtr(node_k), props_ind), true) {
  }

  /// <summary>
  /// Copy constructor that also passes mapDict; the result is a new owning wrapper.
  /// </summary>
  public Truss3D(Truss3D arg, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) : this(quadariaPINVOKE.new_Truss3D__SWIG_13(Truss3D.getCPtr(arg), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict)), true) {
    // The native copy runs before this check, so if it recorded an exception, the exception is
    // thrown here from the constructor body after the object has already been built.
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public Truss3D(Truss3D arg) : this(quadariaPINVOKE.new_Truss3D__SWIG_14(Truss3D.getCPtr(arg)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The returned wrapper does not own its native object, so disposing it never deletes the target
  /// of the assignment. Its pointer is not checked for zero, unlike clone.
  /// </summary>
  public Truss3D assign(Truss3D arg) {
    Truss3D ret = new Truss3D(quadariaPINVOKE.Truss3D_assign(swigCPtr, Truss3D.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero pointer from native code yields null rather than a wrapper around a null handle. The
  /// clone is wrapped as non-owning, so disposing the result frees nothing.
  /// </summary>
  public override DeepCloneable clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.Truss3D_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    Truss3D ret = (cPtr == IntPtr.Zero) ? null : new Truss3D(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Same null and ownership handling as the mapDict overload, without passing a map.
  /// </summary>
  public override DeepCloneable clone() {
    IntPtr cPtr = quadariaPINVOKE.Truss3D_clone__SWIG_1(swigCPtr);
    Truss3D ret = (cPtr == IntPtr.Zero) ? null : new Truss3D(cPtr, false);
    return ret;
  }

  public override void copy(Element orig, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    quadariaPINVOKE.Truss3D_copy__SWIG_0(swigCPtr, Element.getCPtr(orig), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void copy(Element orig) {
    quadariaPINVOKE.Truss3D_copy__SWIG_1(swigCPtr, Element.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This and the following counts and measures are read straight from native code, with no
  /// exception check, so nothing is rethrown from them.
  /// </summary>
  public override int nResultDofs() {
    int ret = quadariaPINVOKE.Truss3D_nResultDofs(swigCPtr);
    return ret;
  }

  public override int nDofsPerNode() {
    int ret = quadariaPINVOKE.Truss3D_nDofsPerNode(swigCPtr);
    return ret;
  }

  public override int nTranslationalDofsPerNode() {
    int ret = quadariaPINVOKE.Truss3D_nTranslationalDofsPerNode(swigCPtr);
    return ret;
  }

  public override double volume() {
    double ret = quadariaPINVOKE.Truss3D_volume(swigCPtr);
    return ret;
  }

  public override double weight() {
    double ret = quadariaPINVOKE.Truss3D_weight(swigCPtr);
    return ret;
  }

  public override double weight_per_unit() {
    double ret = quadariaPINVOKE.Truss3D_weight_per_unit(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Overloads come in pairs: one takes an explicit lc, the other omits it and calls a different
  /// native entry point. The value is read before the exception check, so a pending error discards
  /// it.
  /// </summary>
  public override double maxInteriorDeflection(Model model, int lc) {
    double ret = quadariaPINVOKE.Truss3D_maxInteriorDeflection__SWIG_0(swigCPtr, Model.getCPtr(model), lc);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override double maxInteriorDeflection(Model model) {
    double ret = quadariaPINVOKE.Truss3D_maxInteriorDeflection__SWIG_1(swigCPtr, Model.getCPtr(model));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Result wrapped as owning, so disposing the returned VectVec3d frees its native storage; the
  /// pos vector is passed through unchanged.
  /// </summary>
  public override VectVec3d deflection(Model model, SWIGTYPE_p_VecReal pos, int lc) {
    VectVec3d ret = new VectVec3d(quadariaPINVOKE.Truss3D_deflection__SWIG_0(swigCPtr, Model.getCPtr(model), SWIGTYPE_p_VecReal.getCPtr(pos), lc), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override VectVec3d deflection(Model model, SWIGTYPE_p_VecReal pos) {
    VectVec3d ret = new VectVec3d(quadariaPINVOKE.Truss3D_deflection__SWIG_1(swigCPtr, Model.getCPtr(model), SWIGTYPE_p_VecReal.getCPtr(pos)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Owning CroSecStrain for the whole element; the overload without lc calls a separate native
  /// function.
  /// </summary>
  public override CroSecStrain strain(Model model, int lc) {
    CroSecStrain ret = new CroSecStrain(quadariaPINVOKE.Truss3D_strain__SWIG_0(swigCPtr, Model.getCPtr(model), lc), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override CroSecStrain strain(Model model) {
    CroSecStrain ret = new CroSecStrain(quadariaPINVOKE.Truss3D_strain__SWIG_1(swigCPtr, Model.getCPtr(model)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Position-based strain returns an owning VectStrain, in contrast with the single CroSecStrain
  /// of the overloads above.
  /// </summary>
  public override VectStrain strain(Model model, SWIGTYPE_p_VecReal pos, int lc) {
    VectStrain ret = new VectStrain(quadariaPINVOKE.Truss3D_strain__SWIG_2(swigCPtr, Model.getCPtr(model), SWIGTYPE_p_VecReal.getCPtr(pos), lc), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override VectStrain strain(Model model, SWIGTYPE_p_VecReal pos) {
    VectStrain ret = new VectStrain(quadariaPINVOKE.Truss3D_strain__SWIG_3(swigCPtr, Model.getCPtr(model), SWIGTYPE_p_VecReal.getCPtr(pos)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared as ElementCroSec but always builds a Truss3DCroSec wrapper. It is non-owning, so the
  /// element's native cross-section outlives disposal of the result.
  /// </summary>
  public override ElementCroSec crosec() {
    Truss3DCroSec ret = new Truss3DCroSec(quadariaPINVOKE.Truss3D_crosec__SWIG_0(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// Passes p to native code and wraps the returned pointer as a non-owning Truss3DCroSec, with an
  /// exception check afterwards.
  /// </summary>
  public override ElementCroSec crosec(ElementCroSec p) {
    Truss3DCroSec ret = new Truss3DCroSec(quadariaPINVOKE.Truss3D_crosec__SWIG_1(swigCPtr, ElementCroSec.getCPtr(p)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Hands the visitor to native code; exceptions raised during the visit are rethrown here.
  /// </summary>
  public override void accept(ElementVisitor v) {
    quadariaPINVOKE.Truss3D_accept(swigCPtr, ElementVisitor.getCPtr(v));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the native type id directly, without an exception check.
  /// </summary>
  public override int SWIG_typeid() {
    int ret = quadariaPINVOKE.Truss3D_SWIG_typeid(swigCPtr);
    return ret;
  }

}

}

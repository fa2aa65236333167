/*
 * Spring3D wraps a native spring element reached through quadariaPINVOKE. Each instance holds a
 * HandleRef to the unmanaged object and forwards every query, copy and visitor call to the
 * matching native entry point. Public constructors create a native object that the wrapper owns,
 * so Dispose deletes it. Wrappers returned by assign, clone and crosec are built with ownership
 * off and never delete what they point at. After calls that can fail, the code checks
 * SWIGPendingException and rethrows any error the native layer recorded during that call.
 */
namespace priletix {
using System;
using System.Runtime.InteropServices;

public class Spring3D : ElementStraightLine {
  /// <summary>
  /// Pointer to the native object typed as Spring3D. The base class keeps its own upcast copy.
  /// Dispose sets this to a zero handle.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the pointer converted by Spring3D_SWIGUpcast, while this class keeps
  /// the raw one, so each level talks to the native object through a pointer of its own type.
  /// cMemoryOwn decides whether Dispose calls delete_Spring3D.
  /// </summary>
  internal Spring3D(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.Spring3D_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Turns a wrapper into a handle for native calls. A null wrapper becomes a zero handle, so
  /// native code gets a null pointer and nothing throws here.
  /// </summary>
  internal static HandleRef getCPtr(Spring3D obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The ownership flag is cleared before delete_Spring3D runs, and the handle is zeroed
  /// afterwards, so a second Dispose finds a zero handle and deletes nothing. A non-owning wrapper
  /// only drops its handle. base.Dispose runs in every case.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_Spring3D(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// This constructor and the four after it drop trailing arguments one at a time: ecce_k, then
  /// ecce_i, then lc_num, then theta. Each calls its own native overload and owns the result. A
  /// null props or Eccentricity reaches native code as a null pointer.
  /// </summary>
  public  Spring3D(Vertex node_i, Vertex node_k, Spring3DCroSec props, double theta, int lc_num, Eccentricity ecce_i, Eccentricity ecce_k) : this(quadariaPINVOKE.new_Spring3D__SWIG_1(Vertex.getCPtr(node_i), Vertex.getCPtr(node_k), Spring3DCroSec.getCPtr(props), theta, lc_num, Eccentricity.getCPtr(ecce_i), Eccentricity.getCPtr(ecce_k)), true) {
  }

  public  Spring3D(Vertex node_i, Vertex node_k, Spring3DCroSec props, double theta, int lc_num, Eccentricity ecce_i) : this(quadariaPINVOKE.new_Spring3D__SWIG_2(Vertex.getCPtr(node_i), Vertex.getCPtr(node_k), Spring3DCroSec.getCPtr(props), theta, lc_num, Eccentricity.getCPtr(ecce_i)), true) {
  }

  public  Spring3D(Vertex node_i, Vertex node_k, Spring3DCroSec props, double theta, int lc_num) : this(quadariaPINVOKE.new_Spring3D__SWIG_3(Vertex.getCPtr(node_i), Vertex.getCPtr(node_k), Spring3DCroSec.getCPtr(props), theta, lc_num), true) {
  }

  public  Spring3D(Vertex node_i, Vertex node_k, Spring3DCroSec props, double theta) : this(quadariaPINVOKE.new_Spring3D__SWIG_4(Vertex.getCPtr(node_i), Vertex.getCPtr(node_k), Spring3DCroSec.getCPtr(props), theta), true) {
  }

  public  Spring3D(Vertex node_i, Vertex node_k, Spring3DCroSec props) : this(quadariaPINVOKE.new_Spring3D__SWIG_5(Vertex.getCPtr(node_i), Vertex.getCPtr(node_k), Spring3DCroSec.getCPtr(props)), true) {
  }

  /// <summary>
  /// Same trailing-argument pattern, with the direction given as a Vec3d. Every constructor in this
  /// group checks for a pending native exception after the native object has been created and
  /// wrapped.
  /// </summary>
  public  Spring3D(Vertex node_i, Vertex node_k, Spring3DCroSec props, Vec3d dir, double theta, int lc_num, Eccentricity ecce_i, Eccentricity ecce_k) : this(quadariaPINVOKE.new_Spring3D__SWIG_6(Vertex.getCPtr(node_i), Vertex.getCPtr(node_k), Spring3DCroSec.getCPtr(props), Vec3d.getCPtr(dir), theta, lc_num, Eccentricity.getCPtr(ecce_i), Eccentricity.getCPtr(ecce_k)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public  Spring3D(Vertex node_i, Vertex node_k, Spring3DCroSec props, Vec3d dir, double theta, int lc_num, Eccentricity ecce_i) : this(quadariaPINVOKE.new_Spring3D__SWIG_7(Vertex.getCPtr(node_i), Vertex.getCPtr(node_k), Spring3DCroSec.getCPtr(props), Vec3d.getCPtr(dir), theta, lc_num, Eccentricity.getCPtr(ecce_i)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public  Spring3D(Vertex node_i, Vertex node_k, Spring3DCroSec props, Vec3d dir, double theta, int lc_num) : this(quadariaPINVOKE.new_Spring3D__SWIG_8(Vertex.getCPtr(node_i), Vertex.getCPtr(node_k), Spring3DCroSec.getCPtr(props), Vec3d.getCPtr(dir), theta, lc_num), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public  Spring3D(Vertex node_i, Vertex node_k, Spring3DCroSec props, Vec3d dir, double theta) : this(quadariaPINVOKE.new_Spring3D__SWIG_9(Vertex.getCPtr(node_i), Vertex.getCPtr(node_k), Spring3DCroSec.getCPtr(props), Vec3d.getCPtr(dir), theta), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public  Spring3D(Vertex node_i, Vertex node_k, Spring3DCroSec props, Vec3d dir) : this(quadariaPINVOKE.new_Spring3D__SWIG_10(Vertex.getCPtr(node_i), Vertex.getCPtr(node_k), Spring3DCroSec.getCPtr(props), Vec3d.getCPtr(dir)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Direction given as three doubles instead of a Vec3d. This group drops ecce_k, ecce_i and
  /// lc_num in turn but always keeps theta, and no pending-exception check follows these calls.
  /// </summary>
  public  Spring3D(Vertex node_i, Vertex node_k, Spring3DCroSec props, double dir_x, double dir_y, double dir_z, double theta, int lc_num, Eccentricity ecce_i, Eccentricity ecce_k) : this(quadariaPINVOKE.new_Spring3D__SWIG_11(Vertex.getCPtr(node_i), Vertex.getCPtr(node_k), Spring3DCroSec.getCPtr(props), dir_x, dir_y, dir_z, theta, lc_num, Eccentricity.getCPtr(ecce_i), Eccentricity.getCPtr(ecce_k)), true) {
  }

  public  Spring3D(Vertex node_i, Vertex node_k, Spring3DCroSec props, double dir_x, double dir_y, double dir_z, double theta, int lc_num, Eccentricity ecce_i) : this(quadariaPINVOKE.new_Spring3D__SWIG_12(Vertex.getCPtr(node_i), Vertex.getCPtr(node_k), Spring3DCroSec.getCPtr(props), dir_x, dir_y, dir_z, theta, lc_num, Eccentricity.getCPtr(ecce_i)), true) {
  }

  public  Spring3D(Vertex node_i, Vertex node_k, Spring3DCroSec props, double dir_x, double dir_y, double dir_z, double theta, int lc_num) : this(quadariaPINVOKE.new_Spring3D__SWIG_13(Vertex.getCPtr(node_i), Vertex.getCPtr(node_k), Spring3DCroSec.getCPtr(props), dir_x, dir_y, dir_z, theta, lc_num), true) {
  }

  public  Spring3D(Vertex node_i, Vertex node_k, Spring3DCroSec props, double dir_x, double dir_y, double dir_z, double theta) : this(quadariaPINVOKE.new_Spring3D__SWIG_14(Vertex.getCPtr(node_i), Vertex.getCPtr(node_k), Spring3DCroSec.getCPtr(props), dir_x, dir_y, dir_z, theta), true) {
  }

  /// <summary>
  /// Takes a Model and the integer props_ind in place of a Spring3DCroSec object, and passes both
  /// unchanged to the native constructor. The trailing arguments drop in the same order as above.
  /// </summary>
  public  Spring3D(Model model, Vertex node_i, Vertex node_k, int props_ind, double dir_x, double dir_y, double dir_z, double theta, int lc_num, Eccentricity ecce_i, Eccentricity ecce_k) : this(quadariaPINVOKE.new_Spring3D__SWIG_15(Model.getCPtr(model), Vertex.getCPtr(node_i), Vertex.getCPtr(node_k), props_ind, dir_x, dir_y, dir_z, theta, lc_num, Eccentricity.getCPtr(ecce_i), Eccentricity.getCPtr(ecce_k)), true) {
  }

  public  Spring3D(Model model, Vertex node_i, Vertex node_k, int props_ind, double dir_x, double dir_y, double dir_z, double theta, int lc_num, Eccentricity ecce_i) : this(quadariaPINVOKE.new_Spring3D__SWIG_16(Model.getCPtr(model), Vertex.getCPtr(node_i), Vertex.getCPtr(node_k), props_ind, dir_x, dir_y, dir_z, theta, lc_num, Eccentricity.getCPtr(ecce_i)), true) {
  }

  public  Spring3D(Model model, Vertex node_i, Vertex node_k, int props_ind, double dir_x, double dir_y, double dir_z, double theta, int lc_num) : this(quadariaPINVOKE.new_Spring3D__SWIG_17(Model.getCPtr(model), Vertex.getCPtr(node_i), Vertex.getCPtr(node_k), props_ind, dir_x, dir_y, dir_z, theta, lc_num), true) {
  }

  public  Spring3D(Model model, Vertex node_i, Vertex node_k, int props_ind, double dir_x, double dir_y, double dir_z, double theta) : this(quadariaPINVOKE.new_Spring3D__SWIG_18(Model.getCPtr(model), Vertex.getCPtr(node_i), Vertex.getCPtr(node_k), props_ind, dir_x, dir_y, dir_z, theta), true) {
  }

  /// <summary>
  /// Copy constructor that also forwards mapDict, a native map keyed by const pointers, the same
  /// map type that clone and copy accept. The new native object is owned by this wrapper.
  /// </summary>
  public  Spring3D(Spring3D arg, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) : this(quadariaPINVOKE.new_Spring3D__SWIG_19(Spring3D.getCPtr(arg), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public  Spring3D(Spring3D arg) : this(quadariaPINVOKE.new_Spring3D__SWIG_20(Spring3D.getCPtr(arg)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Assigns arg into this native object and wraps the pointer the native call returns with
  /// ownership off, so disposing the result never deletes it. Declared new because it hides the
  /// base class assign.
  /// </summary>
  public new Spring3D assign(Spring3D arg) {
    Spring3D ret = new Spring3D(quadariaPINVOKE.Spring3D_assign(swigCPtr, Spring3D.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns null when the native clone yields a zero pointer. Otherwise the Spring3D wrapper is
  /// created without ownership, so its Dispose does not call delete_Spring3D.
  /// </summary>
  public override DeepCloneable clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.Spring3D_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    Spring3D ret = (cPtr == IntPtr.Zero) ? null : new Spring3D(cPtr, false);
    return ret;
  }

  public override DeepCloneable clone() {
    IntPtr cPtr = quadariaPINVOKE.Spring3D_clone__SWIG_1(swigCPtr);
    Spring3D ret = (cPtr == IntPtr.Zero) ? null : new Spring3D(cPtr, false);
    return ret;
  }

  /// <summary>
  /// Copies from orig, which may be any Element, into this native object and rethrows a recorded
  /// native error.
  /// </summary>
  public override void copy(Element orig, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    quadariaPINVOKE.Spring3D_copy__SWIG_0(swigCPtr, Element.getCPtr(orig), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void copy(Element orig) {
    quadariaPINVOKE.Spring3D_copy__SWIG_1(swigCPtr, Element.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override int nResultDofs() {
    int ret = quadariaPINVOKE.Spring3D_nResultDofs(swigCPtr);
    return ret;
  }

  public override int nDofsPerNode() {
    int ret = quadariaPINVOKE.Spring3D_nDofsPerNode(swigCPtr);
    return ret;
  }

  public override int nTranslationalDofsPerNode() {
    int ret = quadariaPINVOKE.Spring3D_nTranslationalDofsPerNode(swigCPtr);
    return ret;
  }

  public override double volume() {
    double ret = quadariaPINVOKE.Spring3D_volume(swigCPtr);
    return ret;
  }

  public override double weight() {
    double ret = quadariaPINVOKE.Spring3D_weight(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns null for a zero pointer, and a non-null PointState does not own its native object. The
  /// pending-exception check comes after the wrapper is built, so an error still throws.
  /// </summary>
  public override PointState interiorState(Model model, int lc, double pos) {
    IntPtr cPtr = quadariaPINVOKE.Spring3D_interiorState(swigCPtr, Model.getCPtr(model), lc, pos);
    PointState ret = (cPtr == IntPtr.Zero) ? null : new PointState(cPtr, false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike interiorState, the returned vector wrapper is created with ownership on.
  /// </summary>
  public override SWIGTYPE_p_std__vectorT_PointState_p_t interiorStates(Model model, VectInt lc, VectReal pos) {
    SWIGTYPE_p_std__vectorT_PointState_p_t ret = new SWIGTYPE_p_std__vectorT_PointState_p_t(quadariaPINVOKE.Spring3D_interiorStates(swigCPtr, Model.getCPtr(model), VectInt.getCPtr(lc), VectReal.getCPtr(pos)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override double maxInteriorDeflection(Model model, int lc) {
    double ret = quadariaPINVOKE.Spring3D_maxInteriorDeflection__SWIG_0(swigCPtr, Model.getCPtr(model), lc);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override double maxInteriorDeflection(Model model) {
    double ret = quadariaPINVOKE.Spring3D_maxInteriorDeflection__SWIG_1(swigCPtr, Model.getCPtr(model));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Every deflection and strain result is wrapped with ownership on, so disposing the returned
  /// wrapper deletes that native container. The overloads without lc call separate native entry
  /// points.
  /// </summary>
  public override VectVec3d deflection(Model model, SWIGTYPE_p_VecReal pos, int lc) {
    VectVec3d ret = new VectVec3d(quadariaPINVOKE.Spring3D_deflection__SWIG_0(swigCPtr, Model.getCPtr(model), SWIGTYPE_p_VecReal.getCPtr(pos), lc), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override VectVec3d deflection(Model model, SWIGTYPE_p_VecReal pos) {
    VectVec3d ret = new VectVec3d(quadariaPINVOKE.Spring3D_deflection__SWIG_1(swigCPtr, Model.getCPtr(model), SWIGTYPE_p_VecReal.getCPtr(pos)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override VectStrain strain(Model model, SWIGTYPE_p_VecReal pos, int lc) {
    VectStrain ret = new VectStrain(quadariaPINVOKE.Spring3D_strain__SWIG_0(swigCPtr, Model.getCPtr(model), SWIGTYPE_p_VecReal.getCPtr(pos), lc), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override VectStrain strain(Model model, SWIGTYPE_p_VecReal pos) {
    VectStrain ret = new VectStrain(quadariaPINVOKE.Spring3D_strain__SWIG_1(swigCPtr, Model.getCPtr(model), SWIGTYPE_p_VecReal.getCPtr(pos)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// These overloads take no positions and return a single CroSecStrain rather than a vector.
  /// </summary>
  public override CroSecStrain strain(Model model, int lc) {
    CroSecStrain ret = new CroSecStrain(quadariaPINVOKE.Spring3D_strain__SWIG_2(swigCPtr, Model.getCPtr(model), lc), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override CroSecStrain strain(Model model) {
    CroSecStrain ret = new CroSecStrain(quadariaPINVOKE.Spring3D_strain__SWIG_3(swigCPtr, Model.getCPtr(model)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The returned Vec3d wrapper owns its native object. The one-argument overload calls a separate
  /// native entry point instead of supplying with_ecce here.
  /// </summary>
  public override Vec3d pointOnAxis(double pos, bool with_ecce) {
    Vec3d ret = new Vec3d(quadariaPINVOKE.Spring3D_pointOnAxis__SWIG_0(swigCPtr, pos, with_ecce), true);
    return ret;
  }

  public override Vec3d pointOnAxis(double pos) {
    Vec3d ret = new Vec3d(quadariaPINVOKE.Spring3D_pointOnAxis__SWIG_1(swigCPtr, pos), true);
    return ret;
  }

  /// <summary>
  /// The result is always wrapped as a Spring3DCroSec, whatever its declared type, with ownership
  /// off.
  /// </summary>
  public override ElementCroSec crosec() {
    ElementCroSec ret = new Spring3DCroSec(quadariaPINVOKE.Spring3D_crosec__SWIG_0(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// Passes p to the native side and wraps the returned pointer the same way as the getter
  /// overload. Recorded errors are rethrown.
  /// </summary>
  public override ElementCroSec crosec(ElementCroSec p) {
    ElementCroSec ret = new Spring3DCroSec(quadariaPINVOKE.Spring3D_crosec__SWIG_1(swigCPtr, ElementCroSec.getCPtr(p)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override void accept(ElementVisitor v) {
    quadariaPINVOKE.Spring3D_accept(swigCPtr, ElementVisitor.getCPtr(v));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the integer type identifier reported by the native object.
  /// </summary>
  public override int SWIG_typeid() {
    int ret = quadariaPINVOKE.Spring3D_SWIG_typeid(swigCPtr);
    return ret;
  }

}

}

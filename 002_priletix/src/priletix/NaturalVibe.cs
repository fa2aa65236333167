/*
 * Wraps a native natural-vibration analysis derived from Eigenform. It is built from a model, a
 * mode index range, an iteration limit, a tolerance, a sign and a factor. analyze runs the native
 * routine and returns its int result. The results are then read back as vectors, some owned by the
 * wrapper and some only viewing native storage.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class NaturalVibe : Eigenform {
  private HandleRef swigCPtr;

  /// <summary>
  /// The pointer is upcast for the Eigenform base, and this class keeps its own handle to the
  /// derived object.
  /// </summary>
  internal NaturalVibe(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.NaturalVibe_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(NaturalVibe obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes the owned native object, then lets the base dispose with the flag already cleared.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_NaturalVibe(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// All seven values are forwarded unchanged; native errors are rethrown here.
  /// </summary>
  public NaturalVibe(Model model, int nat_il, int nat_iu, int max_iter, double eps, int sign, double eigen_fac) : this(quadariaPINVOKE.new_NaturalVibe__SWIG_1(Model.getCPtr(model), nat_il, nat_iu, max_iter, eps, sign, eigen_fac), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public NaturalVibe(NaturalVibe arg) : this(quadariaPINVOKE.new_NaturalVibe__SWIG_2(NaturalVibe.getCPtr(arg)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public NaturalVibe assign(NaturalVibe arg) {
    // Returned wrapper does not own its target, so disposing it frees nothing.
    NaturalVibe ret = new NaturalVibe(quadariaPINVOKE.NaturalVibe_assign(swigCPtr, NaturalVibe.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Declared to return Deform to match the base signature; the object is a non-owning NaturalVibe
  /// wrapper, or null for a zero pointer.
  /// </summary>
  public override Deform clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.NaturalVibe_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    NaturalVibe ret = (cPtr == IntPtr.Zero) ? null : new NaturalVibe(cPtr, false);
    return ret;
  }

  public override Deform clone() {
    IntPtr cPtr = quadariaPINVOKE.NaturalVibe_clone__SWIG_1(swigCPtr);
    NaturalVibe ret = (cPtr == IntPtr.Zero) ? null : new NaturalVibe(cPtr, false);
    return ret;
  }

  public override void copy(Deform orig) {
    // Takes any Deform; how a non-NaturalVibe source is handled is up to the native side, and
    // errors are rethrown here.
    quadariaPINVOKE.NaturalVibe_copy(swigCPtr, Deform.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override int analyze() {
    int ret = quadariaPINVOKE.NaturalVibe_analyze(swigCPtr);
    return ret;
  }

  public VectReal naturalFrequencies() {
    // Owned vector, freed when this wrapper is disposed, unlike modalMass, partCoeff and
    // partCoeff_R, which view native storage.
    VectReal ret = new VectReal(quadariaPINVOKE.NaturalVibe_naturalFrequencies(swigCPtr), true);
    return ret;
  }

  public VectReal modalMass() {
    VectReal ret = new VectReal(quadariaPINVOKE.NaturalVibe_modalMass(swigCPtr), false);
    return ret;
  }

  public VectVec3d partCoeff() {
    VectVec3d ret = new VectVec3d(quadariaPINVOKE.NaturalVibe_partCoeff(swigCPtr), false);
    return ret;
  }

  public void set_R(VectReal r) {
    // Passes r to the native side; errors it records are rethrown here.
    quadariaPINVOKE.NaturalVibe_set_R(swigCPtr, VectReal.getCPtr(r));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public VectReal partCoeff_R() {
    VectReal ret = new VectReal(quadariaPINVOKE.NaturalVibe_partCoeff_R(swigCPtr), false);
    return ret;
  }

}
}

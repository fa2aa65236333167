/*
 * Wraps a native visitor object for managed callers. It can be built from a Model with a vector of
 * source model states, optionally with a target vector, or from a single source ModelState. It is
 * then passed a Model or a Beam3D, Truss3D, Spring3D or TriShell3D element through visit, and
 * incNIINorm2 and nIINorm2 read two doubles back. Each call hands swigCPtr to a quadariaPINVOKE
 * entry point. Calls that can fail natively are followed by a check of SWIGPendingException, which
 * rethrows the recorded failure as a managed exception.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Overrides ParallelElementVisitor's visit methods, so code that holds a base-class reference
/// still reaches the NII native entry points below.
/// </summary>
public class NIIVisitor : ParallelElementVisitor {
  /// <summary>
  /// This class's own handle to the native object. The base class keeps a separate handle, built
  /// from the upcast pointer.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base constructor receives the pointer converted by NIIVisitor_SWIGUpcast, while this class
  /// keeps the raw pointer. cMemoryOwn decides whether Dispose deletes the native object.
  /// </summary>
  internal NIIVisitor(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.NIIVisitor_SWIGUpcast(cPtr), cMemoryOwn) {
    // HandleRef ties this wrapper to the pointer, so the wrapper is not garbage-collected while a
    // native call that uses it is still running.
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so a null argument reaches native code as a null pointer
  /// instead of throwing here.
  /// </summary>
  internal static HandleRef getCPtr(NIIVisitor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Can be called more than once. After the first run the handle is zero and swigCMemOwn is false,
  /// so later calls only reach base.Dispose.
  /// </summary>
  protected override void Dispose(bool disposing) {
    // The lock stops two threads from both seeing a nonzero owned handle and deleting the native
    // object twice.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // swigCMemOwn is a single inherited field. Clearing it before the delete means the base
          // Dispose sees false and only zeroes its own handle, so the object is deleted once.
          swigCMemOwn = false;
          quadariaPINVOKE.delete_NIIVisitor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs whether or not this level owned the object, so every level of the hierarchy drops its
      // handle.
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Fullest form, with both state vectors, nii_lt0 and nii_rotation. Each shorter overload drops
  /// trailing arguments and calls a separate native constructor, so the values for omitted
  /// arguments are chosen natively. All of these constructors pass ownership true.
  /// </summary>
  public NIIVisitor(Model model, SWIGTYPE_p_std__vectorT_ModelState_p_t model_states_NII_source, SWIGTYPE_p_std__vectorT_ModelState_p_t model_states_NII_target, bool nii_lt0, double nii_rotation) : this(quadariaPINVOKE.new_NIIVisitor__SWIG_0(Model.getCPtr(model), SWIGTYPE_p_std__vectorT_ModelState_p_t.getCPtr(model_states_NII_source), SWIGTYPE_p_std__vectorT_ModelState_p_t.getCPtr(model_states_NII_target), nii_lt0, nii_rotation), true) {
    // The native constructor records a failure instead of throwing across the boundary, and this
    // check turns that record into a managed exception.
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public NIIVisitor(Model model, SWIGTYPE_p_std__vectorT_ModelState_p_t model_states_NII_source, SWIGTYPE_p_std__vectorT_ModelState_p_t model_states_NII_target, bool nii_lt0) : this(quadariaPINVOKE.new_NIIVisitor__SWIG_1(Model.getCPtr(model), SWIGTYPE_p_std__vectorT_ModelState_p_t.getCPtr(model_states_NII_source), SWIGTYPE_p_std__vectorT_ModelState_p_t.getCPtr(model_states_NII_target), nii_lt0), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public NIIVisitor(Model model, SWIGTYPE_p_std__vectorT_ModelState_p_t model_states_NII_source, SWIGTYPE_p_std__vectorT_ModelState_p_t model_states_NII_target) : this(quadariaPINVOKE.new_NIIVisitor__SWIG_2(Model.getCPtr(model), SWIGTYPE_p_std__vectorT_ModelState_p_t.getCPtr(model_states_NII_source), SWIGTYPE_p_std__vectorT_ModelState_p_t.getCPtr(model_states_NII_target)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// From here the overloads take only a source state vector and no target vector.
  /// </summary>
  public NIIVisitor(Model model, SWIGTYPE_p_std__vectorT_ModelState_p_t model_states_NII_source, bool nii_lt0, double nii_rotation) : this(quadariaPINVOKE.new_NIIVisitor__SWIG_3(Model.getCPtr(model), SWIGTYPE_p_std__vectorT_ModelState_p_t.getCPtr(model_states_NII_source), nii_lt0, nii_rotation), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public NIIVisitor(Model model, SWIGTYPE_p_std__vectorT_ModelState_p_t model_states_NII_source, bool nii_lt0) : this(quadariaPINVOKE.new_NIIVisitor__SWIG_4(Model.getCPtr(model), SWIGTYPE_p_std__vectorT_ModelState_p_t.getCPtr(model_states_NII_source), nii_lt0), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public NIIVisitor(Model model, SWIGTYPE_p_std__vectorT_ModelState_p_t model_states_NII_source) : this(quadariaPINVOKE.new_NIIVisitor__SWIG_5(Model.getCPtr(model), SWIGTYPE_p_std__vectorT_ModelState_p_t.getCPtr(model_states_NII_source)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// These three overloads take a single ModelState as the source instead of a vector.
  /// </summary>
  public NIIVisitor(Model model, ModelState model_state_NII_source, bool nii_lt0, double nii_rotation) : this(quadariaPINVOKE.new_NIIVisitor__SWIG_6(Model.getCPtr(model), ModelState.getCPtr(model_state_NII_source), nii_lt0, nii_rotation), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public NIIVisitor(Model model, ModelState model_state_NII_source, bool nii_lt0) : this(quadariaPINVOKE.new_NIIVisitor__SWIG_7(Model.getCPtr(model), ModelState.getCPtr(model_state_NII_source), nii_lt0), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public NIIVisitor(Model model, ModelState model_state_NII_source) : this(quadariaPINVOKE.new_NIIVisitor__SWIG_8(Model.getCPtr(model), ModelState.getCPtr(model_state_NII_source)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Each visit overload forwards to its own native entry point, chosen by the static type of the
  /// argument. A null element reaches native code as a zero handle.
  /// </summary>
  public override void visit(Model model) {
    quadariaPINVOKE.NIIVisitor_visit__SWIG_0(swigCPtr, Model.getCPtr(model));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void visit(Beam3D elem) {
    quadariaPINVOKE.NIIVisitor_visit__SWIG_1(swigCPtr, Beam3D.getCPtr(elem));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void visit(Truss3D elem) {
    quadariaPINVOKE.NIIVisitor_visit__SWIG_2(swigCPtr, Truss3D.getCPtr(elem));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void visit(Spring3D elem) {
    quadariaPINVOKE.NIIVisitor_visit__SWIG_3(swigCPtr, Spring3D.getCPtr(elem));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void visit(TriShell3D elem) {
    quadariaPINVOKE.NIIVisitor_visit__SWIG_4(swigCPtr, TriShell3D.getCPtr(elem));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Both values are read straight from the native visitor. Nothing is computed on the managed
  /// side.
  /// </summary>
  public double incNIINorm2() {
    double ret = quadariaPINVOKE.NIIVisitor_incNIINorm2(swigCPtr);
    return ret;
  }

  public double nIINorm2() {
    double ret = quadariaPINVOKE.NIIVisitor_nIINorm2(swigCPtr);
    return ret;
  }

}

}

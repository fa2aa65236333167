/*
 * Wraps a native visitor derived from ParallelElementVisitor, built for one model, model state and
 * load-case index, optionally with a lambda value. The visit overloads hand a whole Model, or a
 * single Beam3D, Truss3D, Spring3D or TriShell3D, to the matching native routine. The energy
 * getters then read elastic, axial and bending values back, either for one element index or
 * without an index. Native errors raised during construction or visiting are rethrown here.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class EnergyVisitor : ParallelElementVisitor {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer while swigCPtr keeps this type's pointer; the two layers
  /// share one ownership flag.
  /// </summary>
  internal EnergyVisitor(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.EnergyVisitor_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static new HandleRef getCPtr(EnergyVisitor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes through this type's entry point if owned, clearing the flag first so that the chained
  /// base Dispose only zeroes its handle.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_EnergyVisitor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The overload without lambda calls a different native constructor instead of supplying a value
  /// here. Both overloads take ownership and rethrow a native error after construction.
  /// </summary>
  public EnergyVisitor(Model model, ModelState model_state, int lc_ind, double lambda) : this(quadariaPINVOKE.new_EnergyVisitor__SWIG_0(Model.getCPtr(model), ModelState.getCPtr(model_state), lc_ind, lambda), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public EnergyVisitor(Model model, ModelState model_state, int lc_ind) : this(quadariaPINVOKE.new_EnergyVisitor__SWIG_1(Model.getCPtr(model), ModelState.getCPtr(model_state), lc_ind), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void visit(Model model) {
    quadariaPINVOKE.EnergyVisitor_visit__SWIG_0(swigCPtr, Model.getCPtr(model));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void visit(Beam3D elem) {
    quadariaPINVOKE.EnergyVisitor_visit__SWIG_1(swigCPtr, Beam3D.getCPtr(elem));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void visit(Truss3D elem) {
    quadariaPINVOKE.EnergyVisitor_visit__SWIG_2(swigCPtr, Truss3D.getCPtr(elem));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void visit(Spring3D elem) {
    quadariaPINVOKE.EnergyVisitor_visit__SWIG_3(swigCPtr, Spring3D.getCPtr(elem));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override void visit(TriShell3D elem) {
    quadariaPINVOKE.EnergyVisitor_visit__SWIG_4(swigCPtr, TriShell3D.getCPtr(elem));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The energy getters do not check for a pending native exception, and elem_ind is forwarded
  /// without a managed range check.
  /// </summary>
  public double elasticEnergy(int elem_ind) {
    double ret = quadariaPINVOKE.EnergyVisitor_elasticEnergy__SWIG_0(swigCPtr, elem_ind);
    return ret;
  }

  public double axialEnergy(int elem_ind) {
    double ret = quadariaPINVOKE.EnergyVisitor_axialEnergy__SWIG_0(swigCPtr, elem_ind);
    return ret;
  }

  public double bendingEnergy(int elem_ind) {
    double ret = quadariaPINVOKE.EnergyVisitor_bendingEnergy__SWIG_0(swigCPtr, elem_ind);
    return ret;
  }

  public double elasticEnergy() {
    double ret = quadariaPINVOKE.EnergyVisitor_elasticEnergy__SWIG_1(swigCPtr);
    return ret;
  }

  public double axialEnergy() {
    double ret = quadariaPINVOKE.EnergyVisitor_axialEnergy__SWIG_1(swigCPtr);
    return ret;
  }

  public double bendingEnergy() {
    double ret = quadariaPINVOKE.EnergyVisitor_bendingEnergy__SWIG_1(swigCPtr);
    return ret;
  }

}

}

/*
 * Wraps a native load-information object built from a straight-line element and its state, and
 * reads values from it at a position along the element. A caller sets the position with setPos or
 * setPosAndCheckForBoundary, then reads the per-position values and the boundary flags. Every
 * getter returns a value straight from native code; the vector getters wrap native memory without
 * taking ownership.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class Truss3DLoadInfo : ElementStraightLineLoadInfo {
  /// <summary>
  /// Derived-type pointer alongside the base's upcast pointer.
  /// </summary>
  private HandleRef swigCPtr;

  internal Truss3DLoadInfo(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.Truss3DLoadInfo_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle passed to native code.
  /// </summary>
  internal static HandleRef getCPtr(Truss3DLoadInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clearing the ownership flag first and zeroing the handle afterwards let this level run safely
  /// more than once, before the base releases its part.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_Truss3DLoadInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Takes the element and state as base-type wrappers; a native construction error is rethrown
  /// after the owning wrapper exists.
  /// </summary>
  public Truss3DLoadInfo(ElementStraightLine element, ElementStraightLineState state) : this(quadariaPINVOKE.new_Truss3DLoadInfo(ElementStraightLine.getCPtr(element), ElementStraightLineState.getCPtr(state)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// aj, bjy and bjz return non-owning SWIGTYPE_p_VecReal6 wrappers, so disposing them frees
  /// nothing.
  /// </summary>
  public override SWIGTYPE_p_VecReal6 aj() {
    SWIGTYPE_p_VecReal6 ret = new SWIGTYPE_p_VecReal6(quadariaPINVOKE.Truss3DLoadInfo_aj(swigCPtr), false);
    return ret;
  }

  public override SWIGTYPE_p_VecReal6 bjy() {
    SWIGTYPE_p_VecReal6 ret = new SWIGTYPE_p_VecReal6(quadariaPINVOKE.Truss3DLoadInfo_bjy(swigCPtr), false);
    return ret;
  }

  public override SWIGTYPE_p_VecReal6 bjz() {
    SWIGTYPE_p_VecReal6 ret = new SWIGTYPE_p_VecReal6(quadariaPINVOKE.Truss3DLoadInfo_bjz(swigCPtr), false);
    return ret;
  }

  public override double ky() {
    double ret = quadariaPINVOKE.Truss3DLoadInfo_ky(swigCPtr);
    return ret;
  }

  public override double kz() {
    double ret = quadariaPINVOKE.Truss3DLoadInfo_kz(swigCPtr);
    return ret;
  }

  public override double gammay() {
    double ret = quadariaPINVOKE.Truss3DLoadInfo_gammay(swigCPtr);
    return ret;
  }

  public override double gammaz() {
    double ret = quadariaPINVOKE.Truss3DLoadInfo_gammaz(swigCPtr);
    return ret;
  }

  public override double nII() {
    double ret = quadariaPINVOKE.Truss3DLoadInfo_nII(swigCPtr);
    return ret;
  }

  /// <summary>
  /// setPos forwards pos unchanged; the two setters call different native functions, and neither
  /// checks for a pending exception.
  /// </summary>
  public override void setPos(double pos) {
    quadariaPINVOKE.Truss3DLoadInfo_setPos(swigCPtr, pos);
  }

  public override void setPosAndCheckForBoundary(double pos) {
    quadariaPINVOKE.Truss3DLoadInfo_setPosAndCheckForBoundary(swigCPtr, pos);
  }

  public override double length() {
    double ret = quadariaPINVOKE.Truss3DLoadInfo_length(swigCPtr);
    return ret;
  }

  public override double invEIy() {
    double ret = quadariaPINVOKE.Truss3DLoadInfo_invEIy(swigCPtr);
    return ret;
  }

  public override double invGAz() {
    double ret = quadariaPINVOKE.Truss3DLoadInfo_invGAz(swigCPtr);
    return ret;
  }

  public override double invEIz() {
    double ret = quadariaPINVOKE.Truss3DLoadInfo_invEIz(swigCPtr);
    return ret;
  }

  public override double invGAy() {
    double ret = quadariaPINVOKE.Truss3DLoadInfo_invGAy(swigCPtr);
    return ret;
  }

  /// <summary>
  /// onBoundary and onBoundaryNodeIndex read native state directly, with no managed-side caching.
  /// </summary>
  public override bool onBoundary() {
    bool ret = quadariaPINVOKE.Truss3DLoadInfo_onBoundary(swigCPtr);
    return ret;
  }

  public override int onBoundaryNodeIndex() {
    int ret = quadariaPINVOKE.Truss3DLoadInfo_onBoundaryNodeIndex(swigCPtr);
    return ret;
  }

}

}

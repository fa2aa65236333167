/*
 * Wraps a native load-information object built from a straight-line element, its state and eight
 * section values. It exposes two six-component vectors, four inverse values and two position
 * setters. Like the other wrappers here, it keeps its own pointer and hands an upcast pointer to
 * Truss3DLoadInfo. When it owns the native object, Dispose deletes it exactly once.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class Beam3DLoadInfo : Truss3DLoadInfo {
  private HandleRef swigCPtr;

  internal Beam3DLoadInfo(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.Beam3DLoadInfo_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Beam3DLoadInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes through this class's entry point and clears ownership first, so the following
  /// base.Dispose only drops the base pointer.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_Beam3DLoadInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// An error raised while building the native object is rethrown here, after the owning wrapper
  /// exists.
  /// </summary>
  public Beam3DLoadInfo(ElementStraightLine elem, ElementStraightLineState state, double E, double G, double Iy, double Iz, double ky, double kz, double Ay, double Az) : this(quadariaPINVOKE.new_Beam3DLoadInfo(ElementStraightLine.getCPtr(elem), ElementStraightLineState.getCPtr(state), E, G, Iy, Iz, ky, kz, Ay, Az), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The vector is wrapped with ownership false, so disposing the result frees nothing. The same
  /// holds for bjz.
  /// </summary>
  public override SWIGTYPE_p_VecReal6 bjy() {
    SWIGTYPE_p_VecReal6 ret = new SWIGTYPE_p_VecReal6(quadariaPINVOKE.Beam3DLoadInfo_bjy(swigCPtr), false);
    return ret;
  }

  public override SWIGTYPE_p_VecReal6 bjz() {
    SWIGTYPE_p_VecReal6 ret = new SWIGTYPE_p_VecReal6(quadariaPINVOKE.Beam3DLoadInfo_bjz(swigCPtr), false);
    return ret;
  }

  /// <summary>
  /// Each inverse value is read back from the native object on every call; this wrapper stores none
  /// of them.
  /// </summary>
  public override double invEIy() {
    double ret = quadariaPINVOKE.Beam3DLoadInfo_invEIy(swigCPtr);
    return ret;
  }

  public override double invGAz() {
    double ret = quadariaPINVOKE.Beam3DLoadInfo_invGAz(swigCPtr);
    return ret;
  }

  public override double invEIz() {
    double ret = quadariaPINVOKE.Beam3DLoadInfo_invEIz(swigCPtr);
    return ret;
  }

  public override double invGAy() {
    double ret = quadariaPINVOKE.Beam3DLoadInfo_invGAy(swigCPtr);
    return ret;
  }

  public override void setPos(double pos) {
    quadariaPINVOKE.Beam3DLoadInfo_setPos(swigCPtr, pos);
  }

  /// <summary>
  /// Differs from setPos only in the native entry point it calls.
  /// </summary>
  public override void setPosAndCheckForBoundary(double pos) {
    quadariaPINVOKE.Beam3DLoadInfo_setPosAndCheckForBoundary(swigCPtr, pos);
  }

}

}

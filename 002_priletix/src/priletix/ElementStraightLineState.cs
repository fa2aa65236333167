/*
 * Wraps the native state of a straight-line element, derived from ElementState. Like the element
 * wrapper, it passes an upcast pointer to its base and keeps its own. The methods copy or assign
 * state, read axial forces and current length, and reset the state through init.
 */
using System;
using System.Runtime.InteropServices;

namespace priletix {
  public class ElementStraightLineState : ElementState {
    private HandleRef swigCPtr;

    /// <summary>
    /// The ownership flag is stored by ElementState; only the upcast pointer goes to the base.
    /// </summary>
    internal ElementStraightLineState(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.ElementStraightLineState_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(ElementStraightLineState obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Frees this type's native object at most once, then lets ElementState release its own handle.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            quadariaPINVOKE.delete_ElementStraightLineState(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Returns a non-owning wrapper around whatever the native assignment returns. Disposing it
    /// frees nothing, and a pending native error is rethrown instead.
    /// </summary>
    public ElementStraightLineState assign(ElementStraightLineState arg) {
      ElementStraightLineState ret = new ElementStraightLineState(quadariaPINVOKE.ElementStraightLineState_assign(swigCPtr, ElementStraightLineState.getCPtr(arg)), false);
      if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void copy(ElementState orig, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
      quadariaPINVOKE.ElementStraightLineState_copy__SWIG_0(swigCPtr, ElementState.getCPtr(orig), SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
      if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    }

    public void copy(ElementState orig) {
      quadariaPINVOKE.ElementStraightLineState_copy__SWIG_1(swigCPtr, ElementState.getCPtr(orig));
      if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// ind selects the force vector on the native side. The result is owned by the returned
    /// wrapper, unlike the vectors from ElementStraightLineLoadInfo.
    /// </summary>
    public override SWIGTYPE_p_VecReal6 globalForce(int ind) {
      SWIGTYPE_p_VecReal6 ret = new SWIGTYPE_p_VecReal6(quadariaPINVOKE.ElementStraightLineState_globalForce(swigCPtr, ind), true);
      return ret;
    }

    /// <summary>
    /// L is passed through unchanged; the returned native vector is owned by the wrapper.
    /// </summary>
    public SWIGTYPE_p_VecReal dispItrNatural(double L) {
      SWIGTYPE_p_VecReal ret = new SWIGTYPE_p_VecReal(quadariaPINVOKE.ElementStraightLineState_dispItrNatural(swigCPtr, L), true);
      return ret;
    }

    public override double axialNormalForce() {
      double ret = quadariaPINVOKE.ElementStraightLineState_axialNormalForce(swigCPtr);
      return ret;
    }

    public double externalAxialNormalForce() {
      double ret = quadariaPINVOKE.ElementStraightLineState_externalAxialNormalForce(swigCPtr);
      return ret;
    }

    public double currentLength() {
      double ret = quadariaPINVOKE.ElementStraightLineState_currentLength(swigCPtr);
      return ret;
    }

    /// <summary>
    /// No pending-exception check follows this call.
    /// </summary>
    public override void init() {
      quadariaPINVOKE.ElementStraightLineState_init(swigCPtr);
    }
  }
}

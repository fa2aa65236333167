/*
 * Wraps a native load-information object for a straight-line element. It has no managed base
 * class, so it handles its own ownership flag, finalizer and disposal. Getters read
 * stiffness-inverse terms, coefficients, the current position and boundary status from the native
 * object, and the two setters move that position.
 */
using System;
using System.Runtime.InteropServices;

namespace priletix {
  public class ElementStraightLineLoadInfo : IDisposable {
    private HandleRef swigCPtr;
    /// <summary>
    /// When true, Dispose deletes the native object. It is public, so outside code can hand
    /// ownership elsewhere.
    /// </summary>
    public bool swigCMemOwn;

    internal ElementStraightLineLoadInfo(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(ElementStraightLineLoadInfo obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// The finalizer calls Dispose(false), so an undisposed owned instance is still freed when
    /// collected.
    /// </summary>
    ~ElementStraightLineLoadInfo() {
      Dispose(false);
    }

    /// <summary>
    /// Once disposed explicitly, finalization is suppressed, because the handle is already zero.
    /// </summary>
    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// The same pattern as in the element wrappers: clear the flag, delete, then zero the handle
    /// under the lock.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            quadariaPINVOKE.delete_ElementStraightLineLoadInfo(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    /// <summary>
    /// The vectors from aj, bjy and bjz are wrapped with ownership false; disposing them never
    /// frees native memory.
    /// </summary>
    public virtual SWIGTYPE_p_VecReal6 aj() {
      SWIGTYPE_p_VecReal6 ret = new SWIGTYPE_p_VecReal6(quadariaPINVOKE.ElementStraightLineLoadInfo_aj(swigCPtr), false);
      return ret;
    }

    public virtual SWIGTYPE_p_VecReal6 bjy() {
      SWIGTYPE_p_VecReal6 ret = new SWIGTYPE_p_VecReal6(quadariaPINVOKE.ElementStraightLineLoadInfo_bjy(swigCPtr), false);
      return ret;
    }

    public virtual SWIGTYPE_p_VecReal6 bjz() {
      SWIGTYPE_p_VecReal6 ret = new SWIGTYPE_p_VecReal6(quadariaPINVOKE.ElementStraightLineLoadInfo_bjz(swigCPtr), false);
      return ret;
    }

    public virtual double ky() {
      double ret = quadariaPINVOKE.ElementStraightLineLoadInfo_ky(swigCPtr);
      return ret;
    }

    public virtual double kz() {
      double ret = quadariaPINVOKE.ElementStraightLineLoadInfo_kz(swigCPtr);
      return ret;
    }

    public virtual double gammay() {
      double ret = quadariaPINVOKE.ElementStraightLineLoadInfo_gammay(swigCPtr);
      return ret;
    }

    public virtual double gammaz() {
      double ret = quadariaPINVOKE.ElementStraightLineLoadInfo_gammaz(swigCPtr);
      return ret;
    }

    public virtual double nII() {
      double ret = quadariaPINVOKE.ElementStraightLineLoadInfo_nII(swigCPtr);
      return ret;
    }

    /// <summary>
    /// setPos and setPosAndCheckForBoundary call distinct native entry points. Neither checks for
    /// native exceptions.
    /// </summary>
    public virtual void setPos(double pos) {
      quadariaPINVOKE.ElementStraightLineLoadInfo_setPos(swigCPtr, pos);
    }

    public virtual void setPosAndCheckForBoundary(double pos) {
      quadariaPINVOKE.ElementStraightLineLoadInfo_setPosAndCheckForBoundary(swigCPtr, pos);
    }

    public virtual double pos() {
      double ret = quadariaPINVOKE.ElementStraightLineLoadInfo_pos(swigCPtr);
      return ret;
    }

    public virtual double length() {
      double ret = quadariaPINVOKE.ElementStraightLineLoadInfo_length(swigCPtr);
      return ret;
    }

    public virtual double relative_endpoint_distance() {
      double ret = quadariaPINVOKE.ElementStraightLineLoadInfo_relative_endpoint_distance(swigCPtr);
      return ret;
    }

    public virtual double invEIy() {
      double ret = quadariaPINVOKE.ElementStraightLineLoadInfo_invEIy(swigCPtr);
      return ret;
    }

    public virtual double invGAz() {
      double ret = quadariaPINVOKE.ElementStraightLineLoadInfo_invGAz(swigCPtr);
      return ret;
    }

    public virtual double invEIz() {
      double ret = quadariaPINVOKE.ElementStraightLineLoadInfo_invEIz(swigCPtr);
      return ret;
    }

    public virtual double invGAy() {
      double ret = quadariaPINVOKE.ElementStraightLineLoadInfo_invGAy(swigCPtr);
      return ret;
    }

    /// <summary>
    /// onBoundary and onBoundaryNodeIndex report what the native side holds for the current
    /// position.
    /// </summary>
    public virtual bool onBoundary() {
      bool ret = quadariaPINVOKE.ElementStraightLineLoadInfo_onBoundary(swigCPtr);
      return ret;
    }

    public virtual int onBoundaryNodeIndex() {
      int ret = quadariaPINVOKE.ElementStraightLineLoadInfo_onBoundaryNodeIndex(swigCPtr);
      return ret;
    }

    /// <summary>
    /// Read once from the native library when the type is initialized; it does not change
    /// afterwards.
    /// </summary>
    public static readonly int maxDegAj = quadariaPINVOKE.ElementStraightLineLoadInfo_maxDegAj_get();
  }
}

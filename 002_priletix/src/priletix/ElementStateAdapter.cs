/*
 * Wraps a native element state adapter whose virtual getters return local forces and displacements
 * per index, natural displacements and internal forces, a shallow-arch strain value, a coordinate
 * system and an incremental flag. It has only an internal constructor, so instances come from
 * native pointers wrapped by code in this namespace. forceLoc, dispLoc and coosys return wrappers
 * that own and delete their results, while dispNat and fintNat return borrowed ones.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class ElementStateAdapter : IDisposable {
  private HandleRef swigCPtr;
  public bool swigCMemOwn;

  internal ElementStateAdapter(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ElementStateAdapter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ElementStateAdapter() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Dispose and the finalizer share this path; after the first call the handle is zero and nothing
  /// more happens.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_ElementStateAdapter(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public  virtual SWIGTYPE_p_VecReal6 forceLoc(int ind) {
    // Owned result; the index goes to native code unchecked.
    SWIGTYPE_p_VecReal6 ret = new SWIGTYPE_p_VecReal6(quadariaPINVOKE.ElementStateAdapter_forceLoc(swigCPtr, ind), true);
    return ret;
  }

  public  virtual SWIGTYPE_p_VecReal6 dispLoc(int ind) {
    SWIGTYPE_p_VecReal6 ret = new SWIGTYPE_p_VecReal6(quadariaPINVOKE.ElementStateAdapter_dispLoc(swigCPtr, ind), true);
    return ret;
  }

  public virtual SWIGTYPE_p_VecReal12 dispNat() {
    // Borrowed result: ownership is false, so the native vector is never deleted through it.
    SWIGTYPE_p_VecReal12 ret = new SWIGTYPE_p_VecReal12(quadariaPINVOKE.ElementStateAdapter_dispNat(swigCPtr), false);
    return ret;
  }

  public virtual double shallowArchStrain() {
    double ret = quadariaPINVOKE.ElementStateAdapter_shallowArchStrain(swigCPtr);
    return ret;
  }

  public virtual CooSys coosys() {
    CooSys ret = new CooSys(quadariaPINVOKE.ElementStateAdapter_coosys(swigCPtr), true);
    return ret;
  }

  public virtual bool isIncremental() {
    bool ret = quadariaPINVOKE.ElementStateAdapter_isIncremental(swigCPtr);
    return ret;
  }

  public virtual SWIGTYPE_p_VecReal12 fintNat() {
    SWIGTYPE_p_VecReal12 ret = new SWIGTYPE_p_VecReal12(quadariaPINVOKE.ElementStateAdapter_fintNat(swigCPtr), false);
    return ret;
  }

}

}

/*
 * Base wrapper for an element under optimization. optimize takes a force collection and two native
 * int pointers. The query methods report a cross-section, an id, an element list and
 * crushed-concrete state. Wrappers returned by these queries do not own their native objects.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class CSOptiElement : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Derived wrappers' Dispose methods clear this flag before deleting, so the Dispose here
  /// afterwards only zeroes its handle.
  /// </summary>
  public bool swigCMemOwn;

  internal CSOptiElement(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CSOptiElement obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CSOptiElement() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_CSOptiElement(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The two counts are passed as raw native int pointers rather than C# out parameters, and a null
  /// wrapper becomes a zero pointer. CSOptiElement_FamilyBased overrides this with its own entry.
  /// </summary>
  public virtual void optimize(CSForceCollection action, SWIGTYPE_p_int n_changes, SWIGTYPE_p_int n_insufficient) {
    quadariaPINVOKE.CSOptiElement_optimize(swigCPtr, CSForceCollection.getCPtr(action), SWIGTYPE_p_int.getCPtr(n_changes), SWIGTYPE_p_int.getCPtr(n_insufficient));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns null when the native result is zero, and otherwise a non-owning wrapper.
  /// </summary>
  public ElementCroSec optiCrosec() {
    IntPtr cPtr = quadariaPINVOKE.CSOptiElement_optiCrosec(swigCPtr);
    ElementCroSec ret = (cPtr == IntPtr.Zero) ? null : new ElementCroSec(cPtr, false);
    return ret;
  }

  public int optiUid() {
    int ret = quadariaPINVOKE.CSOptiElement_optiUid(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The vector wrapper is non-owning, so disposing it leaves the native list intact.
  /// </summary>
  public VectElem elems() {
    VectElem ret = new VectElem(quadariaPINVOKE.CSOptiElement_elems(swigCPtr), false);
    return ret;
  }

  public virtual void setElementCroSec(ElementCroSec _crosec) {
    quadariaPINVOKE.CSOptiElement_setElementCroSec(swigCPtr, ElementCroSec.getCPtr(_crosec));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool crosecHasChanged() {
    bool ret = quadariaPINVOKE.CSOptiElement_crosecHasChanged(swigCPtr);
    return ret;
  }

  public virtual bool concreteCrushed() {
    bool ret = quadariaPINVOKE.CSOptiElement_concreteCrushed(swigCPtr);
    return ret;
  }

  public virtual int nConcreteCrushed() {
    int ret = quadariaPINVOKE.CSOptiElement_nConcreteCrushed(swigCPtr);
    return ret;
  }

}

}

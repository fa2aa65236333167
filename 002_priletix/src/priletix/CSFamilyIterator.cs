/*
 * Base wrapper for native iterators over a vector of family items. It is built from the vector's
 * pointer, and derived wrappers pass an upcast pointer through the internal constructor. Both
 * clone overloads return non-owning wrappers. currentItemSuffices, sufficientItemEncountered and
 * lastSufficientCroSecItem forward straight to the native iterator with no checks here. Dispose
 * deletes the native iterator only when swigCMemOwn is set.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class CSFamilyIterator : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Derived wrappers clear this flag in their own Dispose before calling the base, so only one
  /// delete happens per object.
  /// </summary>
  public bool swigCMemOwn;

  internal CSFamilyIterator(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CSFamilyIterator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CSFamilyIterator() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_CSFamilyIterator(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public CSFamilyIterator(SWIGTYPE_p_std__vectorT_CroSecDesign__CSFamilyItem_t vec) : this(quadariaPINVOKE.new_CSFamilyIterator(SWIGTYPE_p_std__vectorT_CroSecDesign__CSFamilyItem_t.getCPtr(vec)), true) {
  }

  public virtual CSFamilyIterator clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.CSFamilyIterator_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    // This always builds a base-class wrapper. The derived classes override clone so that their
    // copies come back as their own wrapper type.
    CSFamilyIterator ret = (cPtr == IntPtr.Zero) ? null : new CSFamilyIterator(cPtr, false);
    return ret;
  }

  public virtual CSFamilyIterator clone() {
    IntPtr cPtr = quadariaPINVOKE.CSFamilyIterator_clone__SWIG_1(swigCPtr);
    CSFamilyIterator ret = (cPtr == IntPtr.Zero) ? null : new CSFamilyIterator(cPtr, false);
    return ret;
  }

  public void currentItemSuffices() {
    quadariaPINVOKE.CSFamilyIterator_currentItemSuffices(swigCPtr);
  }

  public CSFamilyItem lastSufficientCroSecItem() {
    // The item is wrapped with ownership false and without a zero-pointer check, so disposing it
    // never deletes the native item.
    CSFamilyItem ret = new CSFamilyItem(quadariaPINVOKE.CSFamilyIterator_lastSufficientCroSecItem(swigCPtr), false);
    return ret;
  }

  public bool sufficientItemEncountered() {
    bool ret = quadariaPINVOKE.CSFamilyIterator_sufficientItemEncountered(swigCPtr);
    return ret;
  }

}

}

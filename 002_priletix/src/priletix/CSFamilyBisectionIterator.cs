/*
 * Wraps a native bisection iterator that derives from CSFamilyIterator. It keeps its own pointer
 * in swigCPtr and gives an upcast pointer to the base, so inherited calls act on the base view of
 * the same object. first, next, currentItem and isDone forward to the native iterator. The clone
 * overloads return wrappers that do not own the copy. Dispose deletes through the derived handle
 * when owned, then calls the base, which finds the flag already cleared and only zeroes its own
 * handle.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class CSFamilyBisectionIterator : CSFamilyIterator {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base constructor receives the pointer converted to the base type. The unconverted pointer
  /// is stored separately in this class's swigCPtr.
  /// </summary>
  internal CSFamilyBisectionIterator(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.CSFamilyBisectionIterator_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CSFamilyBisectionIterator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // swigCMemOwn is the base's field and both classes share it. Clearing it here stops
          // base.Dispose from deleting the same native object a second time.
          swigCMemOwn = false;
          quadariaPINVOKE.delete_CSFamilyBisectionIterator(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // base.Dispose runs even when this handle was already zero, so the base handle is cleared on
      // every path.
      base.Dispose(disposing);
    }
  }

  public CSFamilyBisectionIterator(SWIGTYPE_p_std__vectorT_CroSecDesign__CSFamilyItem_t vec) : this(quadariaPINVOKE.new_CSFamilyBisectionIterator(SWIGTYPE_p_std__vectorT_CroSecDesign__CSFamilyItem_t.getCPtr(vec)), true) {
  }

  public override CSFamilyIterator clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.CSFamilyBisectionIterator_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    // The clone is wrapped with ownership false, so this wrapper never deletes the copied native
    // iterator.
    CSFamilyBisectionIterator ret = (cPtr == IntPtr.Zero) ? null : new CSFamilyBisectionIterator(cPtr, false);
    return ret;
  }

  public override CSFamilyIterator clone() {
    IntPtr cPtr = quadariaPINVOKE.CSFamilyBisectionIterator_clone__SWIG_1(swigCPtr);
    CSFamilyBisectionIterator ret = (cPtr == IntPtr.Zero) ? null : new CSFamilyBisectionIterator(cPtr, false);
    return ret;
  }

  public virtual void first() {
    quadariaPINVOKE.CSFamilyBisectionIterator_first(swigCPtr);
  }

  public virtual void next() {
    quadariaPINVOKE.CSFamilyBisectionIterator_next(swigCPtr);
  }

  public virtual CSFamilyItem currentItem() {
    // currentItem wraps the result as owned, so disposing or finalizing it deletes that native
    // item. lastSufficientCroSecItem in the base class does the opposite and passes false.
    CSFamilyItem ret = new CSFamilyItem(quadariaPINVOKE.CSFamilyBisectionIterator_currentItem(swigCPtr), true);
    return ret;
  }

  public virtual bool isDone() {
    bool ret = quadariaPINVOKE.CSFamilyBisectionIterator_isDone(swigCPtr);
    return ret;
  }

}

}

/*
 * Wraps a native linear iterator, a CSFamilyIterator subtype built from an item vector. Like the
 * bisection wrapper, it holds its own pointer and hands the upcast one to the base class. The
 * clone overloads return non-owning linear wrappers, and isDone forwards to the native iterator.
 * Dispose deletes through the derived handle when owned, then calls the base, which sees the
 * ownership flag already false and only zeroes its handle.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class CSFamilyLinearIterator : CSFamilyIterator {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base constructor stores the upcast pointer, while swigCPtr below keeps the derived one for
  /// this class's own native calls.
  /// </summary>
  internal CSFamilyLinearIterator(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.CSFamilyLinearIterator_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CSFamilyLinearIterator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        // Clearing the shared flag before the delete keeps base.Dispose from deleting the object
        // again.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_CSFamilyLinearIterator(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public CSFamilyLinearIterator(SWIGTYPE_p_std__vectorT_CroSecDesign__CSFamilyItem_t vec) : this(quadariaPINVOKE.new_CSFamilyLinearIterator(SWIGTYPE_p_std__vectorT_CroSecDesign__CSFamilyItem_t.getCPtr(vec)), true) {
  }

  public override CSFamilyIterator clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.CSFamilyLinearIterator_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    // Ownership false means the cloned native iterator is never freed by this wrapper. A zero
    // pointer gives null.
    CSFamilyLinearIterator ret = (cPtr == IntPtr.Zero) ? null : new CSFamilyLinearIterator(cPtr, false);
    return ret;
  }

  public override CSFamilyIterator clone() {
    IntPtr cPtr = quadariaPINVOKE.CSFamilyLinearIterator_clone__SWIG_1(swigCPtr);
    CSFamilyLinearIterator ret = (cPtr == IntPtr.Zero) ? null : new CSFamilyLinearIterator(cPtr, false);
    return ret;
  }

  /// <summary>
  /// isDone is declared virtual here and does not override anything in the base wrapper, so it is
  /// resolved by this class's type.
  /// </summary>
  public virtual bool isDone() {
    bool ret = quadariaPINVOKE.CSFamilyLinearIterator_isDone(swigCPtr);
    return ret;
  }

}

}

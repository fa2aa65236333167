/*
 * Wraps a native item that pairs an ElementCroSec with an int uid. The public constructor creates
 * the item from both values and owns it. The crosec and uid properties read and write the native
 * fields on every access, so nothing is cached on the C# side. Dispose deletes the native item
 * only when the creator marked the wrapper as owning.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class CSFamilyItem : IDisposable {
  private HandleRef swigCPtr;
  public bool swigCMemOwn;

  internal CSFamilyItem(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CSFamilyItem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CSFamilyItem() {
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
          quadariaPINVOKE.delete_CSFamilyItem(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public CSFamilyItem(ElementCroSec crosec_, int uid_) : this(quadariaPINVOKE.new_CSFamilyItem(ElementCroSec.getCPtr(crosec_), uid_), true) {
  }

  public ElementCroSec crosec {
    set {
      // getCPtr turns a null value into a zero handle. Whether the native setter accepts that is
      // not decided here.
      quadariaPINVOKE.CSFamilyItem_crosec_set(swigCPtr, ElementCroSec.getCPtr(value));
    } 
    get {
      IntPtr cPtr = quadariaPINVOKE.CSFamilyItem_crosec_get(swigCPtr);
      // Each get builds a new non-owning ElementCroSec wrapper, so disposing it leaves the section
      // in place. A zero pointer gives null.
      ElementCroSec ret = (cPtr == IntPtr.Zero) ? null : new ElementCroSec(cPtr, false);
      return ret;
    } 
  }

  public int uid {
    set {
      quadariaPINVOKE.CSFamilyItem_uid_set(swigCPtr, value);
    } 
    get {
      int ret = quadariaPINVOKE.CSFamilyItem_uid_get(swigCPtr);
      return ret;
    } 
  }

}

}

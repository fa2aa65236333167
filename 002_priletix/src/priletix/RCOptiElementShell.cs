/*
 * Wraps a native optimisation element for shells and exposes three native queries: whether the
 * cross-section has changed, whether concrete is crushed, and how many crushed cases there are.
 * With no public constructor, C# gets instances only through subclasses or the internal
 * constructor that wraps an existing native pointer.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class RCOptiElementShell : CSOptiElement {
  private HandleRef swigCPtr;

  internal RCOptiElementShell(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.RCOptiElementShell_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(RCOptiElementShell obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_RCOptiElementShell(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// Each override sends the query to the RCOptiElementShell native entry point with this level's
  /// pointer.
  /// </summary>
  public override bool crosecHasChanged() {
    bool ret = quadariaPINVOKE.RCOptiElementShell_crosecHasChanged(swigCPtr);
    return ret;
  }

  public override bool concreteCrushed() {
    bool ret = quadariaPINVOKE.RCOptiElementShell_concreteCrushed(swigCPtr);
    return ret;
  }

  public override int nConcreteCrushed() {
    int ret = quadariaPINVOKE.RCOptiElementShell_nConcreteCrushed(swigCPtr);
    return ret;
  }

}

}

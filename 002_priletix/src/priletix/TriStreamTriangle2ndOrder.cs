/*
 * A derived triangle wrapper that keeps its own native pointer alongside the base's upcast pointer
 * and deletes through the derived native delete. Dispose deletes here first and clears the shared
 * ownership flag, so the base only zeroes its handle.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class TriStreamTriangle2ndOrder : TriStreamTriangle {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by the native upcast, while swigCPtr keeps the
  /// original pointer for derived calls.
  /// </summary>
  internal TriStreamTriangle2ndOrder(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.TriStreamTriangle2ndOrder_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static new HandleRef getCPtr(TriStreamTriangle2ndOrder obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Clearing swigCMemOwn before base.Dispose makes the base skip its own delete, so the native
  /// object is deleted only once.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_TriStreamTriangle2ndOrder(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public TriStreamTriangle2ndOrder(TriFace face, int elem_ind, VectInt node_ind, VectVec3d updated_nodal_pos) : this(quadariaPINVOKE.new_TriStreamTriangle2ndOrder(TriFace.getCPtr(face), elem_ind, VectInt.getCPtr(node_ind), VectVec3d.getCPtr(updated_nodal_pos)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

}

}

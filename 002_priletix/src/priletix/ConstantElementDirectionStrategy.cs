/*
 * Subclass of ElementDirectionStrategy whose elementDir override asks native code for a direction,
 * from an object built with a Vec3d at construction.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class ConstantElementDirectionStrategy : ElementDirectionStrategy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted by the upcast call, while this class keeps the
  /// original pointer for its own calls and its delete.
  /// </summary>
  internal ConstantElementDirectionStrategy(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.ConstantElementDirectionStrategy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ConstantElementDirectionStrategy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes through this class's handle using the inherited swigCMemOwn flag, clearing it first,
  /// then calls base.Dispose inside the same lock.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_ConstantElementDirectionStrategy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public ConstantElementDirectionStrategy(Vec3d dir) : this(quadariaPINVOKE.new_ConstantElementDirectionStrategy(Vec3d.getCPtr(dir)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override Vec3d elementDir(int i) {
    // The returned Vec3d is non-owning, so disposing it leaves the native vector alone.
    Vec3d ret = new Vec3d(quadariaPINVOKE.ConstantElementDirectionStrategy_elementDir(swigCPtr, i), false);
    return ret;
  }

}

}

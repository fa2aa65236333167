/*
 * Wraps a native strategy that supplies a direction for each element. It is built from direction
 * and position vectors, triangular shell elements and vertex nodes. elementDir(i) returns the
 * direction the native side holds for element i.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class NeaerstElementDirectionStrategy : ElementDirectionStrategy {
  private HandleRef swigCPtr;

  internal NeaerstElementDirectionStrategy(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.NeaerstElementDirectionStrategy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(NeaerstElementDirectionStrategy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_NeaerstElementDirectionStrategy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  /// <summary>
  /// The four collections are passed to the native constructor as handles; native errors are
  /// rethrown here.
  /// </summary>
  public NeaerstElementDirectionStrategy(VectVec3d dirs, VectVec3d pos, VectTriShell3D elems, SWIGTYPE_p_std__vectorT_geom__Vertex_p_t nodes) : this(quadariaPINVOKE.new_NeaerstElementDirectionStrategy(VectVec3d.getCPtr(dirs), VectVec3d.getCPtr(pos), VectTriShell3D.getCPtr(elems), SWIGTYPE_p_std__vectorT_geom__Vertex_p_t.getCPtr(nodes)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public override Vec3d elementDir(int i) {
    // The returned vector wrapper does not own its native data, so disposing it leaves the
    // strategy unchanged.
    Vec3d ret = new Vec3d(quadariaPINVOKE.NeaerstElementDirectionStrategy_elementDir(swigCPtr, i), false);
    return ret;
  }

}
}

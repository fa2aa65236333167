/*
 * Wraps a native family of Beam3DCroSecYZSymm entries behind a managed IDisposable and forwards
 * every call through quadariaPINVOKE using the stored handle. The public constructor creates the
 * native family and owns it. Entries returned by prop and largest, and the vector from members,
 * are non-owning wrappers, so managed code never frees them. Dispose and the finalizer share one
 * path that deletes the native family at most once.
 */
using System;
using System.Runtime.InteropServices;

namespace priletix {
public class CroSecFamily : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable for the length of each native call; it holds a zero
  /// pointer once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object. The field is public, so any code can clear it
  /// and leave deletion to the native side.
  /// </summary>
  public bool swigCMemOwn;

  internal CroSecFamily(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CroSecFamily obj) {
    // A null wrapper reaches native code as a zero pointer rather than throwing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CroSecFamily() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The flag is cleared before the delete and the handle is zeroed afterwards, so a second
    // Dispose or a later finalizer finds a zero handle and deletes nothing.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_CroSecFamily(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public CroSecFamily() : this(quadariaPINVOKE.new_CroSecFamily(), true) {
  }

  /// <summary>
  /// The ownership flag of crosec is left unchanged here.
  /// </summary>
  public void add(Beam3DCroSecYZSymm crosec) {
    quadariaPINVOKE.CroSecFamily_add(swigCPtr, Beam3DCroSecYZSymm.getCPtr(crosec));
  }

  public int size() {
    int ret = quadariaPINVOKE.CroSecFamily_size(swigCPtr);
    return ret;
  }

  public Beam3DCroSecYZSymm prop(int ind) {
    // ind is not range-checked on the managed side; the native call alone decides what an index
    // means.
    IntPtr cPtr = quadariaPINVOKE.CroSecFamily_prop(swigCPtr, ind);
    // A zero pointer becomes null; otherwise the wrapper never deletes the entry it points to.
    Beam3DCroSecYZSymm ret = (cPtr == IntPtr.Zero) ? null : new Beam3DCroSecYZSymm(cPtr, false);
    return ret;
  }

  public void design(ElementStraightLine line_element, bool can_buckle, SWIGTYPE_p_std__vectorT_Beam3DCroSecYZSymm_p_t__const_iterator crosec_itr, CroSecDesigner csd) {
    quadariaPINVOKE.CroSecFamily_design(swigCPtr, ElementStraightLine.getCPtr(line_element), can_buckle, SWIGTYPE_p_std__vectorT_Beam3DCroSecYZSymm_p_t__const_iterator.getCPtr(crosec_itr), CroSecDesigner.getCPtr(csd));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public Beam3DCroSecYZSymm largest() {
    IntPtr cPtr = quadariaPINVOKE.CroSecFamily_largest(swigCPtr);
    Beam3DCroSecYZSymm ret = (cPtr == IntPtr.Zero) ? null : new Beam3DCroSecYZSymm(cPtr, false);
    return ret;
  }

  public SWIGTYPE_p_std__vectorT_Beam3DCroSecYZSymm_p_t members() {
    SWIGTYPE_p_std__vectorT_Beam3DCroSecYZSymm_p_t ret = new SWIGTYPE_p_std__vectorT_Beam3DCroSecYZSymm_p_t(quadariaPINVOKE.CroSecFamily_members(swigCPtr), false);
    return ret;
  }

}

}

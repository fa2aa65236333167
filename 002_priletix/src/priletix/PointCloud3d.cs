/*
 * Holds a native collection of 3-D points and exposes the queries a k-d tree index needs: point
 * count, one coordinate of a point, and the distance from a query point to a stored point. Unlike
 * the derived wrappers, this class and its nested Point store their own handle and ownership flag.
 * A finalizer frees the native object if Dispose is never called.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class PointCloud3d : IDisposable {
  internal PointCloud3d(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PointCloud3d obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PointCloud3d() {
    // This runs only when Dispose was not called. The body frees the native object the same way
    // whatever disposing is.
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Suppressing finalization stops the finalizer from running Dispose again. The zeroed handle
    // would turn that second call into a no-op anyway.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_PointCloud3d(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public SWIGTYPE_p_std__vectorT_PointCloud3d__Point_t pts {
    set {
      quadariaPINVOKE.PointCloud3d_pts_set(swigCPtr, SWIGTYPE_p_std__vectorT_PointCloud3d__Point_t.getCPtr(value));
    } 
    get {
      IntPtr cPtr = quadariaPINVOKE.PointCloud3d_pts_get(swigCPtr);
      // The getter wraps the native vector without ownership, so disposing the returned wrapper
      // leaves the points in place.
      SWIGTYPE_p_std__vectorT_PointCloud3d__Point_t ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_std__vectorT_PointCloud3d__Point_t(cPtr, false);
      return ret;
    } 
  }

  public int kdtree_get_point_count() {
    int ret = quadariaPINVOKE.PointCloud3d_kdtree_get_point_count(swigCPtr);
    return ret;
  }

  public double kdtree_distance(SWIGTYPE_p_double p1, int idx_p2, int size) {
    // p1 travels as a raw native pointer, while idx_p2 and size are passed through unchanged.
    double ret = quadariaPINVOKE.PointCloud3d_kdtree_distance(swigCPtr, SWIGTYPE_p_double.getCPtr(p1), idx_p2, size);
    return ret;
  }

  public double kdtree_get_pt(int idx, int dim) {
    // idx picks the point and dim picks the coordinate within it; both go to native code
    // unchanged.
    double ret = quadariaPINVOKE.PointCloud3d_kdtree_get_pt(swigCPtr, idx, dim);
    return ret;
  }

  public PointCloud3d() : this(quadariaPINVOKE.new_PointCloud3d(), true) {
  }

    /// <summary>
    /// Wraps one native point built from three coordinates. Its v property exposes the coordinate
    /// storage as a raw pointer.
    /// </summary>
    public class Point : IDisposable {
    internal Point(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(PointCloud3d.Point obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~Point() {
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
            quadariaPINVOKE.delete_PointCloud3d_Point(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    public SWIGTYPE_p_double v {
      set {
        quadariaPINVOKE.PointCloud3d_Point_v_set(swigCPtr, SWIGTYPE_p_double.getCPtr(value));
      } 
      get {
        IntPtr cPtr = quadariaPINVOKE.PointCloud3d_Point_v_get(swigCPtr);
        // The coordinate pointer is wrapped without ownership, so it refers into this point's own
        // storage.
        SWIGTYPE_p_double ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_double(cPtr, false);
        return ret;
      } 
    }

    public Point(double _x, double _y, double _z) : this(quadariaPINVOKE.new_PointCloud3d_Point(_x, _y, _z), true) {
    }

    private HandleRef swigCPtr;
    /// <summary>
    /// This flag is public, so other wrappers can hand over or take ownership. Dispose deletes the
    /// native point only while the flag is true.
    /// </summary>
    public bool swigCMemOwn;

  }

  private HandleRef swigCPtr;
  /// <summary>
  /// Dispose deletes the native cloud only while this flag is true, and clears the flag before
  /// deleting.
  /// </summary>
  public bool swigCMemOwn;

}

}

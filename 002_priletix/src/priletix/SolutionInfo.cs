    /*
     * Holds a native record whose fields include load_fac, n_iter, load_step_ind and several force
     * and displacement error values, and exposes each field as a C# property. Every getter and
     * setter reads or writes the native field directly through quadariaPINVOKE, so nothing is
     * cached here. Dispose() and the finalizer both go through Dispose(bool), which deletes the
     * native record only when this wrapper owns it.
     */
    using System;
using System.Runtime.InteropServices;

namespace priletix {

public class SolutionInfo : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Public and writable. When true, Dispose deletes the native object, and Dispose clears it first
  /// so the object cannot be deleted twice.
  /// </summary>
  public bool swigCMemOwn;

  internal SolutionInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SolutionInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization. It takes the
  /// same path with disposing false.
  /// </summary>
  ~SolutionInfo() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Locks, deletes only when owned, and zeroes the handle so later calls do nothing. After that,
  /// property accesses pass a null pointer to native code.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_SolutionInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Allocates a new native record owned by this wrapper.
  /// </summary>
  public SolutionInfo() : this(quadariaPINVOKE.new_SolutionInfo(), true) {
  }

  /// <summary>
  /// None of the properties check for pending native exceptions, and a disposed wrapper passes a
  /// zero handle on every access.
  /// </summary>
  public double load_fac {
    set {
      quadariaPINVOKE.SolutionInfo_load_fac_set(swigCPtr, value);
    } 
    get {
    	double ret = quadariaPINVOKE.SolutionInfo_load_fac_get(swigCPtr);
    	return ret;
    }
  }
      
  public int n_iter {
    set {
      quadariaPINVOKE.SolutionInfo_n_iter_set(swigCPtr, value);
    } 
    get {
      int ret = quadariaPINVOKE.SolutionInfo_n_iter_get(swigCPtr);
      return ret;
    }
  }

  public double overall_err {
    set {
      quadariaPINVOKE.SolutionInfo_overall_err_set(swigCPtr, value);
    } 
    get {
      double ret = quadariaPINVOKE.SolutionInfo_overall_err_get(swigCPtr);
      return ret;
    }
  }

  public double conv_rate {
    set {
      quadariaPINVOKE.SolutionInfo_conv_rate_set(swigCPtr, value);
    } 
    get {
      double ret = quadariaPINVOKE.SolutionInfo_conv_rate_get(swigCPtr);
      return ret;
    }
  }
    
  public int load_step_ind {
    set {
      quadariaPINVOKE.SolutionInfo_load_step_ind_set(swigCPtr, value);
    } 
    get {
      int ret = quadariaPINVOKE.SolutionInfo_load_step_ind_get(swigCPtr);
      return ret;
    }
  }

  public double force_abs {
    set {
      quadariaPINVOKE.SolutionInfo_force_abs_set(swigCPtr, value);
    } 
    get {
      double ret = quadariaPINVOKE.SolutionInfo_force_abs_get(swigCPtr);
      return ret;
    }
  }

  public double force_err {
    set {
      quadariaPINVOKE.SolutionInfo_force_err_set(swigCPtr, value);
    } 
    get {
      double ret = quadariaPINVOKE.SolutionInfo_force_err_get(swigCPtr);
      return ret;
    }
  }

  public double force_err_rel {
    set {
      quadariaPINVOKE.SolutionInfo_force_err_rel_set(swigCPtr, value);
    } 
    get {
      double ret = quadariaPINVOKE.SolutionInfo_force_err_rel_get(swigCPtr);
      return ret;
    }
  }

  public double disp_abs {
    set {
      quadariaPINVOKE.SolutionInfo_disp_abs_set(swigCPtr, value);
    } 
    get {
      double ret = quadariaPINVOKE.SolutionInfo_disp_abs_get(swigCPtr);
      return ret;
    }
  }

  public double disp_err {
    set {
      quadariaPINVOKE.SolutionInfo_disp_err_set(swigCPtr, value);
    } 
    get {
      double ret = quadariaPINVOKE.SolutionInfo_disp_err_get(swigCPtr);
      return ret;
    }
  }

  public double disp_err_rel {
    set {
      quadariaPINVOKE.SolutionInfo_disp_err_rel_set(swigCPtr, value);
    } 
    get {
      double ret = quadariaPINVOKE.SolutionInfo_disp_err_rel_get(swigCPtr);
      return ret;
    }
  }
  
}

}

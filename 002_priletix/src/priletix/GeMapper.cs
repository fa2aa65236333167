namespace priletix {

using System;
using System.Runtime.InteropServices;

/* Generic base object for mapping the relative displacements of a point to global stiffness properties
    \class GeMapper genericmapping.h
*/
public class GeMapper : IDisposable {
  private HandleRef swigCPtr;
  public bool swigCMemOwn;

  internal GeMapper(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(GeMapper obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~GeMapper() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_GeMapper(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public GeMapper() : this(quadariaPINVOKE.new_GeMapper__SWIG_0(), true) {
  }

  public GeMapper(GeMapper arg) : this(quadariaPINVOKE.new_GeMapper__SWIG_1(GeMapper.getCPtr(arg)), true) {
    // A native error is stored as pending and rethrown here as a managed exception once
    // construction returns.
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public GeMapper assign(GeMapper arg) {
    GeMapper ret = new GeMapper(quadariaPINVOKE.GeMapper_assign(swigCPtr, GeMapper.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /* returns deep copy of object*/
  public virtual GeMapper clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.GeMapper_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    // Neither clone overload takes ownership of the native copy, and both return null when the
    // native call yields none.
    GeMapper ret = (cPtr == IntPtr.Zero) ? null : new GeMapper(cPtr, false);
    return ret;
  }

  public virtual GeMapper clone() {
    IntPtr cPtr = quadariaPINVOKE.GeMapper_clone__SWIG_1(swigCPtr);
    GeMapper ret = (cPtr == IntPtr.Zero) ? null : new GeMapper(cPtr, false);
    return ret;
  }

  public void copy(GeMapper orig) {
    quadariaPINVOKE.GeMapper_copy(swigCPtr, GeMapper.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /* Passes parameters to the various mappings (FormfindingMapping, ...) that have been added to the generic mapping.
       Parameters are stored in a flat (STL) vector and will be passed to the mappings in the order of the mapping objects
*/
  public void map(GeModel _gemodel, VectReal _params) {
    // Example: if two mappings were added that need 3 and 2 parameters, _params holds 5 values,
    // and the first 3 go to the first mapping.
    quadariaPINVOKE.GeMapper_map(swigCPtr, GeModel.getCPtr(_gemodel), VectReal.getCPtr(_params));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /* Adds mapping to the generic mapping.
       The generic mapping will pass its parameters to the mappings
       ONLY IN THE ORDER THE MAPPING OBJECTS HAVE BEEN ADDED ! WARNING no checks are implemented here.
*/
  public void add(GeMapping _mapping) {
    // The order of add calls fixes the parameter layout that map uses. Reordering the calls shifts
    // values between mappings without any error.
    quadariaPINVOKE.GeMapper_add(swigCPtr, GeMapping.getCPtr(_mapping));
  }

  public int numberOfParameters() {
    int ret = quadariaPINVOKE.GeMapper_numberOfParameters(swigCPtr);
    return ret;
  }

}

}

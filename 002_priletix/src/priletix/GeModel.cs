/*
 * Wraps a native geometric model built on top of an FE Model. Through DeepCloneable it keeps two
 * pointers: the derived pointer here, and the upcast base pointer in the base class. Construction
 * from a Model or another GeModel creates an owned native instance. Clone and assign return
 * non-owning wrappers. femodel and handOverFEModel expose the underlying FE model.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

/* Generic geometric model for parameter and geometry-mappings
   \class GeModel genericmapping.h
*/
public class GeModel : DeepCloneable {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted to its own type, while this class keeps the original
  /// pointer for GeModel calls.
  /// </summary>
  internal GeModel(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.GeModel_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(GeModel obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // swigCMemOwn is inherited. Clearing it here stops base.Dispose from deleting the same
        // native object a second time.
        if(swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_GeModel(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Runs after the derived delete, so the base handle is also zeroed.
      base.Dispose(disposing);
    }
  }

  public GeModel(Model femodel) : this(quadariaPINVOKE.new_GeModel__SWIG_1(Model.getCPtr(femodel)), true) {
  }

  public GeModel(GeModel arg) : this(quadariaPINVOKE.new_GeModel__SWIG_2(GeModel.getCPtr(arg)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public GeModel assign(GeModel arg) {
    GeModel ret = new GeModel(quadariaPINVOKE.GeModel_assign(swigCPtr, GeModel.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /* returns deepcopy of object*/
  public override DeepCloneable clone(SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t mapDict) {
    IntPtr cPtr = quadariaPINVOKE.GeModel_clone__SWIG_0(swigCPtr, SWIGTYPE_p_std__mapT_void_const_p_void_p_std__lessT_void_const_p_t_t.getCPtr(mapDict));
    // Declared as DeepCloneable but built as GeModel, so callers can cast the result back. A zero
    // pointer gives null.
    GeModel ret = (cPtr == IntPtr.Zero) ? null : new GeModel(cPtr, false);
    return ret;
  }

  public override DeepCloneable clone() {
    IntPtr cPtr = quadariaPINVOKE.GeModel_clone__SWIG_1(swigCPtr);
    GeModel ret = (cPtr == IntPtr.Zero) ? null : new GeModel(cPtr, false);
    return ret;
  }

  public void copy(GeModel orig) {
    quadariaPINVOKE.GeModel_copy(swigCPtr, GeModel.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /* Returns pointer to the underlying FE model*/
  public Model femodel() {
    IntPtr cPtr = quadariaPINVOKE.GeModel_femodel(swigCPtr);
    // A zero pointer gives null. Otherwise the Model wrapper refers to the native FE model without
    // owning it.
    Model ret = (cPtr == IntPtr.Zero) ? null : new Model(cPtr, false);
    return ret;
  }

  /* Returns pointer to the underlying FE model with ownership transferred to caller.*/
  public Model handOverFEModel() {
    IntPtr cPtr = quadariaPINVOKE.GeModel_handOverFEModel(swigCPtr);
    // A zero pointer gives null. The Model wrapper here is created with ownership false.
    Model ret = (cPtr == IntPtr.Zero) ? null : new Model(cPtr, false);
    return ret;
  }

}

}

/*
 * Wraps a native designer derived from ElemSLDimElastic and adds only its own constructors and
 * disposal. Every other call goes through the inherited members, using the base class's upcast
 * pointer. Its five constructors mirror the base overloads; each calls its own native constructor
 * and takes ownership of the result.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class ElemSLDimPlastic : ElemSLDimElastic {
  private HandleRef swigCPtr;

  /// <summary>
  /// The pointer given to the base is converted by the upcast entry point, while swigCPtr keeps
  /// this type's pointer for deletion.
  /// </summary>
  internal ElemSLDimPlastic(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.ElemSLDimPlastic_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static new HandleRef getCPtr(ElemSLDimPlastic obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_ElemSLDimPlastic(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // When this layer has deleted the object, the chained base Dispose sees swigCMemOwn already
      // cleared and does not delete it again.
      base.Dispose(disposing);
    }
  }

  public ElemSLDimPlastic(Response response, int max_ULS_design_iter, int max_SLS_design_iter, double lim_util, int n_samples) : this(quadariaPINVOKE.new_ElemSLDimPlastic__SWIG_0(Response.getCPtr(response), max_ULS_design_iter, max_SLS_design_iter, lim_util, n_samples), true) {
  }

  public ElemSLDimPlastic(Response response, int max_ULS_design_iter, int max_SLS_design_iter, double lim_util) : this(quadariaPINVOKE.new_ElemSLDimPlastic__SWIG_1(Response.getCPtr(response), max_ULS_design_iter, max_SLS_design_iter, lim_util), true) {
  }

  public ElemSLDimPlastic(Response response, int max_ULS_design_iter, int max_SLS_design_iter) : this(quadariaPINVOKE.new_ElemSLDimPlastic__SWIG_2(Response.getCPtr(response), max_ULS_design_iter, max_SLS_design_iter), true) {
  }

  public ElemSLDimPlastic(Response response, int max_ULS_design_iter) : this(quadariaPINVOKE.new_ElemSLDimPlastic__SWIG_3(Response.getCPtr(response), max_ULS_design_iter), true) {
  }

  public ElemSLDimPlastic(Response response) : this(quadariaPINVOKE.new_ElemSLDimPlastic__SWIG_4(Response.getCPtr(response)), true) {
  }

}

}

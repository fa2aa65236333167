/*
 * Wraps a native force collection behind a managed handle that this wrapper owns until Dispose or
 * the finalizer deletes it. Constructors build the native object from a model, an optional element
 * list, load-case indices, a sample count and a factor. Every call passes the held pointer to a
 * quadariaPINVOKE entry point, and most then rethrow any pending exception recorded there.
 * Iterators obtained per element, optionally per load case, are separate owned wrappers. A single
 * load-case factor comes back as a non-owning pointer.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class CSForceCollection : IDisposable {
  /// <summary>
  /// Native pointer wrapped in a HandleRef tied to this wrapper, so the wrapper stays reachable
  /// while a native call uses it; it is reset to zero once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native object; because it is public, any code can
  /// clear it to stop Dispose from deleting.
  /// </summary>
  public bool swigCMemOwn;

  internal CSForceCollection(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives the handle for passing an object to native calls; a null wrapper becomes a zero pointer
  /// instead of throwing.
  /// </summary>
  internal static HandleRef getCPtr(CSForceCollection obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CSForceCollection() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock keeps the finalizer and an explicit Dispose from both deleting. The ownership flag is
  /// cleared before the delete and the handle zeroed after it, so a second call finds a zero handle
  /// and does nothing. A non-owning wrapper only drops its handle, and the disposing argument is
  /// never read.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_CSForceCollection(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Each overload calls its own native constructor entry and takes ownership; the shorter
  /// overloads pass fewer arguments and supply no defaults here. A native failure is rethrown only
  /// after the chained constructor has stored the handle.
  /// </summary>
  public CSForceCollection(Model model, VectElem elems, VectInt lc_inds, int n_samples, double lc_fac) : this(quadariaPINVOKE.new_CSForceCollection__SWIG_0(Model.getCPtr(model), VectElem.getCPtr(elems), VectInt.getCPtr(lc_inds), n_samples, lc_fac), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public CSForceCollection(Model model, VectElem elems, VectInt lc_inds, int n_samples) : this(quadariaPINVOKE.new_CSForceCollection__SWIG_1(Model.getCPtr(model), VectElem.getCPtr(elems), VectInt.getCPtr(lc_inds), n_samples), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public CSForceCollection(Model model, VectElem elems, VectInt lc_inds) : this(quadariaPINVOKE.new_CSForceCollection__SWIG_2(Model.getCPtr(model), VectElem.getCPtr(elems), VectInt.getCPtr(lc_inds)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public CSForceCollection(Model model, VectInt lc_inds, int n_samples, double lc_fac) : this(quadariaPINVOKE.new_CSForceCollection__SWIG_3(Model.getCPtr(model), VectInt.getCPtr(lc_inds), n_samples, lc_fac), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public CSForceCollection(Model model, VectInt lc_inds, int n_samples) : this(quadariaPINVOKE.new_CSForceCollection__SWIG_4(Model.getCPtr(model), VectInt.getCPtr(lc_inds), n_samples), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public CSForceCollection(Model model, VectInt lc_inds) : this(quadariaPINVOKE.new_CSForceCollection__SWIG_5(Model.getCPtr(model), VectInt.getCPtr(lc_inds)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Builds a new native object from other through a new_ entry, and this wrapper owns it
  /// independently of other's wrapper.
  /// </summary>
  public CSForceCollection(CSForceCollection other) : this(quadariaPINVOKE.new_CSForceCollection__SWIG_6(CSForceCollection.getCPtr(other)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public void update() {
    quadariaPINVOKE.CSForceCollection_update(swigCPtr);
  }

  /// <summary>
  /// Returned iterators are owned wrappers, so each one frees its own native iterator when disposed
  /// or finalized.
  /// </summary>
  public const_CSForceIterator const_csForceIteratorBegin(Element elem) {
    const_CSForceIterator ret = new const_CSForceIterator(quadariaPINVOKE.CSForceCollection_const_csForceIteratorBegin__SWIG_0(swigCPtr, Element.getCPtr(elem)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public const_CSForceIterator const_csForceIteratorEnd(Element elem) {
    const_CSForceIterator ret = new const_CSForceIterator(quadariaPINVOKE.CSForceCollection_const_csForceIteratorEnd(swigCPtr, Element.getCPtr(elem)), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same as the one-argument overload but with a load-case index forwarded unchanged; lc_ind is
  /// not range-checked here.
  /// </summary>
  public const_CSForceIterator const_csForceIteratorBegin(Element elem, int lc_ind) {
    const_CSForceIterator ret = new const_CSForceIterator(quadariaPINVOKE.CSForceCollection_const_csForceIteratorBegin__SWIG_1(swigCPtr, Element.getCPtr(elem), lc_ind), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public const_CSForceIterator const_csForceIteratorLast(Element elem, int lc_ind) {
    const_CSForceIterator ret = new const_CSForceIterator(quadariaPINVOKE.CSForceCollection_const_csForceIteratorLast(swigCPtr, Element.getCPtr(elem), lc_ind), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public const_CSForceIterator const_csForceIteratorMiddle(Element elem, int lc_ind) {
    const_CSForceIterator ret = new const_CSForceIterator(quadariaPINVOKE.CSForceCollection_const_csForceIteratorMiddle(swigCPtr, Element.getCPtr(elem), lc_ind), true);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public int numberOfLoadCases() {
    int ret = quadariaPINVOKE.CSForceCollection_numberOfLoadCases(swigCPtr);
    return ret;
  }

  public int modelLoadCaseInd(int ind) {
    int ret = quadariaPINVOKE.CSForceCollection_modelLoadCaseInd(swigCPtr, ind);
    return ret;
  }

  /// <summary>
  /// The returned pointer wrapper is non-owning, so disposing it frees nothing.
  /// </summary>
  public SWIGTYPE_p_double modelLoadCaseFac(int ind) {
    SWIGTYPE_p_double ret = new SWIGTYPE_p_double(quadariaPINVOKE.CSForceCollection_modelLoadCaseFac(swigCPtr, ind), false);
    return ret;
  }

  /// <summary>
  /// Unlike modelLoadCaseFac, the returned vector wrapper owns its native object and deletes it on
  /// disposal.
  /// </summary>
  public VectReal modelLoadCaseFacs() {
    VectReal ret = new VectReal(quadariaPINVOKE.CSForceCollection_modelLoadCaseFacs(swigCPtr), true);
    return ret;
  }

  public int nSamples(Element elem) {
    int ret = quadariaPINVOKE.CSForceCollection_nSamples(swigCPtr, Element.getCPtr(elem));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}

/*
 * Wraps a native ActionVisitor behind a managed class through P/Invoke calls in quadariaPINVOKE.
 * The visitor is built from a model, the load case indices and optionally a sample count and a
 * load case factor. It is then run over elements through the visit overloads, and its per-element
 * results and load case data are read afterwards. Constructors and visit calls check for a pending
 * native exception and rethrow it. Accessors that return vector wrappers create them without
 * ownership.
 */
using System;
using System.Runtime.InteropServices;

namespace priletix {
  public class ActionVisitor : ParallelElementVisitor {
    private HandleRef swigCPtr;

    /// <summary>
    /// The base class receives the pointer upcast to its own type, while swigCPtr keeps the pointer
    /// for this type's native calls.
    /// </summary>
    internal ActionVisitor(IntPtr cPtr, bool cMemoryOwn) : base(quadariaPINVOKE.ActionVisitor_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// Gives a null handle for a null wrapper, so native calls receive a zero pointer instead of a
    /// managed exception being thrown.
    /// </summary>
    internal static HandleRef getCPtr(ActionVisitor obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Under a lock, deletes the native object only if this wrapper owns it. The flag is cleared
    /// first so the delete cannot run twice. The handle is then zeroed and disposal continues in
    /// the base class.
    /// </summary>
    protected override void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            quadariaPINVOKE.delete_ActionVisitor(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        base.Dispose(disposing);
      }
    }

    /// <summary>
    /// Wrappers made by these public constructors own their native object. Omitting trailing
    /// arguments selects the native overload that lacks them.
    /// </summary>
    public ActionVisitor(Model model, VectInt lc_inds, int n_samples, double lc_fac) : this(quadariaPINVOKE.new_ActionVisitor__SWIG_1(Model.getCPtr(model), VectInt.getCPtr(lc_inds), n_samples, lc_fac), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    }

    public ActionVisitor(Model model, VectInt lc_inds, int n_samples) : this(quadariaPINVOKE.new_ActionVisitor__SWIG_2(Model.getCPtr(model), VectInt.getCPtr(lc_inds), n_samples), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    }

    public ActionVisitor(Model model, VectInt lc_inds) : this(quadariaPINVOKE.new_ActionVisitor__SWIG_3(Model.getCPtr(model), VectInt.getCPtr(lc_inds)), true) {
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// The enum is passed to native code as its integer value. Each overload targets the force
    /// components of one element state type.
    /// </summary>
    public void disableForceComp(Truss3DState.CSF force_dof) {
      quadariaPINVOKE.ActionVisitor_disableForceComp__SWIG_0(swigCPtr, (int)force_dof);
    }

    public void disableForceComp(Beam3DState.CSF force_dof) {
      quadariaPINVOKE.ActionVisitor_disableForceComp__SWIG_1(swigCPtr, (int)force_dof);
    }

    public void disableForceComp(Surface3DState.CSF force_dof) {
      quadariaPINVOKE.ActionVisitor_disableForceComp__SWIG_2(swigCPtr, (int)force_dof);
    }

    /// <summary>
    /// The returned wrapper does not own the native vector, so disposing it leaves the data in
    /// place.
    /// </summary>
    public virtual SWIGTYPE_p_std__vectorT_VecReal_t getElementAction(Element elem) {
      SWIGTYPE_p_std__vectorT_VecReal_t ret = new SWIGTYPE_p_std__vectorT_VecReal_t(quadariaPINVOKE.ActionVisitor_getElementAction(swigCPtr, Element.getCPtr(elem)), false);
      return ret;
    }

    public virtual void visit(VectElem elems, VectReal lc_fac) {
      quadariaPINVOKE.ActionVisitor_visit__SWIG_0(swigCPtr, VectElem.getCPtr(elems), VectReal.getCPtr(lc_fac));
      if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    }

    public override void visit(VectElem elems) {
      quadariaPINVOKE.ActionVisitor_visit__SWIG_1(swigCPtr, VectElem.getCPtr(elems));
      if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    }

    public override void visit(Beam3D elem) {
      quadariaPINVOKE.ActionVisitor_visit__SWIG_2(swigCPtr, Beam3D.getCPtr(elem));
      if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    }

    public override void visit(Truss3D elem) {
      quadariaPINVOKE.ActionVisitor_visit__SWIG_3(swigCPtr, Truss3D.getCPtr(elem));
      if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    }

    public override void visit(Spring3D elem) {
      quadariaPINVOKE.ActionVisitor_visit__SWIG_4(swigCPtr, Spring3D.getCPtr(elem));
      if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    }

    public override void visit(TriShell3D elem) {
      quadariaPINVOKE.ActionVisitor_visit__SWIG_5(swigCPtr, TriShell3D.getCPtr(elem));
      if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    }

    public int nLoadCases() {
      int ret = quadariaPINVOKE.ActionVisitor_nLoadCases(swigCPtr);
      return ret;
    }

    public int modelLoadCaseInd(int ind) {
      int ret = quadariaPINVOKE.ActionVisitor_modelLoadCaseInd(swigCPtr, ind);
      return ret;
    }

    /// <summary>
    /// The vector is returned without ownership, as a view into the visitor's native data.
    /// </summary>
    public VectReal loadCaseScalingFactors() {
      VectReal ret = new VectReal(quadariaPINVOKE.ActionVisitor_loadCaseScalingFactors(swigCPtr), false);
      return ret;
    }
  }

}

/*
 * Wraps a native CroSecDesigner that takes elements or ElementCroSec candidates through the add
 * overloads, runs optimize or design, and reports utilization values. The nested ElemGrp wraps a
 * native group with members, a can_buckle flag and an opti_crosec. It is passed to design together
 * with two SWIGTYPE_p_int pointers. Settings such as maxULSDesignIterations, nSamplePoints,
 * globalStrengthFactor and maxDeformationTarget come in pairs, where the overload with an argument
 * passes it to native code and both return a value. The only constructor is internal, so code
 * outside the assembly cannot create a designer directly.
 */
namespace priletix {

using System;
using System.Runtime.InteropServices;

public class CroSecDesigner : IDisposable {
  private HandleRef swigCPtr;
  public bool swigCMemOwn;

  internal CroSecDesigner(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CroSecDesigner obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CroSecDesigner() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          quadariaPINVOKE.delete_CroSecDesigner(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public CroSecDesigner assign(CroSecDesigner arg) {
    // Returns a non-owning wrapper, so disposing it never deletes the native designer.
    CroSecDesigner ret = new CroSecDesigner(quadariaPINVOKE.CroSecDesigner_assign(swigCPtr, CroSecDesigner.getCPtr(arg)), false);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void copy(CroSecDesigner orig) {
    // Copies orig's native state into this object; a native error is rethrown as a C# exception.
    quadariaPINVOKE.CroSecDesigner_copy(swigCPtr, CroSecDesigner.getCPtr(orig));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public int optimize() {
    // Returns the native int unchanged, with no pending-exception check.
    int ret = quadariaPINVOKE.CroSecDesigner_optimize(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Nested wrapper with its own handle and ownership flag, disposed independently of the enclosing
  /// designer.
  /// </summary>
  public class ElemGrp : IDisposable {
    private HandleRef swigCPtr;
    public bool swigCMemOwn;

    internal ElemGrp(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(ElemGrp obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~ElemGrp() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            quadariaPINVOKE.delete_CroSecDesigner_ElemGrp(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    /// <summary>
    /// The getter returns a non-owning VectElem, or null for a zero pointer, so disposing it does
    /// not free the group's members.
    /// </summary>
    public VectElem members {
      set {
        quadariaPINVOKE.CroSecDesigner_ElemGrp_members_set(swigCPtr, VectElem.getCPtr(value));
      } 
      get {
        IntPtr cPtr = quadariaPINVOKE.CroSecDesigner_ElemGrp_members_get(swigCPtr);
        VectElem ret = (cPtr == IntPtr.Zero) ? null : new VectElem(cPtr, false);
        return ret;
      } 
    }

    public bool can_buckle {
      set {
        quadariaPINVOKE.CroSecDesigner_ElemGrp_can_buckle_set(swigCPtr, value);
      } 
      get {
        bool ret = quadariaPINVOKE.CroSecDesigner_ElemGrp_can_buckle_get(swigCPtr);
        return ret;
      } 
    }

    /// <summary>
    /// As with members, the getter yields null for a zero pointer and otherwise a wrapper that does
    /// not own the ElementCroSec.
    /// </summary>
    public ElementCroSec opti_crosec {
      set {
        quadariaPINVOKE.CroSecDesigner_ElemGrp_opti_crosec_set(swigCPtr, ElementCroSec.getCPtr(value));
      } 
      get {
        IntPtr cPtr = quadariaPINVOKE.CroSecDesigner_ElemGrp_opti_crosec_get(swigCPtr);
        ElementCroSec ret = (cPtr == IntPtr.Zero) ? null : new ElementCroSec(cPtr, false);
        return ret;
      } 
    }

    public ElemGrp() : this(quadariaPINVOKE.new_CroSecDesigner_ElemGrp(), true) {
    }

    /// <summary>
    /// already_included_elems is passed as an opaque set pointer, and the returned group is a new
    /// owning wrapper.
    /// </summary>
    public CroSecDesigner.ElemGrp checkedGroup(SWIGTYPE_p_std__setT_Element_p_t already_included_elems) {
      CroSecDesigner.ElemGrp ret = new CroSecDesigner.ElemGrp(quadariaPINVOKE.CroSecDesigner_ElemGrp_checkedGroup(swigCPtr, SWIGTYPE_p_std__setT_Element_p_t.getCPtr(already_included_elems)), true);
      if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

  }

  /// <summary>
  /// insufficiency and changes are passed as opaque int pointers rather than values, and the bool
  /// result comes back directly.
  /// </summary>
  public bool design(CroSecDesigner.ElemGrp elem_grp, SWIGTYPE_p_int insufficiency, SWIGTYPE_p_int changes) {
    bool ret = quadariaPINVOKE.CroSecDesigner_design(swigCPtr, CroSecDesigner.ElemGrp.getCPtr(elem_grp), SWIGTYPE_p_int.getCPtr(insufficiency), SWIGTYPE_p_int.getCPtr(changes));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The add overloads accept a VectCroSec, one ElementCroSec, one Element, or a VectElem with or
  /// without can_buckle; only the vector overloads check for a pending native exception.
  /// </summary>
  public virtual void add(VectCroSec element_props) {
    quadariaPINVOKE.CroSecDesigner_add__SWIG_0(swigCPtr, VectCroSec.getCPtr(element_props));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void add(ElementCroSec crosec) {
    quadariaPINVOKE.CroSecDesigner_add__SWIG_1(swigCPtr, ElementCroSec.getCPtr(crosec));
  }

  public virtual void add(Element element, bool can_buckle) {
    quadariaPINVOKE.CroSecDesigner_add__SWIG_2(swigCPtr, Element.getCPtr(element), can_buckle);
  }

  public virtual void add(Element element) {
    quadariaPINVOKE.CroSecDesigner_add__SWIG_3(swigCPtr, Element.getCPtr(element));
  }

  public virtual void add(VectElem elements, bool can_buckle) {
    quadariaPINVOKE.CroSecDesigner_add__SWIG_4(swigCPtr, VectElem.getCPtr(elements), can_buckle);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void add(VectElem elements) {
    quadariaPINVOKE.CroSecDesigner_add__SWIG_5(swigCPtr, VectElem.getCPtr(elements));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The utilization overloads take either a beam with a Beam3DCroSecYZSymm or an element index
  /// elem_ind, with or without lc; only the index form skips the pending-exception check, and only
  /// this one is virtual.
  /// </summary>
  public virtual double utilization(ElementStraightLine beam, bool can_buckle, Beam3DCroSecYZSymm crosec, int lc) {
    double ret = quadariaPINVOKE.CroSecDesigner_utilization__SWIG_0(swigCPtr, ElementStraightLine.getCPtr(beam), can_buckle, Beam3DCroSecYZSymm.getCPtr(crosec), lc);
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double utilization(int elem_ind, bool can_buckle, int lc) {
    double ret = quadariaPINVOKE.CroSecDesigner_utilization__SWIG_1(swigCPtr, elem_ind, can_buckle, lc);
    return ret;
  }

  public double utilization(ElementStraightLine beam, bool can_buckle, Beam3DCroSecYZSymm crosec) {
    double ret = quadariaPINVOKE.CroSecDesigner_utilization__SWIG_2(swigCPtr, ElementStraightLine.getCPtr(beam), can_buckle, Beam3DCroSecYZSymm.getCPtr(crosec));
    if (quadariaPINVOKE.SWIGPendingException.Pending) throw quadariaPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double limitUtilization() {
    double ret = quadariaPINVOKE.CroSecDesigner_limitUtilization(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Without n this only queries native code; the int overload passes n through and returns the
  /// native result.
  /// </summary>
  public int maxULSDesignIterations() {
    int ret = quadariaPINVOKE.CroSecDesigner_maxULSDesignIterations__SWIG_0(swigCPtr);
    return ret;
  }

  public int maxULSDesignIterations(int n) {
    int ret = quadariaPINVOKE.CroSecDesigner_maxULSDesignIterations__SWIG_1(swigCPtr, n);
    return ret;
  }

  public int maxSLSDesignIterations() {
    int ret = quadariaPINVOKE.CroSecDesigner_maxSLSDesignIterations__SWIG_0(swigCPtr);
    return ret;
  }

  public int maxSLSDesignIterations(int n) {
    int ret = quadariaPINVOKE.CroSecDesigner_maxSLSDesignIterations__SWIG_1(swigCPtr, n);
    return ret;
  }

  public int nSamplePoints() {
    int ret = quadariaPINVOKE.CroSecDesigner_nSamplePoints__SWIG_0(swigCPtr);
    return ret;
  }

  public int nSamplePoints(int n) {
    int ret = quadariaPINVOKE.CroSecDesigner_nSamplePoints__SWIG_1(swigCPtr, n);
    return ret;
  }

  /// <summary>
  /// Maps one index to another natively; ind is not range-checked in C#.
  /// </summary>
  public int crosecModelInd2PoolInd(int ind) {
    int ret = quadariaPINVOKE.CroSecDesigner_crosecModelInd2PoolInd(swigCPtr, ind);
    return ret;
  }

  public int crosecElemInd2PoolInd(int ind) {
    int ret = quadariaPINVOKE.CroSecDesigner_crosecElemInd2PoolInd(swigCPtr, ind);
    return ret;
  }

  public double globalStrengthFactor() {
    double ret = quadariaPINVOKE.CroSecDesigner_globalStrengthFactor__SWIG_0(swigCPtr);
    return ret;
  }

  public double globalStrengthFactor(double val) {
    double ret = quadariaPINVOKE.CroSecDesigner_globalStrengthFactor__SWIG_1(swigCPtr, val);
    return ret;
  }

  public double maxDeformationTarget() {
    double ret = quadariaPINVOKE.CroSecDesigner_maxDeformationTarget__SWIG_0(swigCPtr);
    return ret;
  }

  public double maxDeformationTarget(double val) {
    double ret = quadariaPINVOKE.CroSecDesigner_maxDeformationTarget__SWIG_1(swigCPtr, val);
    return ret;
  }

  /// <summary>
  /// Both overloads pass flg through; the second casts Beam3DState.CSF to int, so the enum's
  /// numeric values must match the native ones.
  /// </summary>
  public void setBeamCroSecForces(bool flg) {
    quadariaPINVOKE.CroSecDesigner_setBeamCroSecForces__SWIG_0(swigCPtr, flg);
  }

  public void setBeamCroSecForces(Beam3DState.CSF csf, bool flg) {
    quadariaPINVOKE.CroSecDesigner_setBeamCroSecForces__SWIG_1(swigCPtr, (int)csf, flg);
  }

}

}

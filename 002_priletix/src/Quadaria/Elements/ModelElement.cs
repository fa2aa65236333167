/*
 * Defines the common state and behaviour of every model element and creates the concrete element
 * type from builder data. build chooses a spring, beam, truss or shell class from the builder type
 * and its cross section. After that, addTo puts the element into the native model and records its
 * finite element id. Most properties read or write straight through to the builder element, so
 * clones must get their own builder before they are changed. split_elem and copyFEModelNodeIndexes
 * take node indexes back from the native model after splitting. scaledState and localCoSys read
 * results for drawing, converting native objects into the element's global vectors and points.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using Quadaria.Utilities;
using Quadaria.Materials;
using Quadaria.Supports;
using Quadaria.CrossSections;
using Quadaria.Loads;
using Quadaria.Geometry;
using Quadaria.Models;
using Quadaria.Nodes;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;

namespace Quadaria.Elements
{
  /// <summary>
  /// Holds sampled results along an element as parallel lists: one base point, one native state and
  /// one local coordinate system per sample.
  /// </summary>
  public class ElementStates
  {
    public List<Point3> base_points = new List<Point3>();
    public List<priletix.PointState> states = new List<priletix.PointState>();
    public List<Vector3[]> coosys = new List<Vector3[]>();

    /// <summary>
    /// Counts only base_points, so the three lists have to be filled in step.
    /// </summary>
    public int nStates()
    {
      return base_points.Count;
    }
  }

  [Serializable]
  [DataContract]
  [KnownType(typeof(ModelBeam))]
  [KnownType(typeof(ModelElementStraightLine))]
  [KnownType(typeof(ModelShell))]
  [KnownType(typeof(ModelSpring))]
  [KnownType(typeof(ModelTruss))]
  public abstract class ModelElement : ICloneable
  {
    [DataMember]
    protected IReadOnlyList<int> node_inds_ = null;       // for building 
    [DataMember]
    protected List<int> fe_node_ind_ = null;              // after building

    /// <summary>
    /// The underlying mutable and serializable data structure (this should be strictly private)
    /// </summary>
    [DataMember]
    BuilderElement builder_element_;

    /// <summary>
    /// Access the underlying mutable and serializable data structure 
    /// </summary>
    protected BuilderElement builder_element { get { return builder_element_; } }
    /// <summary>
    /// Position of this element in the model's element list; split_elem gives new pieces the next
    /// free position.
    /// </summary>
    [DataMember]
    protected int _ind;
    /// <summary>
    /// Index of the native element in the finite element model, as returned by fe_model.add in
    /// addTo.
    /// </summary>
    [DataMember]
    protected int _fe_id;

    [DataMember]
    protected List<ElementLoad> _eloads = new List<ElementLoad>();

    public abstract ModelElement Clone();
    /// <summary>
    /// returns the distance from the end of the finite element to the center of
    /// gravity of the element.
    /// </summary>
    public abstract Vector3 totalEccentricity(Model model);
    public abstract void set_is_active(Model model, bool flg);
      #region calculation of mass and cog
    public abstract double weight(IReadOnlyList<Node> nodes);
    public abstract Point3 cog(Model model);
      #endregion
    #region min-max calculation
    public abstract void minmaxEpsX(
      ref double minEpsX, ref double maxEpsX,
      Model model);
    #endregion
    #region basic normal visualization
    public abstract void addTo(priletix.Model priletix_model,  int numLC, int id_num);
    #endregion
    #region visualisation
    public abstract void addUtilizationMesh(
      List<IMesh> meshes, Model model, List<double> util_vals);
    public abstract void addStrainMesh(
      List<IMesh> meshes, Model model, List<double> strains);
    public abstract void addStressMesh(
      List<IMesh> meshes, Model model, List<double> stresses);

    public abstract ElementStates getElementStates(Model model,
      int lc,
      bool disp=false);

    public abstract double maxCroSecForceOutput(Model model,
      double max_val, ElementStates elem_states);

    public abstract void drawCroSecForceOutput(
      Model model, List<IMesh> meshes, List<PolyLine3> curves, bool fillCSF,
      double scaling_factor, ElementStates elem_states);
    #endregion

    #region element snapping
    public abstract bool snapElement(
      List<Node> nodes, double limit_dist);
    #endregion

    public abstract void Accept<T>(ModelElementVisitor<T> v, T arg);

    public abstract R Accept<R, T>(ModelElementVisitor<R, T> v, T arg);

    /// <summary>
    /// fe_node_ind_ starts as a copy of the given node indexes. A null list leaves it empty while
    /// node_inds_ stays null.
    /// </summary>
    protected ModelElement(
      int ind, 
      BuilderElement builder_element,
      IReadOnlyList<int> node_inds)
    {
      this._ind = ind;
      this.builder_element_ = builder_element;
      this.node_inds_ = node_inds;
      this.fe_node_ind_ = new List<int>();
      if (node_inds == null) return;
      foreach (int n_ind in node_inds)
        this.fe_node_ind_.Add(n_ind);
    }
    public void SetNodeInds(IReadOnlyList<int> node_inds)
    {
      node_inds_ = node_inds;
    }
    /// <summary>
    /// Returns null for a builder that is neither a beam nor a shell.
    /// </summary>
    public static ModelElement build(
      int ind, 
      BuilderElement other, 
      List<Quadaria.Nodes.Node> nodes)
    {
      ModelElement elem = null;
      var nds = other.Pos.Indexes();
      
      // determine the type of the builder element 
      switch (other)
      {
        case BuilderBeam builder_beam:
          {
            switch (builder_beam.crosec)
            {
              // Spring cross sections are checked first, so a spring is built even if
              // bending_stiff is set.
              case CroSec_Spring _:  // springs
                elem = new ModelSpring(ind, builder_beam, nds, nodes);
                break;
              default:
                if (builder_beam.bending_stiff)   // truss or beam
                {
                  elem = new ModelBeam(ind, builder_beam, nds, nodes);
                }
                else
                {
                  elem =  new ModelTruss(ind, builder_beam, nds, nodes);
                }
                break;
            }
            break;
          }
        case BuilderShell builder_shell:   // shells
          // A shell builder whose cross section is not a CroSec_Shell throws an
          // InvalidCastException here.
          CroSec_Shell cs = (CroSec_Shell)builder_shell.crosec;
          elem = new ModelShell(ind, builder_shell, cs, nds, nodes);
          break;
      }
      return elem;
    }

    public virtual bool is_inside(IInsideBrep inside_brep_tester)
    {
      return inside_brep_tester.IsInside(this);
    }

    #region methods for calculations
    /// <summary>
    /// Takes the node indexes of the finite element with index fe_id in
    /// febmodel and stores them in node_inds_ and fe_node_ind_. The builder
    /// element is cloned and positioned by these indexes.
    /// </summary>
    public void copyFEModelNodeIndexes(priletix.Model febmodel)
    {
      // Both index lists are rebuilt from the native element's nodes, so they match the native
      // model even after it has split or renumbered the element.
      var febelem = febmodel.element(this.fe_id);
      int n = febelem.nNodes();

      fe_node_ind_ = new List<int>(fe_node_ind_.Count);
      var nindx = new List<int>(node_inds.Count);
      for (int j = 0; j < n; j++)
      {
        var ifn = febelem.node(j).ind();
        this.fe_node_ind_.Add(ifn);
        nindx.Add(ifn);
      }
      this.node_inds_ = nindx;
      // The builder is cloned before its position is replaced, so no other element that still
      // shares the old builder object is changed.
      this.builder_element_ = clonedBuilderElement();
      this.builder_element_.Pos = new BuilderElementPositionByIndexes(nindx);
    }

    protected void addLoads(priletix.Element priletix_elem, int numLC)
    {
      // Each load adds itself to the native element for the given number of load cases.
      foreach (var eload in _eloads)
      {
        eload.addToElement(priletix_elem, numLC);
      }
    }

    public void add(ElementLoad eload)
    {
      _eloads.Add(eload);
    }

    #region visualization
    object ICloneable.Clone()
    {
      return Clone();
    }

    public void cloneBuilderElement()
    {
      if (builder_element_!=null)
        builder_element_ = (BuilderElement)builder_element_.Clone(this);
    }

    public virtual BuilderElement clonedBuilderElement()
    {
      return (BuilderElement)builder_element_?.Clone(this);
    }

    public bool is_visible
    {
      get
      {
        return this.builder_element_.is_visible;
      }
      set
      {
        this.builder_element_.is_visible = value;
      }
    }
    #endregion

    #region properties
    public ElementEccentricity ecce
    {
      get { return this.builder_element.Ecce; }
    }

    public Vector3 ecce_loc
    {
      get { return this.builder_element_.ecce_loc; }
    }

    public Vector3 ecce_glo
    {
      get { return this.builder_element_.ecce_glo; }
    }

    public bool hasEccent
    {
      get { return this.builder_element_.hasEccent; }
    }

    public string id
    {
      get { return this.builder_element_.id; }
    }

    public IReadOnlyList<int> node_inds
    {
      get { return this.node_inds_; }
    }

    public List<int> fe_node_ind
    {
      get { return this.fe_node_ind_; }
    }

    public virtual bool is_active
    {
      get
      {
        return this.builder_element_.is_active;
      }
      set
      {
        this.builder_element_.is_active = value;
      }
    }

    public int fe_id
    {
      get
      {
        return this._fe_id;
      }
    }

    public virtual int fe_ind_begin
    {
      get
      {
        return this._fe_id;
      }
    }

    /// <summary>
    /// Together with fe_ind_begin this gives a half-open range; for _fe_id = 7 it is [7, 8),
    /// exactly one native element.
    /// </summary>
    public virtual int fe_ind_end
    {
      get
      {
        return this._fe_id + 1;
      }
    }

    public void set_fe_and_model_index(int mo_ind, int fe_ind)
    {
      this._ind = mo_ind;
      this._fe_id = fe_ind;
    }

    public int ind
    {
      get
      {
        return this._ind;
      }
    }

    public virtual CroSec crosec
    {
      get { return this.builder_element_.crosec; }
      set { this.builder_element_.crosec = value; }
    }

    public IReadOnlyList<ElementLoad> Elem_loads
    {
      get { return this._eloads; }
    }

    public void clearLoads()
    {
      this._eloads = new List<ElementLoad>();
    }

    public bool y_ori_given
    {
      get { return this.builder_element_.Ori.YOriGiven; }
    }

    public bool z_ori_given
    {
      get { return this.builder_element_.Ori.ZOriGiven; }
    }

    public Vector3? y_ori
    {
      get { return this.builder_element_.Ori.YOri; }
    }

    public Vector3? z_ori
    {
      get { return this.builder_element_.Ori.ZOri; }
    }

    public IReadOnlyList<Vector3> z_ori_list
    {
      get { return this.builder_element_.Ori.ZOriList; }
    }

    public bool x_ori_given
    {
      get { return this.builder_element_.Ori.XOri!=null; }
    }

    public Vector3? x_ori
    {
      get { return this.builder_element_.Ori.XOri; }
    }

    public IReadOnlyList<Vector3> x_ori_list
    {
      get { return this.builder_element_.Ori.XOriList; }
    }

    public bool canBuckle
    {
      get
      {
        return this.builder_element_.canBuckle;
      }
    }

    public double nII
    {
      get
      {
        return this.builder_element_.nII;
      }
      set
      {
        this.builder_element_.nII = value;
      }
    }

    public bool colorIsSet
    {
      get
      {
        return this.builder_element_.color != null;
      }
    }

    public Color? color
    {
      get
      {
        return this.builder_element_.color;
      }
      set
      {
        this.builder_element_.color = value;
      }
    }
    #endregion

    #region methods for visualization
    /// <summary>
    /// The cooridinates system of state represents an element's cross section
    /// coordinate system: .axis(0) 
    ///   belongs to the normal axis, i.e. the first of three vectors describes
    ///   normal forces; .axis(1), .axis(2) 
    ///   describe its torsion and bending coordinate system.
    /// A call to this method copies the three vectors of state.cooosys to a 
    /// new three dimensional array of Point3d. All coordinates are given with
    /// respect to the global coordinate system. 
    /// </summary>
    public Vector3[] localCoSys(priletix.PointState state)
    {
      priletix.CooSys coo = state.coosys();
      // The proxy takes ownership of the returned coordinate system so the native copy is freed
      // when the proxy is collected.
      coo.swigCMemOwn = true;
      Vector3[] result = new Vector3[3];
      for (int i = 0; i < 3; ++i)
      {
        result[i].X = coo.axis(i).x();
        result[i].Y = coo.axis(i).y();
        result[i].Z = coo.axis(i).z();
      }
      // Keeps coo reachable until every axis has been read, so the finalizer cannot free the
      // native object during the loop.
      GC.KeepAlive(coo);
      return result;
    }
    public Vector3[] localCoSys(priletix.Element elem)
    {
      priletix.CooSys coo = elem.coosys();
      Vector3[] result = new Vector3[3];
      for (int i = 0; i < 3; ++i)
      {
        result[i].X = coo.axis(i).x();
        result[i].Y = coo.axis(i).y();
        result[i].Z = coo.axis(i).z();
      }
      return result;
    }

    /// <summary>
    /// The z-axis of the element local coordinate system is considered to be 
    /// an arrow whose source point is tha location of the first node,
    /// the direction is z-axis direction, and the length is the element's
    /// characteristic length.
    /// This method calculates the point at the end of the arrow as reference
    /// position for a z-axis label of the element.
    /// </summary>
    public virtual Point3 referencePointOnZAxis(Model model)
    {
      // find local coordinate system of fe element
      priletix.Element elem = model.febmodel.element(this.fe_id);
      Vector3[] lcs = localCoSys(elem);
      
      // The third axis of the native element's local system, lcs[2], is added to the position of
      // the first node.
      Vector3 refPoint =
        new Vector3(model.nodes[this.node_inds[0]].pos) + lcs[2];

      return new Point3(refPoint);
    }
    public virtual Point3 midpoint_disp(Model model, int lc_num)
    {
      // Averages the displaced positions of all nodes; for nodes at (0,0,0) and (2,0,0) the result
      // is (1,0,0).
      Point3 comPt = new Point3(0, 0, 0);
      foreach (int ni in this.node_inds)
      {
        comPt += model.nodes[ni].pos_disp;
      }
      comPt /= (double)this.node_inds.Count;
      return comPt;
    }
    public virtual priletix.PointState scaledState(
      priletix.Element element,
      double pos,
      int lc_num,
      Model model)
    {
      // None of the branches below can run without load cases: the first reads factor 0 and the
      // second takes a remainder by numLC.
      if (model.numLC == 0)
        throw new Exception(
          "Can not superimpose load cases because there are none.");
      priletix.PointState state;
      // A negative lc_num superimposes all load cases with their factors. Load case 0 is always
      // taken and scaled, even with a factor of 0. For factors [1.35, 0, 1.5] the result is
      // 1.35·LC0 + 1.5·LC2, and LC1 is skipped.
      if (lc_num<0)
      {
        state = element.interiorState(model.febmodel,
          0, pos);
        state.swigCMemOwn = true;
        state.scale(model.superimpFacsStates[0]);
        for (int i = 1; i < model.numLC; i++)
        {
          // Load cases whose factor is exactly zero are skipped, which saves one native state
          // evaluation each.
          if (model.superimpFacsStates[i] != 0.0)
          {
            priletix.PointState addend = element.interiorState(model.febmodel,
              i, pos);
            addend.swigCMemOwn = true;
            addend.scale(model.superimpFacsStates[i]);
            state.add(addend);
          }
        }
      }
      else if (lc_num >= model.numLC)
      {
        // Indexes at or above numLC wrap around and are returned unscaled; with numLC = 3, lc_num
        // 4 gives load case 1.
        int load_case = lc_num % model.numLC;
        state = element.interiorState(model.febmodel,
          load_case, pos);
        state.swigCMemOwn = true;
      }
      else
      {
        // A valid single load case is weighted by its own superposition factor.
        state = element.interiorState(model.febmodel, lc_num, pos);
        state.scale(model.superimpFacsStates[lc_num]);
        state.swigCMemOwn = true;
      }
      return state;
    }
    #endregion
    #endregion
    #region methods for computing cross sectional forces
    public virtual void deformationEnergy(
      Model model,
      priletix.EnergyVisitor energy_visitor,
      out List<double> axial,
      out List<double> bending)
    {
      axial = new List<double>();
      bending = new List<double>();
      // An inactive element, or one with no native element (negative fe_id), yields two empty
      // lists. Otherwise each list gets one value.
      if (this.is_active && this.fe_id >= 0)
      {
        axial.Add(energy_visitor.axialEnergy(this.fe_id));
        bending.Add(energy_visitor.bendingEnergy(this.fe_id));
      }
    }

    public virtual void resultantCroSecForces(
      Model model, int loadcase, out double N, out double V, out double M)
    {
      // The base class reports zero for all three resultants; element types that have
      // cross-section forces override this.
      V = M = N = 0;
    }

    /// <summary>
    /// Split the ind-th element with other elements if necessary.
    /// </summary>
    /// <param name="ind">Index into the model's elem array</param>
    /// <param name="elems">Array of elements</param>
    public void split_elem(
      int ind, priletix.Model _priletix_model, List<ModelElement> elems)
    {
      // The element at ind is first replaced by a clone, so the original object, which other code
      // may still hold, is not changed.
      elems[ind] = elems[ind].Clone();
      var this_ = elems[ind];

      this_.copyFEModelNodeIndexes(_priletix_model);
      int next_fe_id = _priletix_model.element(this_.fe_id).splitElemInd();
      // Follows the chain of split parts: each native element names the next part with
      // splitElemInd, and 0 ends the chain. Each part becomes a clone that carries its own native
      // id and node indexes.
      while (next_fe_id != 0)
      {
        this_ = this_.Clone();
        this_._fe_id = next_fe_id;
        this_.copyFEModelNodeIndexes(_priletix_model);

        this_.builder_element_.parent_ind = ind;

        // Each new part is appended to the end of elems and takes its new position as its index,
        // while parent_ind records the element it came from.
        this_._ind = elems.Count;
        elems.Add(this_);

        next_fe_id = _priletix_model.element(this_.fe_id).splitElemInd();
      }
    }

    public double characteristic_length(List<Node> nodes)
    {
      // Uses only the first two nodes, measured as the straight-line distance between their
      // undeformed positions.
      double l = nodes[this.node_inds[0]].pos.DistanceTo(
        nodes[this.node_inds[1]].pos);
      return l;
    }

    public virtual void Accept(ModelElementVisitor visitor) { }
    #endregion
  }
}

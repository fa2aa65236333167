/*
 * Base state and shared behaviour for elements handed to a model builder. Each element carries an
 * identifier, a parent link, a position, an orientation, an eccentricity, active and visible
 * flags, buckling settings and a color, all serialized as data members. Subclasses supply the
 * cross section, cloning and the check of which cross sections they accept. disassembleElement
 * turns an element into the pieces a builder needs: points and axis from the position, the cross
 * section and its material, converted eccentricities, and a local plane from the orientation's
 * frame for segment 0. Position and orientation are interfaces, so the frame depends on which
 * orientation class is stored.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using priletix;
using Quadaria.Materials;
using Quadaria.Supports;
using Quadaria.Utilities;
using Quadaria.CrossSections;
using Quadaria.Geometry;
using System.Runtime.Serialization;


namespace Quadaria.Elements
{
  /// <summary>
  /// Abstract base class of all element objects, which can be substituted within a FemModel Builder.
  /// </summary>
  [Serializable]
  [DataContract]
  [KnownType(typeof(BuilderElementStraightLine)),
   KnownType(typeof(BuilderBeam)),
   KnownType(typeof(BuilderShell))]
  public abstract class BuilderElement : ICloneable
  {
    [DataMember]
    protected string _id = "";
    /// <summary>
    /// -1 marks an element without a parent; any other value is an index into the element list that
    /// parent_inds walks.
    /// </summary>
    [DataMember]
    private int _parent_ind = -1;
    [DataMember]
    private bool bending_stiff_ = true;

    /// <summary>
    /// Starts at the shared Default position, whose Points() is empty, so disassembleElement yields
    /// no local plane until a real position is set.
    /// </summary>
    [DataMember]
    protected IBuilderElementPosition _position = BuilderElementPosition.Default;
    [DataMember]
    protected IBuilderElementOrientation _orientation = new BuilderElementOrientation();
    /// <summary>
    /// Starts as the shared Default eccentricity; the ecce_loc and ecce_glo setters clone before
    /// writing, so writes through them leave that shared instance unchanged.
    /// </summary>
    [DataMember]
    protected ElementEccentricity _eccentricity = ElementEccentricity.Default;
    [DataMember]
    private bool _is_active = true;
    [DataMember]
    private bool _is_visible = true;
    [DataMember]
    private double _modified_height = -1.0;
    [DataMember]
    private double _modified_thickness = -1.0;
    [DataMember]
    private bool _can_buckle = true;

    [DataMember]
    private double nII_ = 0.0;
    [DataMember]
    protected Color? _color = null;

    #region Properties

    /// <summary>
    /// hasEccent and disassembleElement read this without a null check, so it must be set before
    /// either is used.
    /// </summary>
    public abstract CroSec crosec { get; set; }

    public IBuilderElementPosition Pos
    {
      get {return _position;}
      set {_position = value;}
    }

    public IBuilderElementOrientation Ori
    {
      get {return _orientation;}
      set {_orientation = value;}
    }

    public ElementEccentricity Ecce
    {
      get { return _eccentricity; }
    }

    public Nullable<Color> color
    {
      get { return _color; }
      set { _color = value; }
    }

    #endregion
    /// <summary>
    /// The default constructor.
    /// </summary>
    protected BuilderElement() {  }

    public abstract bool accepts (CroSec crosec);

    /// <summary>
    /// Copies position, orientation, eccentricity, the active and visible flags, id, the buckling
    /// flag and nII from other. The parent index, bending flag, modified height and thickness, and
    /// color keep their current values. Position and orientation are assigned, not cloned, so both
    /// elements then refer to the same objects.
    /// </summary>
    public void Copy (BuilderElement other)
    {
      if (ReferenceEquals (this, other))
        return;

      this._position = other._position;
      this._orientation = other._orientation;
      this._eccentricity = other._eccentricity;
      this._is_active = other._is_active;
      this._is_visible = other._is_visible;
      this._id = other._id;
      this._can_buckle = other._can_buckle;
      this.nII_ = other.nII_;
    }

    object ICloneable.Clone()
    {
      return Clone();
    }

    public abstract BuilderElement Clone();

    /// <summary>
    /// The base version ignores mod_elem and returns a plain Clone().
    /// </summary>
    public virtual object Clone (ModelElement mod_elem)
    {
      BuilderElement new_elem = Clone ();
      return new_elem;
    }

    /// <summary>
    ///   True if the lateral pressure of the element should be calculated
    ///   by treating the beam as an Euler column.  Otherwise the critical
    ///   lateral pressure is set to Infinity.
    /// </summary>
    public virtual bool canBuckle
    {
      get{return _can_buckle;}
      set{_can_buckle = value;}
    }

    public virtual double nII
    {
      get {return nII_;}
      set {nII_ = value;}
    }

    public virtual bool bending_stiff
    {
      get {return bending_stiff_;}
      set {bending_stiff_ = value;}
    }

    public virtual Vector3 ecce_loc {
      get { return _eccentricity.loc; }
      set
      {
        // Writes go to a fresh clone, so an eccentricity shared with other elements (the Default,
        // or one taken over by Copy) keeps its old value.
        _eccentricity = (ElementEccentricity) _eccentricity.Clone ();
        _eccentricity.loc = value;
      }
    }

    public virtual Vector3 ecce_glo {
      get { return _eccentricity.glo; }
      set
      {
        _eccentricity = (ElementEccentricity) _eccentricity.Clone ();
        _eccentricity.glo = value;
      }
    }

    public bool hasEccent
    {
      // True when the element's own eccentricity differs from the default or the cross section
      // reports one.
      get { return !_eccentricity.isDefault () || crosec.hasEccent; }
    }

    public virtual double modified_height
    {
      get {return _modified_height;}
      set {_modified_height = value;}
    }

    public virtual double modified_thick
    {
      get {return _modified_thickness;}
      set {_modified_thickness = value;}
    }

    public virtual bool is_active
    {
      get {return _is_active;}
      set {_is_active = value;}
    }

    public virtual bool is_valid
    {
      get {return true;}
    }

    public virtual int parent_ind
    {
      get {return _parent_ind;}
      set {_parent_ind = value;}
    }

    /// <summary>
    /// Unlike is_valid, this cannot be overridden and is true for every element.
    /// </summary>
    public bool IsValid {get{return true;}}

    public bool is_visible
    {
      get {return _is_visible;}
      set {_is_visible = value;}
    }

    /// <summary>
    ///   0-based string identifier, which is unique within a family
    ///   of subclasses of BuilderElement.
    /// </summary>
    public virtual string id
    {
      get{return _id;}
      set
      {
        // Identifiers made only of digits are rejected: "12" throws, while "B12" or "12a" are
        // accepted.
        if (Regex.IsMatch (value, @"^\d+$"))
        {
          throw new Exception (" Integer numbers are not allowed as element identifiers. "+
                               "Replace '"+value+"' with something different.");
        }
        _id = value;
      }
    }

    public List<string> parent_inds (List<BuilderElement> elems)
    {
      var inds = new List<string> ();

      // loop from child to ancesor
      for (int i = _parent_ind; i >= 0; i = elems[i]._parent_ind)
      {
        inds.Add (i.ToString ());
      }

      return inds;
    }

    /// <summary>
    ///   overridden by subclasse BuilderElementStraightLine
    /// </summary>
    public virtual bool snapElement (List<Point3> nodes, NKDTreeDupli kdtree, MessageLogger logger)
    {
      // default case, it does nothing
      return true;
    }

    #region Methods

    /// <summary>
    /// Outputs not derived here (buckling lengths, zg, the three orientation vectors, alpha and
    /// nII) come back as zero or null.
    /// </summary>
    public virtual void disassembleElement (out IReadOnlyList<Point3> out_points,
                                            out Line3 out_axis,
                                            out CroSec out_crosec,
                                            out List<double> out_joint,
                                            out FemMaterial out_material,
                                            out Vector3 out_ecce_loc,
                                            out Vector3 out_ecce_glo,
                                            out Plane3 out_localPlane,
                                            out Vector3? out_x_ori,
                                            out Vector3? out_y_ori,
                                            out Vector3? out_z_ori,
                                            out double out_alpha,
                                            out double out_bklLenY, out double out_bklLenZ, out double out_bklLenLt,
                                            out double out_zg,
                                            out Vector3? out_nII,
                                            MessageLogger logger)
    {
      // The cm conversion is the one applied below, to both eccentricity vectors.
      UnitsConversionFactory UCF = UnitsConversionFactories.Conv ();
      UnitConversion cm2mm = UCF.cm ();
      UnitConversion m2mm = UCF.m ();
      UnitConversion kN2N = UCF.kN ();

      // geometry

      out_points = Pos.Points ();
      // Any message already in the logger aborts with an exception carrying its text, before the
      // axis is built from the points.
      if (logger.hasMessage ())
      {
        throw new Exception (logger.message ());
      }
      out_axis = new Line3 (out_points);

      // cross sections, no assembly necessary
      out_crosec = crosec;

      // joints and materials, more or less default

      out_joint = new List<double> ();
      // Always twelve joint entries, each -1.0.
      for (int i = 0; i < 12; ++i)
        out_joint.Add (-1.0);

      out_material = crosec.material;
      out_ecce_loc = cm2mm.toUnit (ecce_loc);
      out_ecce_glo = cm2mm.toUnit (ecce_glo);

      // orientation and buckling

      var coo_sys = this.Ori.CooSys (this.Pos); // lc-coo-sys for the first element, XDir and YDir
      var xDir = coo_sys[0];
      var yDir = coo_sys[1];

      // An empty point list, as returned by the Default position, leaves the local plane null.
      if (out_points.Count > 0)
      {
        out_localPlane = new Plane3 (out_points[0], xDir, yDir);
      }
      else
      {
        out_localPlane = null;
      }

      out_bklLenY = 0;
      out_bklLenZ = 0;
      out_bklLenLt = 0;

      // backward compatibility

      out_zg = 0;

      // Unused and backw compatibility

      out_x_ori = null;
      out_y_ori = null;
      out_z_ori = null;
      out_alpha = 0;
      out_nII = null;

    }

    #endregion
  };
}

using System.Runtime.Serialization;
using System.Collections.Generic;
using System;
using System.Drawing;
using Quadaria.Geometry;
using Quadaria.Materials;
using Quadaria.Models;

namespace Quadaria.CrossSections
{
  /// <summary>
  /// The class CroSec_Beam is the abstract base class for cross-sections
  /// that are supported by 1d beam theory.
  /// </summary>
  [Serializable]
  [DataContract]
  public abstract class CroSec_Beam : CroSec
  {

    // ---------------- members ------------

    [DataMember]
    private FemMaterial material_ = Material_Default.Instance().steel;

    /// <summary>Axis area</summary>
    [DataMember]
    protected double A_;
   
    /// <summary>Shear area a_y</summary>
    [DataMember]
    protected double Ay_;
    
    /// <summary>Shear area a_z</summary>
    [DataMember]
    protected double Az_;
  
    /// <summary>Second moment of area along the local y-axis</summary>
    [DataMember]
    protected double Iyy_;
    
    /// <summary>Negative moment of resistance along the local y-axis (from where the z-values are negative)</summary>
    [DataMember]
    protected double Wely_z_neg_;
    
    /// <summary>Positive moment of resistance along the local y-axis (from where the z-values are positive)</summary>
    [DataMember]
    protected double Wely_z_pos_;
    
    /// <summary>Fully plastic moment of resistance in bending along the local y-axis</summary>
    [DataMember]
    protected double Wply_;

    /// <summary>Radius of gyration along the local y-axis</summary>
    [DataMember]
    protected double iy_;

    /// <summary>Second moment of area along the local z-axis</summary>
    [DataMember]
    protected double Izz_;

    /// <summary>Negative moment of resistance along the local z-axis (from where the y-values are negative)</summary>
    [DataMember]
    protected double Welz_y_neg_;
    
    /// <summary>Positive moment of resistance along the local z-axis (from where the y-values are positive)</summary>
    [DataMember]
    protected double Welz_y_pos_;
    
    /// <summary>Fully plastic moment of resistance in bending along the local z-axis</summary>
    [DataMember]
    protected double Wplz_;
    
    /// <summary>Radius of gyration along the local z-axis</summary>
    [DataMember]
    protected double iz_;

    /// <summary>Second polar moment of area</summary>
    [DataMember]
    protected double Ipp_;

    /// <summary>Warping resistance</summary>
    [DataMember]
    protected double Cw_ = 0.0;
    
    /// <summary>St. Venant torsional resistance</summary>
    [DataMember]
    protected double Wt_;
    
    // heigth/2
    [DataMember]
    protected double _zs = 0.0;

    /// <summary>
    /// Both read the same field, which setMaterial never sets to null.
    /// </summary>
    public override string materialName { get { return material_.name; } }
    public override FemMaterial material { get { return material_; } }

    /// <summary>
    /// Cross sectional area
    /// </summary>
    public virtual double A
    {
      get
      {
        return this.A_;
      }
      set
      {
        this.A_ = value;
        renewGuid();
      }
    }

    /// <summary>
    /// Effective shear cross section in local y-direction
    /// </summary>
    public virtual double Ay
    {
      get
      {
        return this.Ay_;
      }
      set
      {
        this.Ay_ = value;
        renewGuid();
      }
    }

    /// <summary>
    /// Effective shear cross section in local z-direction
    /// </summary>
    public virtual double Az
    {
      get
      {
        return this.Az_;
      }
      set
      {
        this.Az_ = value;
        renewGuid();
      }
    }

    /// <summary>
    /// Second moment of area (bending stiffness) about the local y axis
    /// </summary>
    public virtual double Iyy
    {
      get
      {
        return this.Iyy_;
      }
      set
      {
        this.Iyy_ = value;
        renewGuid();
      }
    }
    
    /// <summary>
    /// Moment of resistance along the local y-axis (from where the z-values are negative)
    /// </summary>
    public virtual double Wely_z_neg
    {
      get
      {
        return this.Wely_z_neg_;
      }
      set
      {
        this.Wely_z_neg_ = value;
        renewGuid();
      }
    }
    
    /// <summary>
    /// Moment of resistance along the local y-axis (from where the z-values are positive)
    /// </summary>
    public virtual double Wely_z_pos
    {
      get
      {
        return this.Wely_z_pos_;
      }
      set
      {
        this.Wely_z_pos_ = value;
        renewGuid();
      }
    }

    /// <summary>
    /// Fully plastic moment of resistance about to the local y-axis
    /// </summary>
    public virtual double Wply
    {
      get
      {
        return this.Wply_;
      }
      set
      {
        this.Wply_ = value;
        renewGuid();
      }
    }

    /// <summary>
    /// Radius of gyration about the local y-axis
    /// </summary>
    public virtual double iy { get { return iy_; } }

    /// <summary>
    /// Second moment of area (bending stiffness) about the local z axis
    /// </summary>
    public virtual double Izz
    {
      get
      {
        return this.Izz_;
      }
      set
      {
        this.Izz_ = value;
        renewGuid();
      }
    }

    /// <summary>
    /// Moment of resistance along the local z-axis (from where the y-values are negative)
    /// </summary>
    public virtual double Welz_y_neg
    {
      get
      {
        return this.Welz_y_neg_;
      }
      set
      {
        this.Welz_y_neg_ = value;
        renewGuid();
      }
    }
    
    /// <summary>
    /// Moment of resistance along the local z-axis (from where the y-values are positive)
    /// </summary>
    public virtual double Welz_y_pos
    {
      get
      {
        return this.Welz_y_pos_;
      }
      set
      {
        this.Welz_y_pos_ = value;
        renewGuid();
      }
    }
    
    /// <summary>
    /// Fully plastic moment of resistance about to the local z-axis
    /// </summary>
    public virtual double Wplz
    {
      get
      {
        return this.Wplz_;
      }
      set
      {
        this.Wplz_ = value;
        renewGuid();
      }
    }

    /// <summary>
    /// Radius of gyration about the local z-axis
    /// </summary>
    public virtual double iz { get { return iz_; } }

    /// <summary>
    /// Second polar moment of area
    /// </summary>
    public virtual double Ipp
    {
      get
      {
        return this.Ipp_;
      }
      set
      {
        this.Ipp_ = value;
        renewGuid();
      }
    }
    
    /// <summary>
    /// warping resistance
    /// </summary>
    public virtual double Cw
    {
      get
      {
        return this.Cw_;
      }
      set
      {
        this.Cw_ = value;
        renewGuid();
      }
    }

    /// <summary>
    /// St. Venant torsional resistance
    /// </summary>
    public virtual double Wt
    {
      get
      {
        return this.Wt_;
      }
      set
      {
        this.Wt_ = value;
        renewGuid();
      }
    }

    [DataMember]
    protected double _zg = 0.0;   // elastic zenter of gravity related to a cross-section's origin
    /// <summary>
    /// z coordinate of shifted elastic center of gravity (with respect
    /// to warping resistance)
    /// </summary>
    public double zg
    {
      get
      { return _zg; }
      set
      { _zg = value;  renewGuid(); }
    }

    [DataMember]
    protected double alpha_y_ = 0.34;
    [DataMember]
    protected double alpha_z_ = 0.34;
    [DataMember]
    protected double alpha_lt_ = 0.76;

    /// <summary>
    /// imperfection factor alpha_y
    /// used for buckling verification.
    /// </summary>
    public virtual double alpha_y
    {
      get
      {
        return this.alpha_y_;
      }
      set
      {
        this.alpha_y_ = value;
        renewGuid();
      }
    }
    
    /// <summary>
    /// imperfection factor alpha_z 
    /// used for buckling verification.
    /// </summary>
    public virtual double alpha_z
    {
      get
      {
        return this.alpha_z_;
      }
      set
      {
        this.alpha_z_ = value;
        renewGuid();
      }
    }

    /// <summary>
    /// imperfection factor alpha_lt 
    /// used for buckling verification.
    /// </summary>
    public virtual double alpha_lt
    {
      get
      {
        return this.alpha_lt_;
      }
      set
      {
        this.alpha_lt_ = value;
        renewGuid();
      }
    }

    /// <summary>
    /// production method
    /// </summary>
    [Serializable]
    [DataContract]
    public enum Production
    {
      [EnumMember]
      cold_formed,
      [EnumMember]
      hot_finished,
      [EnumMember]
      welded,
      [EnumMember]
      rolled,
      [EnumMember]
      undefined
    };

    /// <summary>
    /// Its int value is what table rows store, so the member order of Production must not change.
    /// </summary>
    [DataMember]
    private Production product_ = Production.welded;
    /// <summary>
    /// method of production of the cross section (relevant for
    /// buckling calculations).
    /// </summary>
    public Production product
    {
      get { return product_; }
      // Changing the production method keeps the guid.
      set { product_ = value; }
    }

    // --------------- methods ----------------

    public CroSec_Beam()
      : base()
    {
      
    }

    protected override void setDefaults()
    {
      base.setDefaults();
    }

    /// <summary>
    /// This method sets the material properties of the cross section. For shells,
    /// it sets all of its layers.
    /// </summary>
    public override void setMaterial(FemMaterial material)
    {
      // A null material keeps the current one and leaves the guid unchanged.
      if (material == null) return;
      renewGuid();
      material_ = material;
    }

    public override void enlistAllMaterials(Dictionary<Guid, int> mat_guid2ind,
                                            List<FemMaterial> materials)
    {
      try
      {
        // The returned instance replaces the local one, so sections sharing a material all refer
        // to the entry in the model's list.
        material_ = enlistMaterial(material_, mat_guid2ind, materials);
      }
      catch (Exception e)
      {
        // The cross section name is added so the message points to the failing section.
        throw new Exception("Cross section '" + name + "': " + e.Message);
      }
    }

    #region serialization

    ///---------------------------

    protected override int nProps { get { return 19; } }

    /// <summary>
    /// an array of doubles representing "props"
    /// </summary>
    public override double?[] props
    {
      get
      {
        // Index order is the storage and table layout; it must stay aligned with the conversion
        // factors in CroSec.
        double?[] cs = new double?[nProps];
        cs[0] = zs;
        cs[1] = (double?)A;
        cs[2] = (double?)Ay;
        cs[3] = (double?)Az;
        cs[4] = (double?)Iyy;
        cs[5] = (double?)Wely_z_neg;
        cs[6] = (double?)Wely_z_pos;
        cs[7] = (double?)Wply;
        cs[8] = (double?)iy;
        cs[9] = (double?)Izz;
        cs[10] = (double?)Welz_y_neg;
        cs[11] = (double?)Wplz;
        cs[12] = (double?)iz;
        cs[13] = (double?)Ipp;
        cs[14] = (double?)Wt;
        cs[15] = (double?)Cw;
        cs[16] = (double?)alpha_y;
        cs[17] = (double?)alpha_z;
        cs[18] = (double?)alpha_lt;
        return cs;
      }
      set
      {
        // A null entry keeps the current value, so partial rows only overwrite what they provide.
        _zs = value[0] ?? zs;
        A_ = value[1] ?? A;
        Ay_ = value[2] ?? Ay;
        Az_ = value[3] ?? Az;
        Iyy_ = value[4] ?? Iyy;
        // Negative-side moments of resistance are always stored negative and positive-side ones
        // positive; an input of 120 or -120 yields -120 here.
        Wely_z_neg_ = -Math.Abs(value[5] ?? Wely_z_neg);
        Wely_z_pos_ = Math.Abs(value[6] ?? Wely_z_pos);
        Wply_ = value[7] ?? Wply;
        iy_ = value[8] ?? iy;
        Izz_ = value[9] ?? Izz;
        Welz_y_neg_ = -Math.Abs(value[10] ?? Welz_y_neg);
        Welz_y_pos_ = Math.Abs(value[10] ?? Welz_y_pos);
        Wplz_ = value[11] ?? Wplz;
        iz_ = value[12] ?? iz;
        Ipp_ = value[13] ?? Ipp;
        Wt_ = value[14] ?? Wt;
        Cw_ = value[15] ?? Cw;
        alpha_y_ = value[16] ?? alpha_y;
        alpha_z_ = value[17] ?? alpha_z;
        alpha_lt_ = value[18] ?? alpha_lt;
        // The guid is renewed once after all fields are set.
        renewGuid();
      }
    }
    #endregion

    /// <summary>
    /// Constructor with family, name, country, color and material
    /// </summary>
    public CroSec_Beam(string family,
                        string name,
                        string country,
                        Color? color,
                        FemMaterial material)
      : base(family, name, country, color)
    {
      // Without a material the field initializer's steel remains.
      this.setMaterial(material);
    }

    /// <summary>
    /// Accept a CroSecVisitor.
    /// Handle the cross section depending on its actual type in the visitor.
    /// </summary>
    /// <param name="visitor">A visitor that accepts variable cross sections</param>
    public override void accept(CroSecVisitor visitor)
    {
      visitor.VisitCroSecBeam(this);
    }

    /// <summary>
    /// Stronger than defines a partial order from 'lesser properties' to 'larger
    /// properties'
    /// </summary>
    public bool isStrongerThan(CroSec_Beam other)
    {
      // Every one of the seven values must be at least as large, and equality counts as stronger.
      // Two sections can each fail against the other, so this is not a total order. Moments of
      // resistance are not compared.
      if (this.A < other.A)
        return false;
      if (this.Ay < other.Ay)
        return false;
      if (this.Az < other.Az)
        return false;
      if (this.Iyy < other.Iyy)
        return false;
      if (this.Izz < other.Izz)
        return false;
      if (this.Ipp < other.Ipp)
        return false;
      if (this.Cw < other.Cw)
        return false;

      return true;
    }

    public CroSec_Beam ConvertTo(CroSec_Beam other)
    {
      // All properties come from other; this section contributes only its element ids and
      // eccentricity.
      CroSec_Beam conv = (CroSec_Beam)other.Clone();
      // The id list is shared with this section, not copied.
      conv.elem_ids_ = this.elem_ids_;
      conv.eccent_ = this.eccent_;
      conv.has_eccent_ = this.has_eccent_;
      // A new guid keeps the result from comparing equal to other.
      conv.renewGuid();

      return conv;
    }

    /// <summary>
    /// Calculates the radii of gyration from the second moments of area and the cross sectional area.
    /// </summary>
    public void calculate_iy_iz()
    {
      // With zero area the previous radii are kept instead of dividing by zero.
      if (this.A == 0) return;

      // For Iyy 8 and A 2 this gives iy = sqrt(4) = 2.
      this.iy_ = Math.Sqrt(this.Iyy / this.A);
      this.iz_ = Math.Sqrt(this.Izz / this.A);
    }

    /// <summary>
    /// Initialize a beam cross section using data from a CroSecTableRow (from a CroSecDataTable).
    /// Recalculate missing properties if required.
    /// </summary>
    /// <param name="crosec_table_row">A DataRow cast to a CroSecTableRow</param>
    /// <returns>Messages if any</returns>
    public override string readFromTableRow(CroSecTableRow crosec_table_row)
    {
      // The product is set before the base reads properties; any int outside the four known
      // methods becomes undefined.
      switch (crosec_table_row.product)
      {
        case (int)Production.cold_formed:
          product_ = Production.cold_formed;
          break;
        case (int)Production.hot_finished:
          product_ = Production.hot_finished;
          break;
        case (int)Production.welded:
          product_ = Production.welded;
          break;
        case (int)Production.rolled:
          product_ = Production.rolled;
          break;
        default:
          product_ = Production.undefined;
          break;
      }
      
      
      string msgs = base.readFromTableRow(crosec_table_row);
      
      return msgs;
    }

    public override void writeToTableRow(CroSecTableRow crosec_table_row)
    {
      base.writeToTableRow(crosec_table_row);
      crosec_table_row.product = (int) this.product;
    }

    /// <summary>
    /// Calculate cross section height / 2
    /// </summary>
    /// <returns>height of CroSec_Beam</returns>
    public override double zs
    {
      // Returns the stored value, not half of getHeight().
      get { return _zs; }
    }

    /// <summary>
    /// Allocate a beam CroSec (zero shear deformation) in an FE model.
    /// Its material, however, can have shear deformation.
    /// </summary>
    /// <param name="model">FE model</param>
    /// <param name="family_id">
    /// beams r given an id which is constant over all beam cross sections supporting
    /// CroSec_Beam
    /// </param>
    /// <returns>
    /// a list of CroSecs with zero shear deformations.
    /// Beams have one cross section per default, i.e the return values length is 1
    /// </returns>
    public override List<priletix.ElementCroSec> FECroSecs(Model model, int family_id)
    {
      priletix.Model febmodel = model.febmodel;
      List<priletix.ElementCroSec> fec = new List<priletix.ElementCroSec>();
      double mat_shear_mod = 1.0;
      double ey_center = 1.0;
      double Wply_upper = Math.Min(this.Welz_y_neg, this.Welz_y_pos);
      // Arguments are positional, so their order must match the native constructor exactly.
      priletix.Beam3DCroSecZSymm beam_cs = new priletix.Beam3DCroSecZSymm(
                  febmodel.material(model.material_ind(material)),
                  A, Iyy, Izz, Ipp,
                  mat_shear_mod, ey_center,
                  family_id,
                  Wely_z_neg,
                  Wely_z_pos,
                  iy,
                  Wply_upper,
                  iz,
                  alpha_y,
                  alpha_z,
                  Wply, Wplz,
                  Wt,
                  Ay, Az,
                  Cw,
                  alpha_lt,
                  zg
                  );
      // With ownership turned off, finalizing this wrapper does not delete the native object, so
      // it must be held by the native side once handed over.
      beam_cs.swigCMemOwn = false;

      // The eccentricity is passed on only when it was set through ecce_loc.
      if (hasEccent)
      {
        beam_cs.eccentricity(new priletix.Vec3d(eccent_.X, eccent_.Y, eccent_.Z));
      }
      fec.Add(beam_cs);
      return fec;
    }

    protected void addMeshPoint(double y, double z, Mesh3 mesh,
                                List<double>values, Point3 origin, Vector3[] axis,
      priletix.CroSecStrain strain)
    {
      // axis[1] and axis[2] span the section plane; axis[0] is not used.
      Point3 vtx = origin + y * axis[1] + z * axis[2];
      mesh.AddVertex(vtx);
      // Values are added only when both the list and the strain are present, so the value count
      // can fall behind the vertex count.
      if (values != null && strain != null)
      {
        values.Add(strain.strainAt(y, z));
      }
    }

    public override bool crossSectionHasNoResistance(out string msg)
    { 
      msg = "";
      // Only exact zeros count, and only the first zero found in this order is reported. Moments
      // of resistance are checked before areas.
      if (Wely_z_neg == 0)
        msg = "Wely_upper";
      else if (Wely_z_pos == 0)
        msg = "Wely_lower";
      else if (Welz_y_neg == 0)
        msg = "Welz_left";
      else if (Welz_y_pos == 0)
        msg = "Welz_right";
      else if (Wply == 0)
        msg = "Wply";
      else if (Wplz == 0)
        msg = "Wplz";
      else if (Wt == 0)
        msg = "Wt";
     
      if (msg != "")
        {
          msg = "Beam cross section " + family + "/" + name + ": has no resistance moment " + msg + ".";
          return true;
        }
        else
        {
        if (A == 0)
          msg = "A";
        else if (Ay == 0)
          msg = "Ay";
        else if (Az == 0)
          msg = "Az";

        if (msg != "")
        {
          msg = "Beam cross section " + family + "/" + name + ": has no resistance area " + msg + ".";
          return true;
        }
        else 
          return false;
      } 
    }

    /// <summary>
    /// Calculates axial and bending stiffness of a beam cross section
    /// given the line length L
    /// </summary>
    public override void stiffness(double L,
                          out double axial_stiffness, out double bending_stiffness)
    {
      double youngs_modulus = material.E();
      // Axial stiffness is E*A/L; for E 210000, A 10 and L 5 it is 420000. L of zero gives an
      // infinite or NaN result.
      axial_stiffness = youngs_modulus * A / L;
      // The largest of the three second moments stands in for bending stiffness regardless of
      // direction.
      double maxIproperty_ = Math.Max(Iyy, Math.Max(Izz, Ipp));
      bending_stiffness = youngs_modulus * maxIproperty_ / L;
    }

  }

}

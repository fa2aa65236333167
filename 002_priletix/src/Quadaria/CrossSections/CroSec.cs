using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;                        // for Color
using System.Runtime.Serialization;
using Quadaria.Elements;
using Quadaria.Geometry;
using Quadaria.Materials;                    // using FemMaterial
using Quadaria.Models;

namespace Quadaria.CrossSections
{
  /// <summary>
  /// CroSec is the abstract base class for various cross section types.
  /// </summary>
  [Serializable]
  [DataContract]
  [KnownType(typeof(CroSec_Circle))]
  [KnownType(typeof(CroSec_Box))]
  [KnownType(typeof(CroSec_Beam))]
  [KnownType(typeof(CroSec_I))]
  [KnownType(typeof(CroSec_T))]
  [KnownType(typeof(CroSec_Trapezoid))]
  [KnownType(typeof(CroSec_Shell))]
  [KnownType(typeof(CroSec_Spring))]
  public abstract class CroSec : ICloneable
  {
    /// <summary>
    /// The default constructor initializes all values to 0.0 and material type to steel.
    /// </summary>
    public CroSec()
    {
      // Default-built sections are not user defined; the field initializer gives true to sections
      // made through the protected constructor.
      user_defined_ = false;
      // setDefaults is virtual and runs before the derived constructor body, so overrides must
      // rely only on field initializers, not on constructor-assigned state.
      setDefaults();
      // The guid is set again after calculateProperties because setDefaults and the setters of
      // derived types may renew it, and isDefault needs exactly defaultGuid().
      calculateProperties();
      // There is generally only one instance of every default cross section.
      guid_ = defaultGuid();
    }

    /// <summary>
    /// This constructor skips setDefaults and calculateProperties, so the guid stays the random one
    /// from the field initializer and user_defined_ stays true.
    /// </summary>
    protected CroSec(string family, string name, string country, Color? color)
    {
      family_ = family;
      name_ = name;
      country_ = country;
      color_ = color;
    }

    /// <summary>
    /// returns a trait where 0=country, 1=shape, otherwise the family
    /// </summary>
    public string trait(int ind)
    {
      // Index 0 gives the country, 1 the shape, and any other value, including negative ones,
      // gives the family.
      switch (ind)
      {
        case 0:
          return country_;
        case 1:
          return shape();
        default:
          return family_;
      }
    }
    /// <summary>
    /// The method just returns 0.
    /// </summary>
    public virtual double maxWidth()
    {
      return 0;
    }

    /// <summary>
    /// The base ignores ind and always returns the single stored index.
    /// </summary>
    public virtual int fe_ind(int ind=0) { return fe_ind_; }
    /// <summary>
    /// returns whether any of these ids match any of the user
    /// defined ids.
    /// </summary>
    /// <param name="ids"> a list to match. </param>
    public bool matchIds(List<String> ids)
    {
      return ListMatcher.match(elem_ids_, ids);
    }

    /// <summary>
    /// returns, whether this CroSec matches the input id.
    /// </summary>
    public bool matchId(string id)
    {
      return ListMatcher.match(id, elem_ids_);
    }

    public void addDuplicate(Model model)
    {
      // The FE cross sections are built before fe_ind_ changes.
      List<priletix.ElementCroSec> fecs = FECroSecs(model, 0);
      // fe_ind_ holds the model's count from before these cross sections are appended.
      fe_ind_ = model.febmodel.numberOfCroSecs();
      foreach (priletix.ElementCroSec fec in fecs)
      {
        model.febmodel.add(fec);
      }
    }

    /// <summary>
    /// Name property
    /// </summary>
    public virtual string name
    {
      get { return name_; }
      set
      {
        name_ = value;
        // Any change to the identity renews the guid, so equality by guid and isDefault both
        // become false for the modified instance.
        renewGuid();
      }
    }

    /// <summary>
    /// Family property. Families are usually representative for cross section types.
    /// </summary>
    virtual public string family
    {
      get { return family_; }
      set
      {
        family_ = value;
        renewGuid();
      }
    }

    /// <summary>
    /// The eccentricity property as local 3d-vector
    /// </summary>
    public virtual Vector3 ecce_loc
    {
      get
      {
        return eccent_;
      }
      set
      {
        // The vector is copied, so later changes to the caller's vector do not reach this section.
        eccent_ = new Vector3(value);
        // has_eccent_ becomes true only here; setting the eccentricity through dims leaves the
        // flag unchanged.
        has_eccent_ = true;
        renewGuid();
      }
    }

    public bool hasEccent
    {
      get { return has_eccent_; }
    }

    /// <summary>
    /// calculate al geometric properties of the cross section
    /// </summary>
    public virtual void calculateProperties()
    {
    }

    public virtual void AddElemId(string id)
    {
      // Only an id equal to the last entry is skipped; a repeat that is not adjacent is added
      // again.
      if (elem_ids_.Count > 0)
      {
        if (elem_ids_[elem_ids_.Count - 1] == id) return;
      }
      elem_ids_.Add(id);
    }

    public void cloneElemIds()
    {
      // MemberwiseClone shares the list, so a clone must call this before editing its ids
      // independently.
      elem_ids_ = new List<string>(elem_ids_);
    }
    public void clearElemIds()
    {
      elem_ids_ = new List<string>();
    }

    /// <summary>
    /// Gets or sets the element ids to which this cross section applies.
    /// </summary>
    public virtual List<string> elemIds
    {
      // Returns the live list; changes by the caller alter this section's ids.
      get { return elem_ids_; }
      set { elem_ids_ = value; }
    }

    /// <summary>
    /// Initialize a cross section using data from a CroSecTableRow (from a CroSecDataTable).
    /// Recalculate missing properties if required.
    /// </summary>
    /// <param name="crosec_table_row">A DataRow cast to a CroSecTableRow</param>
    /// <returns>Messages if any</returns>
    public virtual string readFromTableRow(CroSecTableRow crosec_table_row)
    {
      string msgs = "";
      // Dimensions go in first because calculateProperties derives the properties from them.
      this.dims = crosec_table_row.dims;
      if (!crosec_table_row.verified)
      {
        // Unverified rows get freshly calculated properties, which verifyProps receives; the
        // messages it returns are collected.
        calculateProperties();
        msgs += crosec_table_row.verifyProps(this.props);
      }
      // The row's properties then replace the calculated ones; how null entries are handled
      // depends on the props setter of the derived type.
      this.props = crosec_table_row.props;

      return msgs;
    }

    public virtual void writeToTableRow(CroSecTableRow crosec_table_row)
    {
      crosec_table_row.name = name;
      crosec_table_row.family = family;
      crosec_table_row.shape = shape();
      crosec_table_row.country = country_;
      crosec_table_row.props = this.props;
      crosec_table_row.dims = this.dims;
    }

    private double[] dims_conv
    {
      get
      {
        // all entries need conversion by meter
        Utilities.UnitsConversionFactory ucf = Utilities.UnitsConversionFactories.CrossConvToBase();
        Utilities.UnitConversion m = ucf.m();
        // Ten meter factors, one per entry of the base nDims, so read and write assume nDims is at
        // most ten.
        double[] dims_base = (double[])
        (new double[] { m.toBase(1), m.toBase(1),
                        m.toBase(1), m.toBase(1),
                        m.toBase(1), m.toBase(1),
                        m.toBase(1), m.toBase(1),
                        m.toBase(1), m.toBase(1) }.Clone());
        return dims_base;
      }
    }

    private double[] props_conv
    {
      get
      {
        Utilities.UnitsConversionFactory ucf = Utilities.UnitsConversionFactories.CrossConvToBase();
        Utilities.UnitConversion m = ucf.m();
        Utilities.UnitConversion m2 = ucf.m2();
        Utilities.UnitConversion m3 = ucf.m3();
        Utilities.UnitConversion m4 = ucf.m4();
        Utilities.UnitConversion m6 = ucf.m6();
        // The order must match the props layout of CroSec_Beam; the last three entries are
        // dimensionless imperfection factors with factor 1.
        double[] props_base = (double[])
        (new double[] { m.toBase(1), m2.toBase(1), // zs A
                        m2.toBase(1), m2.toBase(1), // Ay Az
                        m4.toBase(1), m3.toBase(1), // Iyy Wely_z_neg
                        m3.toBase(1), m3.toBase(1), // Wely_z_pos Wply
                        m.toBase(1), m4.toBase(1), // iy Izz
                        m3.toBase(1), m3.toBase(1), // Welz_y_neg Wplz
                        m.toBase(1), m4.toBase(1), // iz Ipp
                        m3.toBase(1), m6.toBase(1), // Wt Cw
                        1.0, 1.0, 1.0 // alpha_y alpha_z alpha_lt
        }.Clone(
        ));
        return props_base;
      }
    }

    public virtual void read(BinaryReader reader)
    {
      // Stored values are multiplied by the factor on reading and divided on writing; with a
      // factor of 0.01 a stored 25 becomes 0.25.
      double[] dims_base = dims_conv;
      double[] props_base = props_conv;
      {
        // Dimensions are read before properties, in the same order that write uses.
        double?[] arr_tmp = new double?[nDims];
        for (int i = 0; i < nDims; i++)
          arr_tmp[i] = (double?)(reader.ReadDouble() * dims_base[i]);
        // Assigning dims and props goes through the virtual setters, which also renew the guid.
        dims = arr_tmp;
      }
      {
        double?[] arr_tmp = new double?[nProps];
        for (int i = 0; i < nProps; i++)
          arr_tmp[i] = (double?)(reader.ReadDouble() * props_base[i]);
        props = arr_tmp;
      }
    }

    public virtual void write(BinaryWriter writer)
    {
      double[] dims_base = dims_conv;
      double[] props_base = props_conv;
      double?[] dims_tmp = dims;
      for (int i = 0; i < nDims; i++)
        writer.Write(dims_tmp[i].GetValueOrDefault() / dims_base[i]);
      double?[] props_tmp = props;
      for (int i = 0; i < nProps; i++)
        writer.Write(props_tmp[i].GetValueOrDefault() / props_base[i]);

    }

    [DataMember]
    protected bool user_defined_ = true;

    public bool user_defined
    {
      get { return user_defined_; }
    }

    [DataMember]
    protected List<string> elem_ids_ = new List<string>();

    [DataMember]
    public string country_ = "";
    // The country is currently not terribly useful, since,
    // a.t.m. there are no country related properties supported
    // such as thermal expansion coefficients.
    // However, it is kept for the sake of tracability.

    [DataMember]
    protected string name_ = "";

    [DataMember]
    protected string family_ = "";

    [DataMember]
    protected int fe_ind_;

    [DataMember]
    protected bool has_eccent_ = false;

    [DataMember]
    protected Vector3 eccent_;

    [DataMember]
    private System.Nullable<System.Drawing.Color> color_ = default(System.Nullable<System.Drawing.Color>);
    public System.Nullable<System.Drawing.Color> color
    {
      get { return color_; }
      set
      {
        color_ = value;
        renewGuid();
      }
    }

    [DataMember]
    protected System.Guid guid_ = System.Guid.NewGuid();

    /// <summary>
    /// The guid is a globally unique identifier that
    /// can be used for equality checking.
    /// </summary>
    public System.Guid guid
    { get { return guid_; } }

    /// <summary>
    /// Used for equality checking, so every identity-relevant setter calls this.
    /// </summary>
    public void renewGuid()
    {
      guid_ = System.Guid.NewGuid();
    }
    public void renewGuid(System.Guid guid)
    {
      guid_ = guid;
    }
    
    virtual public CroSec Clone()
    {
      // The copy is shallow: the element-id list, material and other reference members are shared
      // with the original.
      CroSec clone = (CroSec)this.MemberwiseClone();
      return clone;
    }
    object ICloneable.Clone()
    {
      return this.Clone();
    }

    /// <summary>
    /// Cross sections can have an aggregate of materials (beam: one element, shell: up to 3 elements)
    /// This list addresses all materials of the given CroSec for the FEModel. It contains at least
    /// one fem material per default.
    /// </summary>
    /// <param name="mat_guid2ind">
    /// mat_guid2ind maps a material's guid into its index in the list <param>materials</param>
    /// for materials used in several crosecs in the model only one instance is entered in the model's
    /// list of materials:<param>materials</param>
    /// </param>
    /// <param name="materials">
    /// the model's list of materials
    /// </param>
    public virtual void enlistAllMaterials(Dictionary<Guid, int> mat_guid2ind,
                                           List<FemMaterial> materials)
    { }

    /// <summary>
    /// Enters the given material into the model's list of materials.
    /// </summary>
    protected static FemMaterial enlistMaterial(FemMaterial material,
                                                Dictionary<Guid, int> mat_guid2ind,
                                                List<FemMaterial> materials)
    {
      return material.enlistMaterial(mat_guid2ind, materials);
    }

    /// <summary>
    /// This method sets the material properties of the cross section. For shells,
    /// it sets all of its layers.
    /// </summary>
    public virtual void setMaterial(FemMaterial material)
    { }
    
    public virtual void setMaterial(List<FemMaterial> materials)
    { }

    /// <summary>
    /// returns the family of the cross section
    /// </summary>
    public string familyID { get { return family; } }

    /* --- Methods for serialization -- */

    /// <summary>
    /// The number of cross section properties
    /// </summary>
    protected virtual int nProps { get { return  0;  } }

    /// <summary>
    /// writes and reads all its cross section properties
    /// as an array of doubles
    /// </summary>
    public virtual double?[] props
    {
      // The base type has no properties; the setter discards its value.
      get { return new double?[0]; }
      set { return; }
    }

    /// <summary>
    /// The number of cross section dimensions
    /// </summary>
    public virtual int nDims { get { return  10;  /* including 3 eccentricities  */ } }

    /// <summary>
    /// writes and reads all its cross section dimensions
    /// including eccentricity
    /// as an array of doubles
    /// </summary>
    public virtual double?[] dims
    {
      get
      {
        // Entries 0 to 6 stay null here; only 7 to 9 carry the eccentricity.
        double?[] dims_ = new double?[nDims];
        dims_[7] = eccent_.X;
        dims_[8] = eccent_.Y;
        dims_[9] = eccent_.Z;
        return dims_;
      }
      set
      {
        // The eccentricity is replaced only if at least one of entries 7 to 9 is set; missing
        // components then become 0. value needs at least ten entries.
        if (value[7] != null || value[8] != null || value[9] != null)
          eccent_ = new Vector3(
            value[7].GetValueOrDefault(),
            value[8].GetValueOrDefault(),
            value[9].GetValueOrDefault());
        // The guid is renewed even when nothing changed.
        renewGuid();
      }
    }
    
    protected virtual System.Guid defaultGuid()
    {
      // Constant guid shared by all default instances; isDefault compares against it.
      return new System.Guid("26D2BB05-9366-4E7F-9A93-F4575778089F");
    }


    /// <summary>
    /// sets default values for a cross section of type CroSec
    /// </summary>
    protected virtual void setDefaults()
    {
      setMaterial(Material_Default.Instance().steel);
      country_ = "Default";
      name_ = "Default";
      // setMaterial in derived types renews the guid, so the default guid must be assigned after
      // it.
      guid_ = defaultGuid();
    }

    /// <summary>
    /// checks if a cross section has default values.
    /// </summary>
    public bool isDefault()
    {
      return defaultGuid() == guid_; 
    }
    
    /// <summary>
    /// Add a planar quadrilateral to the list of vertices in Mesh3 mesh for
    /// representing a cross section.
    /// The method also adds a node value to the list of values holding the section's internal strain.
    /// </summary>
    /// <param name="mesh"></param>
    /// <param name="values"></param>
    /// <param name="origin"></param>
    /// <param name="axis"></param>
    /// <param name="strain"></param>
    public virtual void sketch(Mesh3 mesh, List<double> values,
      Point3 origin, Vector3[] axis, priletix.CroSecStrain strain, int n_faces)
    { }

    /// <summary>
    /// This method specifies the members of faces that are treated in
    /// a group during sketching. Those groups will be colorcoded according to
    /// local strain state.
    /// </summary>
    public virtual List<int> sketchGroupSizes(int n_faces)
    {
      // The base type colors all faces as one group.
      List<int> sizes = new List<int>();
      sizes.Add(n_faces);
      return sizes;
    }

    public List<priletix.ElementCroSec> FECroSecs(Model model)
    {
      return FECroSecs(model, 0);
    }

    /// <summary>
    /// Allocate a CroSec in an FE model
    /// </summary>
    /// <param name="fe_model">FE model</param>
    /// <param name="family_id">beams r given an id which is constant over all beam cross sections supporting
    /// CroSec_Beam</param>
    public abstract List<priletix.ElementCroSec> FECroSecs(Model fe_model, int family_id);
    public virtual priletix.ElementCroSec FECroSecDefault (Model model, int family_id)
    { return FECroSecs(model, family_id)[0]; }
    
    /// <summary>
    /// calculate the strain tolerances for tension and compression
    /// </summary>
    public virtual void minmaxEps(priletix.CroSecStrain strain, ref double minEpsX, ref double maxEpsX)
    {
      // The base type reports no strain tolerance in either direction.
      minEpsX = 0;
      maxEpsX = 0;
    }

    /// <summary>
    /// gets the name of the cross section material
    /// </summary>
    public abstract string materialName { get; }
    
    /// <summary>
    /// gets the shape of the cross section
    /// </summary>
    public abstract string shape();
    
    /// <summary>
    /// gets the material of the cross section
    /// </summary>
    public abstract FemMaterial material { get; }

    /// <summary>
    /// Cross sections are always considered valid.
    /// </summary>
    public bool IsValid { get { return true; } }
    public string ToString(string _info)
    {
      // The caller's text is appended after family and name.
      _info = "family:'" + family + "' name:'" + name + "'" + _info;
      if (country_ != "")
      { _info += " country:'" + country_ + "'"; }
      _info += " material:'";
      if (material != null)
      { _info += material.name + "'"; }
      else
      { _info += materialName + "'"; }
      string formatted = "'" + String.Join("','", elem_ids_.ToArray()) + "'";
      _info += " applies to elements:" + formatted;
      // This factory differs from the one used for binary storage; the eccentricity is shown in
      // centimeters.
      Utilities.UnitsConversionFactory fac = Utilities.UnitsConversionFactories.Conv();
      Utilities.UnitConversion cm = fac.cm();
      if (hasEccent)
      {
        _info += " eccent:local(" + cm.toUnit(ecce_loc.X) + "/"
              + cm.toUnit(ecce_loc.Y) + "/"
              + cm.toUnit(ecce_loc.Z) + ")" + cm.unitB;
      }

      return _info;
    }

    /// <summary>
    /// Accept a CroSecVisitor.
    /// Handle the cross section depending on its actual type in the visitor.
    /// </summary>
    /// <param name="visitor">A visitor that accepts variable cross sections</param>
    public abstract void accept(CroSecVisitor visitor);

    public virtual bool crossSectionHasNoResistance(out string msg)
    {   
        // The base type is always reported as unfit for design.
        msg = "cross section type " + this.GetType()?.ToString() + " is not fit for cross section design. Name:'" + this.name + "', family:'" + this.family + "'";
        return true;
    }
    

    /// <summary>
    /// Calculates axial and bending stiffness of a cross section
    /// given the line length L
    /// </summary>
    public abstract void stiffness(double L,
                          out double axial_stiffness, out double bending_stiffness);

    public abstract double getHeight();
    
    public virtual double getHeight(int index)
    { return getHeight(); }
    
    public virtual List<double> heights()
    { List<double> hs = new List<double>(1); hs.Add(getHeight()); return hs; }
    
    public virtual double zs
    {
      // Half the height by default; CroSec_Beam overrides zs with a stored value.
      get { return getHeight() * 0.5; }
    }
    public virtual double zm
    {
      get { return getHeight() * 0.5; }
    }
    
    public abstract void modifyHeight(double height);
    public virtual void modifyHeights(List<double> heights)
    {
      // Only the first height is used; an empty list changes nothing.
      if(heights.Count>0) modifyHeight(heights[0]);
    }
    
    public virtual void modifyEcceZ(List<double> ecce_z)
    { }

    // thickness of a cross section
    public abstract double getThickness();
    public abstract void modifyThickness(double thick);
  }
}

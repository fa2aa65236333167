using System;
using System.Collections.Generic;
using priletix;
using Quadaria.Utilities;
using Quadaria.Elements;
using System.Runtime.Serialization;

namespace Quadaria.Materials
{
	/// <summary>
	/// Abstract FEM material class.
	/// </summary>
	[Serializable]
	[DataContract]
	public abstract class FemMaterial : ICloneable
	{
		/// \brief user defined material properties
		///
		/// The user has entered the material properties and has not chosen one
		/// from those defined on the Quadaria GH server or local file.
		///
		/// These properties will be saved with the GH definition.
		[DataMember]
		protected bool user_defined_ = true;

		/// returns the status 'user_defind'
		public bool user_defined
		{
			get { return user_defined_; }
		}

		/// name of material
		[DataMember]
		protected string name_;
		/// name of material
		public string name
		{
			get => name_;
		}

		/// unique sequence of bytes serving as ID for this material
		[DataMember]
		protected Guid guid_ = Guid.NewGuid();
		/// <summary>
		/// Equality and hashing rest only on this Guid, so any change of properties that must make
		/// a material distinct has to renew it.
		/// </summary>
		public Guid guid
		{
			get { return guid_; }
		}
		public void renewGuid()
		{
			guid_ = Guid.NewGuid();
		}
		public void renewGuid(Guid guid)
		{
			guid_ = guid;
		}

		/// material type created by the class
		[DataMember]
		protected string family_;
		public string family
		{
			get { return family_; }
		}

		/// material type created by the class
		public const string default_family = "Steel";

		/// material type's name
		public const string default_name = "S235";

		/// standard Young's modulus of steels in unit kN/cm^2
		public const double default_E = 21000.0;	

		/// standard shear modulus of steels in unit kN/cm^2
		public const double default_G = 8076.0;		

		/// \brief default Poisson ratio of the limit case of an isotropic material.
		///
		/// This value is a code phrase and will be translated to the actual Poisson ratio value.		
		public const double default_nue12 = -1.0;	

		/// standard specific weight of steels in unit kN/m^3
		public const double default_gamma = 78.5;		

		/// standard safe strength of steels in unit kN/cm^2
		public const double default_fy = 23.5;		

		/// standard linear expansion coefficient [1/K]
		public const double default_alphaT = 1.0e-005;

		[DataMember]
		protected List<string> _elem_ids = new List<string>();

		/// Colour with which to draw this material
		[DataMember]
		protected System.Nullable<System.Drawing.Color> color_ = null;
		public System.Nullable<System.Drawing.Color> color {
			get => color_;
			// Setting a colour gives the material a new identity, so it no longer equals its
			// former copies.
			set { color_ = value; renewGuid(); }
		}

		/// Young's modulus (scalar)
		public abstract double E(int i = 0);

		/// shear modulus in the 1-2-plane (in-plane shear modulus)
		public abstract double G12();

		/// Poisson ratio of the mutual deformation in the 1-2-plane (in-plane).
		public abstract double nue12();

		/// transverse shear modulus 1-3- and 2-3-plane (normally about the weaker axis)
		public abstract double G3(int i = 0);

		/// specific gravity
		public abstract double gamma();

		/// safe strength in main direction
		public abstract double fy(int i = 0);

		/// low limit of tensile strength in main direction
		public virtual double ft(int i = 0)
		{
			return fy(i);
		}

		/// high limit (in absolute values) of the compressive strength in main direction
		public virtual double fc(int i = 0)
		{
			return -fy(i);
		}

		/// linear expansion coefficient [1/K]
		public abstract double alphaT(int i = 0);

		/// material type name
		public abstract string typeName();

		/// <summary>
		/// Copy throws when other is of a different concrete material type.
		/// </summary>
		public abstract void Copy(FemMaterial other);
		public abstract object Clone();

		/// Add this material to the priletix-model
		public abstract void addTo(Model femodel);


		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			else
			{
				FemMaterial other = obj as FemMaterial;
				if (other == null)
					return false;
				else
					return this.guid == other.guid;
			}
		}

		public override int GetHashCode()
		{
			return guid.GetHashCode();
		}

		public bool matchIds(List<string> ids) {
		    // Compares this material's element id list with ids via ListMatcher.
		    return ListMatcher.match(_elem_ids, ids);
		}

		public void cloneBeamIDs()
		{
			// Gives this object its own list, so later AddBeamId calls no longer affect materials
			// that share the list through Copy or Clone.
			_elem_ids = new List<string>(_elem_ids);
		}

		public void clearBeamIDs()
		{
			_elem_ids = new List<string>();
		}

		public void AddBeamId(string id)
		{            
		    // Only the last entry is checked, so a repeated id is skipped only when it directly
		    // follows itself; earlier duplicates can still be added.
		    if (_elem_ids.Count > 0) {   // ensure unique ids
		        if (_elem_ids[_elem_ids.Count - 1] == id)
			    return;
		    }            
		    _elem_ids.Add(id); 	    
		}

		public List<string> elemIds {
			get => _elem_ids;
		}

		#region serialisation

		/// The labels that identify entries in the .csv material file.
		[Serializable]
		[DataContract]
		protected enum TableEntries : int
		{
			[EnumMember]family = 1,
			[EnumMember]name = 2,
			[EnumMember]type = 3
		};
		#endregion


		public bool IsValid {
			get => true;
		}

		public string trait(int ind)
		{
		    // Index 0 gives the family; every other index, including negatives, gives the name.
		    switch (ind) {
		        case 0: return family;
		        case 1: return name;
		    }
		    return name;
		}

		/// <summary>
		///  read material data out of the .csv material file.
		/// </summary>
		/// <param name="table_path">path to the .csv file containing the material data aka materialtable</param>
		/// <returns>List of FEM materials read out of the materialtable</returns>
		public static List<FemMaterial> readMaterialTable(string table_path)
		{
		   CSVReader reader = new CSVReader();
		   // Each row of itemsTable is read positionally through the TableEntries indices.
		   reader.read(table_path, -1, true, true);

		   List<FemMaterial> materials = new List<FemMaterial>();

		   for(int i=0; i < reader.itemsTable.Count; i++)
		   {
			// Column type selects the class: "ISO" (any case) gives isotropic; any other value,
			// including an empty cell, gives orthotropic.
			string c = reader.itemsTable[i][(int)TableEntries.type].ToUpper();
			FemMaterial mat;
			if (c == "ISO")
				mat = new FemMaterial_Isotrop();
			else
				mat = new FemMaterial_Orthotropic();
				
			mat.readBaseProperties(reader.itemsTable[i], reader);
			materials.Add(mat);
		   }
		   return materials;
		}

		/// Read the basic material information out of the table and fill the object's fields.
		/// @param items the current entry in the material table as an array of strings
		/// @param csv_reader the reader for accessing the material file's entries
		public abstract void readBaseProperties(
			List<string> items, 
			CSVReader csv_reader);
		
		/// \brief set material properties in SI units (N, m, ...)
		///
		/// \param properties list of numbers; the actual numbers that are needed depend
		///   on the implemented type of material.
		///  
		/// The user defined materials have the Guid of their label.
		public abstract void setMaterialPropertiesInSIUnits(
			string _family,
			string _name,
			List<double> properties,
			bool user_defined);
		
		/// if the material object is not already contained in materials then add it
		/// to materials and retun it --- otherwise return the equivalent material from
		/// materials.
		///
		/// \param the dictionary for finding materials in materials
		/// \param materials is the list of all materials for the model
		/// \return the equivalent material contained in materials
		public FemMaterial enlistMaterial(
		    Dictionary<Guid, int> mat_guid2ind, // for finding materials in materials
		    List<FemMaterial> materials)
		{
			int mat_ind;
			// Lookup is by Guid, so two materials with equal properties but different Guids are
			// both enlisted.
			if (mat_guid2ind.TryGetValue(guid, out mat_ind))
			{
				return materials[mat_ind];
			}
			else
			{
				// The index recorded is the slot this material is about to occupy, e.g. 3 for a
				// list that held 3 entries.
				mat_guid2ind[guid] = materials.Count;
				materials.Add(this);
				return this;
			}
		}
	}

	/*==============================================================================*/
	/*==============================================================================*/

	/// (exist) default material
	///
	/// default materials: steel, concrete and reinforcement steel
	public class Material_Default
	{
	    /// <summary>
	    /// Lazily created singleton; the check-then-create is not synchronized.
	    /// </summary>
	    private static Material_Default instance;

		FemMaterial steel_ = new FemMaterial_Isotrop();
		public FemMaterial steel {
			get { return steel_; }
		}
		FemMaterial concr_ = new FemMaterial_Isotrop();
		public FemMaterial concr {
			get { return concr_; }
		}
		FemMaterial reinf_steel_ = new FemMaterial_Isotrop();
		public FemMaterial reinf_steel {
			get { return reinf_steel_; }
		}

		Material_Default()
		{
			// structural steel, codified
			List<double> steel_properties = new List<double> {
				FemMaterial.default_E,  // E
				FemMaterial.default_G,  // Gip
				FemMaterial.default_G,  // Gtr
				FemMaterial.default_gamma,
		    		FemMaterial.default_alphaT,
			    	FemMaterial.default_fy };  // fy
			// The family constant is passed as both family and name.
			steel_.setMaterialPropertiesInSIUnits(
				FemMaterial.default_family, 
				FemMaterial.default_family, 
				INIReader.Instance().asDoubleList(FemMaterial.default_family, steel_properties), 
				false);
			// Fixed Guids keep the default materials equal to themselves across sessions, so
			// enlistMaterial and Equals match them; they must be set after
			// setMaterialPropertiesInSIUnits, which renews the Guid.
			steel_.renewGuid(new Guid("169796F1-4226-41C0-ACEE-F5AFAF3E82D7"));

			// concrete, codified
			List<double> concr_properties = new List<double> { 
				3.0e+3, // E
				1.375e+3, // G
				1.375e+3, // G
				25.0,   // gamma
		    		FemMaterial.default_alphaT, // alphaT
			    	2.0 };  // fy
			concr_.setMaterialPropertiesInSIUnits(
				"Concrete", "Concrete", 
				INIReader.Instance().asDoubleList("Concrete", concr_properties), 
				false);
			concr_.renewGuid(new Guid("2CE603D9-5089-46DA-85AA-6640F0EA2524"));

			// reinforcement steel
			List<double> reinf_steel_properties = new List<double> {
				2.1e+4, // E
				1.05e+4, // G
				1.05e+4, // G
				78.5,    // gamma
			    	FemMaterial.default_alphaT, // alphaT
				50.0   // sy    
			};
			reinf_steel_.setMaterialPropertiesInSIUnits(
				"ReinforcementSteel", "ReinforcementSteel", 
				INIReader.Instance().asDoubleList("ReinforcementSteel", reinf_steel_properties), 
				false);
			reinf_steel_.renewGuid(new Guid("2C28324E-B491-4BFE-99B2-B9C63EA4A22C"));
		}

		static public Material_Default Instance() 
		{
		    if (instance == null) {
			instance = new Material_Default();
		    }
		    return instance;
		}


	    /// Add the default materials to the material list.
	    ///
	    /// at first: default steel, then default concrete, then default rebar
	    /// @param materials the list containing the default materials steel, concr,
	    /// reinf_steel
	    public void addTo(List<FemMaterial> materials) 
	    {
		// The order steel, concrete, rebar is the one documented for this method.
		materials.Add(steel_);
		materials.Add(concr_);
		materials.Add(reinf_steel_);	    
	    }
	};



	/*==============================================================================*/
	/*==============================================================================*/

	/// \brief implements isotropic material
	///
	[Serializable]
	[DataContract]
	public class FemMaterial_Isotrop : FemMaterial
	{
	    private static System.Drawing.Color default_material_color = System.Drawing.Color.Aquamarine;

	    #region serialisation

	    /// The labels that identify entries in the .csv material file.
	    [Serializable]
	    [DataContract]
	    protected new enum TableEntries : int
	    {
		    [EnumMember]family = 1,
		    [EnumMember]name = 2,
		    [EnumMember]type = 3,
		    [EnumMember]E = 4,
		    [EnumMember]G12 = 5,
		    [EnumMember]G3 = 6,
		    [EnumMember]gamma = 7,
		    [EnumMember]alphaT = 8,
		    [EnumMember]fy = 9,
		    [EnumMember]colour = 10
	    };
	    #endregion

	    /// Young's Modulus of isotrop material
	    [DataMember]
	    protected double E_;
	    /// Young's Modulus of isotrop material in unit [kN/cm^2]
	    public override double E(int i = 0)
	    {
		return E_;
	    }

	    /// shear modulus in the 1-2-plane (transverse shear modulus)
	    [DataMember]
	    protected double G12_;
	    /// shear modulus in the 1-2-plane (transverse shear modulus) in unit kN/cm^2 
	    public override double G12()
	    {
		return G12_;
	    }

	    /// Poisson ratio of the 1-2-deformation
	    public override double nue12()
	    {
		// Isotropic relation G = E / (2(1+nu)); e.g. E 21000 and G 8076 give nu of about 0.30.
		return 0.5 * E_ / G12_ - 1.0;
	    }

	    /// transverse shear modulus 1-3- and 2-3-plane (normally about the weaker axis)
	    [DataMember]
	    protected double G3_;
	    /// transverse shear modulus 1-3- and 2-3-plane (normally about the weaker axis) in unit kN/cm^2
	    public override double G3(int i = 0)
	    {
		return G3_;
	    }

	    /// specific gravity
	    [DataMember]
	    protected double gamma_;
	    /// specific gravity in unit kN/m^3
	    public override double gamma() {
		return gamma_;
	    }

	    /// safe strength
	    [DataMember]
	    protected double fy_;
	    /// safe strength in main direction in unit kN/cm^2
	    public override double fy(int i = 0) {
		return fy_;
	    }

	    /// \brief the linear expansion coefficients
	    ///
	    /// alphaT > 0.0
	    [DataMember]
	    protected double alphaT_;
	    /// linear expansion coefficient
	    public override double alphaT(int i = 0) {
		return alphaT_;
	    }

	    /// material type name
	    public override string typeName() {
		return "ISO";
	    }

	    public FemMaterial_Isotrop() : base() { }

	    public FemMaterial_Isotrop(
		string _family,
		string _name,
		double _E,
		double _Gip,
		double _Gtr,
		double _gamma,
		double _fy,
		double _alphaT,
		System.Nullable<System.Drawing.Color> _color) 
	    {
		setMaterialPropertiesInSIUnits(
			_family, _name, _E, _Gip, _Gtr, _gamma, _fy, _alphaT, _color);
	    }

	    public FemMaterial_Isotrop(FemMaterial other)
	    {
		Copy(other);
	    }


	    public override void Copy(FemMaterial other_) {
		FemMaterial_Isotrop other = other_ as FemMaterial_Isotrop;
		if (other == null)
		    throw new ArgumentException("copy: other material is not of type 'FemMaterialIsotrop'");

		family_ = other.family;
		name_= other.name;
		// The Guid is copied, so the copy compares equal to the source material.
		guid_= other.guid_;
		E_ = other.E_;
		G3_ = other.G3_;
		G12_ = other.G12_;
		gamma_= other.gamma();
		fy_ = other.fy_;
		alphaT_ = other.alphaT_;
		// The element id list is shared, not duplicated; call cloneBeamIDs to separate it.
		_elem_ids = other._elem_ids;
		color_ = other.color_;
	    }

	    public override object Clone()
	    {
		// Shallow copy: the element id list is shared and the Guid is kept, so the clone equals
		// the original.
		return this.MemberwiseClone();
	    }

	    /// add as priletix::IsoMaterial to the priletix model.
	    public override void addTo(Model femodel)
	    {
		// Example: fy = 23.5 gives sqrt(235000 / 23.5) = 100; fy = 0 divides by zero.
		double max_yield_norm = Math.Sqrt(235000.0 / fy(0));
		Material mat = new IsoMaterial(
			E(0), G12(), G3(), gamma(), ft(), fc(),
			Material.YieldCriteria.mises, max_yield_norm,
			alphaT(0));
		// Ownership of the native material passes to femodel.
		mat.swigCMemOwn = false;
		femodel.add(mat);
	    }

	    /// Read the basic material information out of the table and fill the object's fields.
	    /// @param items the current entry in the material table as an array of strings
	    /// @param csv_reader the reader for accessing the Fem_Mat_table's entries
	    public override void readBaseProperties(
		    List<string> items,
		    CSVReader csv_reader)
	    {
		family_ = items[(int)TableEntries.family];
		name_ = items[(int)TableEntries.name];

		UnitsConversionFactory units = UnitsConversionFactories.CrossConvToBase();
		UnitConversion conv_pressure = units.kN_cm2();
		UnitConversion conv_specific_gravity = units.kN_m3();
		UnitConversion conv_dT = units._dT();

		E_ = conv_pressure.toBase(csv_reader.doubleValue(
		    	items, 
			(int)TableEntries.E));
		G12_ = conv_pressure.toBase(csv_reader.doubleValue(
		    	items,
			(int)TableEntries.G12));
		G3_ = conv_pressure.toBase(csv_reader.doubleValue(
		    	items,
			(int)TableEntries.G3));
		gamma_ = conv_specific_gravity.toBase(csv_reader.doubleValue(
		    	items,
			(int)TableEntries.gamma));
		
		fy_ = conv_pressure.toBase(csv_reader.doubleValue(
		    	items,
			(int)TableEntries.fy));
		alphaT_ = conv_dT.toBase(csv_reader.doubleValue(
		    	items,
			(int)TableEntries.alphaT));

		// Rows without a usable colour get the default colour for isotropic materials.
		color_ = csv_reader.colourValue(items, (int)TableEntries.colour, default_material_color); 

		// Every material read from the table receives a fresh Guid.
		renewGuid();
	    }
	    
	    /// Set the material properties of the isotropic material
	    ///
	    /// @param properties a list with the vector directions and the required material properties
	    ///   The order of the array is E, G, G, gamma, alphaT, fy.
	    ///
	    /// The material properties are given in SI units.
	    public override void setMaterialPropertiesInSIUnits(
	        string _family,               
		string _name,
		List<double> properties,
		bool user_defined)
	    {
		// Fewer than six values throws; extra values are ignored.
		if (properties.Count < 6) {
		    throw new System.Exception(
			    "For setting the properties of an isotropic material six properties are needed.");
		}

		family_ = _family;
		name_ = _name;
	    user_defined_ = user_defined;

		UnitsConversionFactory units = UnitsConversionFactories.CrossConvToBase();
		UnitConversion conv_pressure = units.kN_cm2();
		UnitConversion conv_specific_gravity = units.kN_m3();
		UnitConversion conv_dT = units._dT();

		// Indices follow E, Gip, Gtr, gamma, alphaT, fy; note that fy comes after alphaT here,
		// unlike the table columns.
		E_ = conv_pressure.toBase(properties[0]);
		G12_ = conv_pressure.toBase(properties[1]);
		G3_ = conv_pressure.toBase(properties[2]);
		gamma_ = conv_specific_gravity.toBase(properties[3]);
		alphaT_ = conv_dT.toBase(properties[4]);
		fy_ = conv_pressure.toBase(properties[5]);

	        renewGuid();	    
	    }
	    
	    /// <summary>
	    /// Values are stored without unit conversion, unlike the list overload.
	    /// </summary>
	    protected void setMaterialPropertiesInSIUnits(
		string _family,
		string _name,
		double _E,
		double _Gip,
		double _Gtr,
		double _gamma,
		double _fy,
		double _alphaT,
			System.Nullable<System.Drawing.Color> _color)
	    {
		family_ = _family;
		name_ = _name;
		color_ = _color;

		E_ = _E;
		G12_ = _Gip;
		G3_ = _Gtr;
		gamma_ = _gamma;
		fy_ = _fy;
		alphaT_ = _alphaT;

		// Zero moduli are rejected because nue12 divides by G12 and the solver needs nonzero
		// stiffness.
		if (G12() == 0)
			throw new Exception("'" + name + "': in-plane shear modulus Gip=0 is not allowed.");
		if (G3() == 0)
			throw new Exception("'" + name + "': transverse shear modulus Gtr=0 is not allowed.");
		if (E() == 0)
			throw new Exception("'" + name + "': Young's Modulus E=0 is not allowed.");

		renewGuid();
	    }


		/// <summary>
		/// Retreive a description of the material properties.
		/// </summary>
		/// <returns>a string containing a section of key:value pairs (unit types are adapted in strings)</returns>
		public override string ToString()
		{
			string title = family + " '" + name + "'";
			string elem_ids = string.Join("','", _elem_ids.ToArray());
			if (elem_ids != "")
				elem_ids = " applies to elements: '"
					+ elem_ids + "';";

			UnitsConversionFactory units = UnitsConversionFactories.Conv();
			UnitConversion conv_pressure = units.kN_cm2();
			UnitConversion conv_specific_gravity = units.kN_m3();
			UnitConversion conv_dT = units._dT();

			string E_txt = " E:" + string.Format("{0:0.##}", conv_pressure.toUnit(E())) + conv_pressure.unitB;
			string G12_txt = " G12:" + string.Format("{0:0.##}", conv_pressure.toUnit(G12())) + conv_pressure.unitB;
			string G3_txt = " G3:" + string.Format("{0:0.##}", conv_pressure.toUnit(G3())) + conv_pressure.unitB;
			string gamma_txt = " gamma:" + string.Format("{0:0.####}", conv_specific_gravity.toUnit(gamma())) + conv_specific_gravity.unitB;
			string sy_txt = " fy:" + string.Format("{0:0.##}", conv_pressure.toUnit(fy())) + conv_pressure.unitB;
			string alphaT_txt = " alphaT:" + string.Format("{0:0.0E+0}", conv_dT.toUnit(alphaT())) + conv_dT.unitB;

			return title + elem_ids + E_txt + G12_txt + G3_txt + gamma_txt + alphaT_txt + sy_txt;
		}
	}

	/*==============================================================================*/
	/*==============================================================================*/

	/// \brief implements orthotropic materials
	///
	[Serializable]
	[DataContract]
	public class FemMaterial_Orthotropic : FemMaterial
	{
		private static System.Drawing.Color default_material_color = System.Drawing.Color.Beige;

		#region serialisation

		/// The labels that identify entries in the .csv material file.
		[Serializable]
		[DataContract]
		protected new enum TableEntries : int
		{
			[EnumMember]family = 1,
			[EnumMember]name = 2,
			[EnumMember]type = 3,
			[EnumMember]E1 = 4,
			[EnumMember]E2 = 5,
			[EnumMember]Gip = 6,
			[EnumMember]nue = 7,
			[EnumMember]Gtr1 = 8,
			[EnumMember]Gtr2 = 9,
			[EnumMember]gamma = 10,
			[EnumMember]alphaT1 = 11,
			[EnumMember]alphaT2 = 12,
			[EnumMember]fy1 = 13,
			[EnumMember]fy2 = 14,
			[EnumMember]colour = 15
		};
		#endregion

		/// Young's moduli of orthotropic material
		[DataMember]
		protected double[] E_ = new double[2];
		/// Young's moduli of orthotropic material in unit [kN/cm^2]
		public override double E(int i = 0)
		{
			// Index 0 is direction 1, index 1 is direction 2; any other index throws.
			return E_[i];
		}

		/// shear modulus in the 1-2-plane (in-plane shear modulus)
		[DataMember]
		protected double G12_;
		/// modulus of in-plane shearing in unit kN/cm^2
		public override double G12() {
			return G12_;
		}

		/// Poisson ratio of the mutual deformation in the 1-2-plane (in-plane)
		[DataMember]
		protected double nue12_;
		public override double nue12()
		{
			return nue12_;
		}

		/// transverse shear modulus 1-3- and 2-3-plane (normally about the weaker axis)
		[DataMember]
		protected double[] G3_ = new double[2];
		/// transverse shear modulus 1-3- and 2-3-plane  in unit kN/cm^2
		public override double G3(int i = 0)
		{
			return G3_[i];
		}

		/// specific gravity
		[DataMember]
		protected double gamma_;
		/// specific gravity in unit kN/m^3
		public override double gamma() {
			return gamma_;
		}
		
		/// safe strength in main direction
		[DataMember]
		protected double[] fy_ = new double[2];
		/// safe strength in main direction in unit kN/cm^2
		public override double fy(int i = 0) {
			return fy_[i];
		}

		/// the linear expansion coefficients
		///
		/// alphaT > 0.0
		[DataMember]
		protected double[] alphaT_ = new double[2];
		/// linear expansion coefficient
		public override double alphaT(int i = 0) {
			return alphaT_[i];
	    	}

		/// material type name
		public override string typeName() {
			return "ORTHO";
		}

		public FemMaterial_Orthotropic() : base() { }

		public FemMaterial_Orthotropic(
			string _family,
			string _name,
			double _E1,
			double _E2,
			double _G12,
			double _nue12,
			double _G31,
			double _G32,
			double _gamma,
			double _fy1,
			double _fy2,
			double _alphaT1,
			double _alphaT2,
			System.Nullable<System.Drawing.Color> color)
		{
			setMaterialProperties(
				_family, 
				_name, 
				_E1, 
				_E2, 
				_G12, 
				_nue12, 
				_G31, 
				_G32,	
				_gamma, 
				_fy1, 
				_fy2, 
				_alphaT1, 
				_alphaT2,
				color);
		}

		public FemMaterial_Orthotropic(FemMaterial other) {
			Copy(other);
		}


		public override void Copy(FemMaterial other_) {
		    FemMaterial_Orthotropic other = other_ as FemMaterial_Orthotropic;
		    if (other == null) {
			throw new ArgumentException("copy: other material is not of type 'FemMaterialOrthotropic'");
		    }
		    family_ = other.family;
		    name_ = other.name;
		    // Arrays are shared with the source material, not copied.
		    E_ = other.E_;
		    G3_ = other.G3_;
		    G12_ = other.G12_;
		    nue12_ = other.nue12_;
		    // The Guid is not copied here, so the copy keeps its own identity, unlike the
		    // isotropic Copy.
		    gamma_= other.gamma();
		    fy_ = other.fy_;
		    alphaT_ = other.alphaT_;
		    _elem_ids = other._elem_ids;
		    color_ = other.color_;
		}

		public override object Clone() {
		    // Shallow copy: the property arrays and id list are shared, so writing through
		    // setMaterialProperties on the clone also changes the original.
		    return this.MemberwiseClone();
		}

		/// add as priletix::OrthoMaterial to the priletix model.
		public override void addTo(Model femodel) {
		    // Same yield norm as the isotropic case, once for each direction; fy = 0 divides by
		    // zero.
		    double max_yield_norm1 = Math.Sqrt(235000.0 / fy(0));

		    double max_yield_norm2 = Math.Sqrt(235000.0 / fy(1));

		    Material mat = new OrthoMaterial(
			    E(0), E(1), G12(), nue12(), G3(0), G3(1), gamma(), 
			    ft(0), ft(1), fc(0), fc(1), 0, 0,
			    Material.YieldCriteria.mises, max_yield_norm1, max_yield_norm2, 
			    alphaT(0), alphaT(1));
		    // Ownership of the native material passes to femodel.
		    mat.swigCMemOwn = false;
		    femodel.add(mat);
		}

	    /// Read the basic material information out of the table and fill the object's fields.
	    /// @param items the current entry in the material table as an array of strings
	    /// @param csv_reader the reader for accessing the Fem_Mat_table's entries
		public override void readBaseProperties(
			List<string> items,
			CSVReader csv_reader)
		{
			family_ = items[(int)TableEntries.family];
			name_ = items[(int)TableEntries.name];

			UnitsConversionFactory units = UnitsConversionFactories.CrossConvToBase();
			UnitConversion conv_pressure = units.kN_cm2();
			UnitConversion conv_specific_gravity = units.kN_m3();
			UnitConversion conv_dT = units._dT();

			E_[0] = conv_pressure.toBase(csv_reader.doubleValue(
			    	items, 
				(int)TableEntries.E1));
			E_[1] = conv_pressure.toBase(csv_reader.doubleValue(
			    	items,
				(int)TableEntries.E2));
			G12_ = conv_pressure.toBase(csv_reader.doubleValue(
			    	items,
				(int)TableEntries.Gip));
			nue12_ = csv_reader.doubleValue(
			    	items,
				(int)TableEntries.nue);
			G3_[0] = conv_pressure.toBase(csv_reader.doubleValue(
			    	items,
				(int)TableEntries.Gtr1));
			G3_[1] = conv_pressure.toBase(csv_reader.doubleValue(
			    	items,
				(int)TableEntries.Gtr2));
			gamma_ = conv_specific_gravity.toBase(csv_reader.doubleValue(
			    	items,
				(int)TableEntries.gamma));

			fy_[0] = conv_pressure.toBase(csv_reader.doubleValue(
			    	items,
				(int)TableEntries.fy1));
			fy_[1] = conv_pressure.toBase(csv_reader.doubleValue(
			    	items,
				(int)TableEntries.fy2));
			alphaT_[0] = conv_dT.toBase(csv_reader.doubleValue(
			    	items,
				(int)TableEntries.alphaT1));
			alphaT_[1] = conv_dT.toBase(csv_reader.doubleValue(
			    	items,
				(int)TableEntries.alphaT2));
			// Rows without a usable colour get the default colour for orthotropic materials.
			color_ = csv_reader.colourValue(items, (int)TableEntries.colour, default_material_color); 

			renewGuid();
		}

		/// Get the default value of nue12 in direction 12 (Poisson ratio)
		/// according to Huber's plate-theory.
		private double default_nue_Huber()
		{
			// Example: E1 = E2 = 21000 and G12 = 8076 give 1.30 - 1 = 0.30.
			return E_[0] / (2.0 * G12_) - Math.Sqrt(E_[0] / E_[1]);
		}
	    
		/// <summary>
		/// Accepts the list form but sets nothing and does not renew the Guid.
		/// </summary>
		public override void setMaterialPropertiesInSIUnits(
	    		string _family,
			string _name,
			List<double> properties,
			bool user_defined)
		{
		}
	    
		protected void setMaterialProperties(
			string _family,
			string _name,
			double _E1,
			double _E2,
			double _Gip,
			double _nue12,
			double _Gtr1,
			double _Gtr2,
			double _gamma,
			double _fy1,
			double _fy2,
			double _alphaT1,
			double _alphaT2,
			System.Nullable<System.Drawing.Color> _color)
		{
			family_ = _family;
			name_ = _name;
			color_ = _color;

			E_[0] = _E1;
			E_[1] = _E2;
			G12_ = _Gip;
			nue12_ = _nue12;
			G3_[0] = _Gtr1;
			G3_[1] = _Gtr2;
			gamma_ = _gamma;
			fy_[0] = _fy1;
			fy_[1] = _fy2;
			alphaT_[0] = _alphaT1;
			alphaT_[1] = _alphaT2;			

			// assign Huber's default nue12 value if
			// default_nue12=-1.0 was passed to nue12
			if (nue12() == -1.0)
				nue12_ = default_nue_Huber();

			string error_msg = "";

			// Only the first failing check is reported.
			if (G12() == 0.0)
				error_msg = "'" + name + "': in-plane shear modulus G12=0 is not possible.";
			else if (G3(0) == 0.0)
				error_msg = "'" + name + "': transverse shear modulus G31=0 is not possible.";
			else if (G3(1) == 0.0)
				error_msg = "'" + name + "': transverse shear modulus G32=0 is not possible.";
			else if (E(0) == 0.0)
				error_msg = "'" + name + "': Young's Modulus E1=0 is not possible.";
			else if (E(1) == 0.0)
				error_msg = "'" + name + "': Young's Modulus E2=0 is not possible.";
			else if (Math.Abs(nue12()) >= Math.Sqrt(E(0) / E(1)))
				error_msg = "'" + name + "': Abs(nue) >= Sqrt(E1/E2) is not possible.";

			if (error_msg != "")
				throw new Exception(error_msg);

			renewGuid();
		}

		/// <summary>
		/// Retreive a description of the material properties.
		/// </summary>
		/// <returns>a string containing a section of key:value pairs (unit types are adapted in strings)</returns>
		public override string ToString()
		{
			string title = family + " '" + name + "'";
			string elem_ids = string.Join("','", _elem_ids.ToArray());
			if (elem_ids != "")
			    elem_ids = " applies to elements: '"
					+ elem_ids + "';";

			UnitsConversionFactory units = UnitsConversionFactories.Conv();
			UnitConversion conv_pressure = units.kN_cm2();
			UnitConversion conv_specific_gravity = units.kN_m3();
			UnitConversion conv_dT = units._dT();

			string E_txt = ""
			    	+ " E1:" + string.Format("{0:0.##}", conv_pressure.toUnit(E())) + conv_pressure.unitB
			    	+ " E2:" + string.Format("{0:0.##}", conv_pressure.toUnit(E(1))) + conv_pressure.unitB;
			string G12_txt = " G12:" + string.Format("{0:0.##}", conv_pressure.toUnit(G12())) + conv_pressure.unitB;
			string nue12_txt = " nue12:" + string.Format("{0:0.##}", nue12());
			string G3_txt = ""
			    	+ " G31:" + string.Format("{0:0.##}", conv_pressure.toUnit(G3(0))) + conv_pressure.unitB
			    	+ " G32:" + string.Format("{0:0.##}", conv_pressure.toUnit(G3(1))) + conv_pressure.unitB;
			string gamma_txt = " gamma:" + string.Format("{0:0.####}", conv_specific_gravity.toUnit(gamma())) + conv_specific_gravity.unitB;
			string sy_txt = ""
			    	+ " fy1:" + string.Format("{0:0.##}", conv_pressure.toUnit(fy())) + conv_pressure.unitB
			    	+ " fy2:" + string.Format("{0:0.##}", conv_pressure.toUnit(fy(1))) + conv_pressure.unitB;
			string alphaT_txt = ""
			    	+ " alphaT1:" + string.Format("{0:0.0E+0}", conv_dT.toUnit(alphaT(0))) + conv_dT.unitB
			    	+ " alphaT2:" + string.Format("{0:0.0E+0}", conv_dT.toUnit(alphaT(1))) + conv_dT.unitB;

			return title
				+ elem_ids
				+ E_txt
				+ G12_txt
				+ nue12_txt
				+ G3_txt
				+ gamma_txt
				+ alphaT_txt
				+ sy_txt;
		}
	}

	internal class NamespaceDoc
	{
	}
}

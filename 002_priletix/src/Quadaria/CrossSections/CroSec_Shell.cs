/*
 * Holds the per-element layer data of a shell cross section and turns it into native shell cross
 * sections for the FE model. Element data lives in an InfiniteList: its DefaultItem stands for the
 * whole family, and Items holds entries for individual elements. Height and material setters copy
 * an entry with deepClone before changing it and then call renewGuid. The constructors and the
 * dims setter build that list. FECroSecs and FECroSecDefault convert the entries layer by layer
 * into priletix objects that use the model's own materials.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.Drawing;
using Quadaria.Utilities;
using Quadaria.Geometry;
using Quadaria.Elements;
using Quadaria.Models;
using Quadaria.CrossSections;
using Quadaria.Materials;

namespace Quadaria.CrossSections
{
  /// <summary>
  /// Quadaria finite element class for shell cross sections
  /// </summary>
  [Serializable()]
  [DataContract()]
  public class CroSec_Shell : CroSec
  {
    #region fields

    /// <summary>A list of data structures; each stores the data of a shell element.</summary>
    [DataMember]
    protected InfiniteList<CroSec_Shell_ElemData> elem_crosecs_;


    #endregion


    #region properties

    /// <summary>
    /// Assigning the whole list also renews the GUID, so the cross section counts as changed.
    /// </summary>
    public virtual InfiniteList<CroSec_Shell_ElemData> elem_crosecs
    {
      get => elem_crosecs_;
      set { elem_crosecs_ = value; renewGuid(); }
    }


    public override CroSec Clone()
    {
      // The base clone is followed by replacing every entry of the new list with its own Clone, so
      // layer edits on the copy do not reach this instance's entry objects.
      CroSec_Shell inst = (CroSec_Shell)base.Clone();
      inst.elem_crosecs_ = new InfiniteList<CroSec_Shell_ElemData>(elem_crosecs_);
      for (int i = 0; i < inst.elem_crosecs_.Items.Count; i++)
        inst.elem_crosecs_.Items[i] = (CroSec_Shell_ElemData)inst.elem_crosecs_.Items[i].Clone();
      return inst;
    }

    /// <summary>
    /// Displays the name of the layer 0 material.
    /// </summary>
    public override string materialName => elem_crosecs.DefaultItem.layers[0].material.name;

    /// <summary>
    /// Only layer 0 of the default entry is used, even when the layers carry different materials.
    /// </summary>
    public override FemMaterial material => elem_crosecs.DefaultItem.layers[0].material;

    #endregion


    #region constructors

    /// <summary>
    /// The parameterless constructor marks the section as not user-defined and gives it the fixed
    /// default GUID.
    /// </summary>
    public CroSec_Shell() : base()
    {
      user_defined_ = false;
      guid_ = defaultGuid();
    }


    /// <summary>
    /// Heights, eccentricities and materials are given per element; after blowing up, index i of
    /// all three lists describes element i.
    /// </summary>
    public CroSec_Shell(string _family, string _name, string _country,
      Color? _color, List<FemMaterial> _materials, List<double> _ecce_z, List<double> _elem_heights)
      : base(_family, _name, _country, _color)
    {
      // With no heights, the list gets a single placeholder entry of height -1, eccentricity 0 and
      // no material, instead of throwing like the other list constructor.
      if (_elem_heights.Count == 0)
        elem_crosecs_ = new InfiniteList<CroSec_Shell_ElemData>(
          new CroSec_Shell_ElemData(-1, 0.0, null), 1);
      else
      {
        //blow up the lists to the same length
        DataTreeStructure structure = new DataTreeStructure();
        structure.update(_elem_heights);
        structure.update(_ecce_z);
        structure.update(_materials);
        Utils.blowUp(_elem_heights, structure);
        Utils.blowUp(_ecce_z, structure);
        Utils.blowUp(_materials, structure);

        // This local list hides the field of the same name; the field is assigned only through
        // this.elem_crosecs_ below.
        List<CroSec_Shell_ElemData> elem_crosecs_ = new List<CroSec_Shell_ElemData>();
        for (int i = 0; i < _elem_heights.Count; i++)
          elem_crosecs_.Add(
              new CroSec_Shell_ElemData(
                  _elem_heights[i], _ecce_z[i], _materials[i]
              )
          );

        this.elem_crosecs_ = new InfiniteList<CroSec_Shell_ElemData>(elem_crosecs_);
      }

      calculateProperties();
    }


    /// <summary>
    /// Takes ready-made element data; an empty list is rejected with an exception because every
    /// shell needs at least one entry.
    /// </summary>
    public CroSec_Shell(string _family, string _name, string _country,
      Nullable<Color> _color, List<CroSec_Shell_ElemData> _elem_data)
    : base(_family, _name, _country, _color)
    {
      if (_elem_data.Count == 0)
        throw new IndexOutOfRangeException("A shell cross section can not have zero layers.");
      elem_crosecs_ = new InfiniteList<CroSec_Shell_ElemData>(_elem_data);

      calculateProperties();
    }


    /// <summary>
    /// Element data is taken over only when the source really is a shell; for any other type the
    /// field keeps whatever the base constructor left in it.
    /// </summary>
    public CroSec_Shell(CroSec crosec)
      : base(crosec.family, crosec.name, crosec.country_, crosec.color)
    {
      CroSec_Shell cs = crosec as CroSec_Shell;
      if (cs != null)
      {
        // The entry objects are not cloned here, so both sections may hold the same entries; the
        // setters below deep-clone an entry before changing it.
        elem_crosecs_ = new InfiniteList<CroSec_Shell_ElemData>(cs.elem_crosecs_);
      }

      calculateProperties();
    }

    #endregion

    #region methods

    /// <summary>
    /// List all cross section materials in the list <paramref name="materials"/> 
    /// and correct element cross section entries dependening on <paramref name="mat_guid2ind"/>.
    /// </summary>
    /// <param name="mat_guid2ind"> Mapping from material GUIDs to index in <paramref name="materials"/>.</param>
    /// <param name="materials"> The list of materials to be added to.</param>
    public override void enlistAllMaterials(Dictionary<Guid, int> mat_guid2ind, List<FemMaterial> materials)
    {
      // Walks every layer of every individual entry, but not the DefaultItem, and swaps each
      // material for the one enlistMaterial returns from the shared list.
      foreach (CroSec_Shell_ElemData csed in elem_crosecs.Items)
      {
        foreach (ShellLayer shellLayer in csed.layers)
        {
          try
          {
            shellLayer.material = CroSec.enlistMaterial(shellLayer.material, mat_guid2ind, materials);
          }
          catch (Exception e)
          {
            // The exception is rethrown with this cross section's name in front, so the message
            // shows which section held the bad material.
            throw new Exception("Cross section '"
              + name + "': " + e.Message);
          }
          // material_id is kept in step with the material that has just been enlisted.
          shellLayer.material_id = shellLayer.material.name;
        }
      }
    }


    /// <summary>
    /// Only layer 0 is given the new material, both in the default entry and in every individual
    /// entry; a null material changes nothing.
    /// </summary>
    public override void setMaterial(FemMaterial material)
    {
      if (material == null) return;
      elem_crosecs.DefaultItem.layers[0].material = material;
      foreach (CroSec_Shell_ElemData elem_crosec in elem_crosecs.Items)
      {
        elem_crosec.layers[0].material = material;
      }
      renewGuid();
    }


    /// <summary>
    /// The default entry takes the last material of the list, and the list is blown up to the
    /// number of entries, so each entry i gets materials[i]. Null entries leave that element's
    /// material as it was.
    /// </summary>
    public override void setMaterial(List<FemMaterial> materials)
    {
      if (materials.Count == 0) return;
      elem_crosecs.DefaultItem.layers[0].material = materials[materials.Count - 1];
      Utils.blowUp(materials, elem_crosecs.Items.Count);
      for (int i = 0; i < elem_crosecs.Items.Count; i++)
      {
        if (materials[i] != null)
          elem_crosecs.Items[i].layers[0].material = materials[i];
      }
      renewGuid();
    }


    protected override Guid defaultGuid() => new Guid("DB709D1A-64CB-4BAD-9C76-97E7407B4B5D");


    protected override void setDefaults()
    {
      elem_crosecs_ = new InfiniteList<CroSec_Shell_ElemData>(
        new CroSec_Shell_ElemData(-1, 0.0, null), 1);

      base.setDefaults();
      family_ = "Default_Shell"; name_ = "Default_Shell";
      guid_ = defaultGuid();
    }


    /// <summary>
    /// Clear the list of properties for individual entire mesh
    /// and uses the data of the mesh default property for 
    /// all the elements in the mesh.
    /// </summary>
    public void clearAndSetDefault()
    {
      // Keeps only the entry at index 0 as the single default and drops all per-element overrides.
      elem_crosecs_ = new InfiniteList<CroSec_Shell_ElemData>(elem_crosecs_[0], 1);
      renewGuid();
    }


    #region CroSec_Type casting

    public override void accept(CroSecVisitor visitor) => visitor.VisitCroSecShell(this);

    #endregion


    #region jagged getters and setters

    /// <summary>
    /// Slot 0 of the dims array carries the shell height; the other slots come from the base class.
    /// </summary>
    public override Nullable<double>[] dims {
      get {
        Nullable<double>[] d = base.dims;
        d[0] = getHeight();
        return d;
      }
      set {
        // Setting a height in slot 0 replaces all element data with one default entry of that
        // height, eccentricity 0 and no material. Per-element heights and layer materials are
        // lost.
        base.dims = value;
        if (value[0].HasValue)
          elem_crosecs_ = new InfiniteList<CroSec_Shell_ElemData>(new CroSec_Shell_ElemData(
            (double)value[0], 0, null), 1);
      }
    }
    #endregion


    #region setters and getters

    public override double getThickness() { return 0; }


    /// <summary>
    /// get the height of the default shell cross section 
    /// defining the height of all FE shell elements
    /// </summary>
    public override double getHeight() { return elem_crosecs_.DefaultItem.layers[0].height; }

    /// <summary>
    /// This method has no relevance for a shell cross section.
    /// </summary>
    public override double maxWidth() { return -0.01; }


    /// <summary>
    /// Reads layer 0 through the list indexer, so which entry answers for rel_ind is decided by
    /// InfiniteList.
    /// </summary>
    public override double getHeight(int rel_ind) { return elem_crosecs_[rel_ind].layers[0].height; }
    public void setHeight(int elem_ind, double height)
    {
      // The entry is copied before it is changed, so other sections sharing the same entry object
      // keep their height.
      elem_crosecs_[elem_ind] = elem_crosecs_[elem_ind].deepClone();
      elem_crosecs_[elem_ind].layers[0].height = height;
      renewGuid();
    }


    public void setHeights(int elem_ind, List<double> heights)
    {
      elem_crosecs_[elem_ind] = elem_crosecs_[elem_ind].deepClone();
      // Only min(heights.Count, layer count) layers are set. For example, with 3 layers and 2
      // heights, layers 0 and 1 change and layer 2 keeps its height; extra heights are ignored.
      for (int i = Math.Min(heights.Count, elem_crosecs_[elem_ind].layers.Count), k = 0; k < i; k++)
        elem_crosecs_[elem_ind].layers[k].height = heights[k];
      renewGuid();
    }


    /// <summary>
    /// Returns the layer 0 height of each individual entry in list order; the default entry is not
    /// included.
    /// </summary>
    public override List<double> heights()
    {
      List<double> heights = new List<double>(elem_crosecs.Items.Count);
      foreach (CroSec_Shell_ElemData elem_crosec in elem_crosecs.Items)
        heights.Add(elem_crosec.layers[0].height);
      return heights;
    }

    #endregion


    #region calculation and modification

    public override void calculateProperties()
    {
    }
    #endregion

    #endregion


    #region quadaria skeleton methods

    public override string shape() => "Sh";

    #endregion


    #region quadaria fem methods

    /// <summary>
    /// Builds one native shell cross section from an entry. Each layer is matched to the model's
    /// native material through the model's material index and passed on with its height, bending,
    /// eccentricity and direction values.
    /// </summary>
    private priletix.Surface3DCroSec createShellCroSec(Model model, CroSec_Shell_ElemData elem_crosec)
    {
      // get the febio model
      priletix.Model feModel = model.febmodel;

      // create the febio cross section
      priletix.Surface3DCroSec feCroSec = new priletix.Surface3DCroSec();
      // Clearing swigCMemOwn keeps the C# wrapper from deleting the native object when it is
      // garbage-collected, because the object is handed on to native code.
      feCroSec.swigCMemOwn = false;

      // add layers
      foreach (ShellLayer layer in elem_crosec.layers)
      {
        priletix.Surface3DCroSecLayer feCroSecLayer
          = new priletix.Surface3DCroSecLayer(
            feModel.material(model.material_ind(layer.material)),
            layer.height, layer.bending, layer.eccent, layer.direct
          );
        feCroSecLayer.swigCMemOwn = false;
        feCroSec.addLayer(feCroSecLayer);
      }
      // A section-wide eccentricity, when set, is applied after all layers have been added.
      if (hasEccent)
      {
        feCroSec.eccentricity(new priletix.Vec3d(eccent_.X, eccent_.Y, eccent_.Z));
      }
      return feCroSec;
    }


    /// <summary>
    /// FE shell cross-sections of the elements of the family this cross section belongs to
    /// </summary>
    public override List<priletix.ElementCroSec> FECroSecs(Model model, int family_id)
    {
      // Produces one native cross section per individual entry, in the order of Items.
      List<priletix.ElementCroSec> family = new List<priletix.ElementCroSec>();
      foreach (var crosec in elem_crosecs_.Items)
        family.Add(createShellCroSec(model, crosec));

      return family;
    }


    /// <summary>
    /// FE shell cross-section of the default equal to the entire family.
    /// </summary>
    public override priletix.ElementCroSec FECroSecDefault(Model model, int family_id)
    { return createShellCroSec(model, elem_crosecs_.DefaultItem); }


    /// <summary>
    /// Return the FEM mesh no. corresponding to the i-th finite element
    /// </summary>
    public override int fe_ind(int ind) { return fe_ind_ + elem_crosecs_.ItemIndex(ind); }


    /// <summary>
    /// Can be used at later time: for checking whether a cross section can contribute to a model's stiffness
    /// </summary>
    public override bool crossSectionHasNoResistance(out string msg)
    {
      msg = "";
      return false;
    }

    /// <summary>
    /// For FEM elements: evaluate axial and bending stiffness candi-
    /// dates for convergence stop tolerances
    /// </summary>
    public override void stiffness(double L, out double axial_stiffness, out double bending_stiffness)
    {
      // Uses E(0) of the default layer 0 material and the default height h. For h = 0.2, L = 1 and
      // E = 30e9: axial = 6e9, I = 0.008/12 ≈ 6.67e-4 and bending ≈ 2e7, all per unit width.
      double E_max = material.E(0);
      axial_stiffness = E_max * getHeight() / L;
      double I_max = getHeight() * getHeight() * getHeight() / 12;
      bending_stiffness = E_max * I_max / L;
    }
    #endregion


    #region quadaria modification methods

    /// <summary>
    /// Copies, by position, the layer 0 height of each of other's entries into a deep clone of the
    /// matching entry here; only the entries of this section are visited.
    /// </summary>
    public void modifyHeights(CroSec_Shell other)
    {
      elem_crosecs_ = new InfiniteList<CroSec_Shell_ElemData>(elem_crosecs_);
      for (int i = 0; i < elem_crosecs_.Items.Count; i++)
      {
        elem_crosecs_.Items[i] = elem_crosecs_.Items[i].deepClone();
        elem_crosecs_.Items[i].layers[0].height = other.elem_crosecs_[i].layers[0].height;
      }
      calculateProperties();
      renewGuid();
    }


    public override void modifyThickness(double value) { }


    /// <summary>
    /// Scales every entry's layer 0 height by v divided by the default height, then sets the
    /// default to v. For example, a default of 0.2 and v = 0.3 give a factor of 1.5, so an entry of
    /// 0.1 becomes 0.15. A non-positive v or a zero default height returns early, which also avoids
    /// dividing by zero.
    /// </summary>
    public override void modifyHeight(double v)
    {
      elem_crosecs_ = new InfiniteList<CroSec_Shell_ElemData>(elem_crosecs_);
      double height = elem_crosecs_.DefaultItem.layers[0].height;
      if ((v <= 0) || (height == 0)) return;
      double fac = v / height;
      for (int i = 0; i < elem_crosecs_.Items.Count; i++)
      {
        elem_crosecs_.Items[i] = elem_crosecs_.Items[i].deepClone();
        elem_crosecs_.Items[i].layers[0].height *= fac;
      }
      elem_crosecs_.DefaultItem.layers[0].height = v;
      calculateProperties();
      renewGuid();
    }


    /// <summary>
    /// Heights are applied by position from index 0; entry i is deep-cloned before its layer 0
    /// height is set.
    /// </summary>
    public override void modifyHeights(List<double> heights)
    {
      elem_crosecs_ = new InfiniteList<CroSec_Shell_ElemData>(elem_crosecs_);
      int i = 0;
      foreach (double height in heights)
      {
        elem_crosecs_.Items[i] = elem_crosecs_.Items[i].deepClone();
        elem_crosecs_[i].layers[0].height = height;
        i++;
      }
      calculateProperties();
      renewGuid();
    }

    #endregion


    #region overrides

    public override string ToString()
    {
      // The country appears only when it is not empty; after that come the element ids and one
      // line per individual entry, numbered from 1.
      string s = "family:'" + family + "';name:'" + name + "';";
      if (country_ != "")
      {
        s += "country:'" + country_ + "';";
      }
      string applies_to = "'" + String.Join("','", elem_ids_.ToArray()) + "'";
      s = s + "applies to elements:" + applies_to + ";";

      UnitsConversionFactory units = UnitsConversionFactories.Conv();
      UnitConversion mm = units.cm();

      int i = 0;
      foreach (CroSec_Shell_ElemData cs in elem_crosecs_.Items)
        s += "\n  face " + (++i) + ":" + cs.ToString();
      s += "\n";
      return s;
    }

    #endregion
  }
}

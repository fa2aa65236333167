/*
 * Models a spring cross section by six stiffness constants with no material. In ToString the first
 * three are shown as translational stiffnesses in kN/m and the last three as rotational ones in
 * kNm/rad. props exposes the constants as nullable values for reading and editing. FECroSecs turns
 * them into a single native spring section, with eccentricity when one is set. stiffness derives
 * convergence tolerance candidates from the same constants.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using Quadaria.Utilities;
using Quadaria.Geometry;
using Quadaria.Models;
using Quadaria.Materials;
using System.Runtime.Serialization;

namespace Quadaria.CrossSections
{
  /// <summary>
  /// Rotational spring cross section class
  /// </summary>
  [Serializable()]
  [DataContract()]
  public class CroSec_Spring : CroSec
  {
    #region field variables

    /// <summary>
    /// Entries 0–2 are the x, y and z translational constants and entries 3–5 the rotational ones,
    /// going by the labels in ToString.
    /// </summary>
    [DataMember]
    private double[] c_ = new double[6];
    
    public double[] c { get { return c_; } }

    /// <summary>
    /// a spring does not have a material!
    /// </summary>
    public override string materialName
    {
      get { return ""; }
    }

    /// <summary>
    /// a spring does not have a material!
    /// </summary>
    public override FemMaterial material
    {
      get { return null; }
    }
    #endregion

    #region constructors

    public CroSec_Spring() : base() { }


    protected override Guid defaultGuid() => new Guid("8B23A7C8-AD18-4D6B-A651-EA07C7372BE6");


    /// <summary>
    /// The defaults zero all six constants and give the spring its fixed family, name and GUID.
    /// </summary>
    protected override void setDefaults()
    {
      c[0] = 0; c[1] = 0; c[2] = 0; c[3] = 0; c[4] = 0; c[5] = 0;
      family_ = "Default_Spring"; name_ = "Default_Spring";
      guid_ = defaultGuid();
    }


    /// <summary>
    /// The array passed in is stored itself, not copied, so later changes to the caller's array
    /// show through in this section.
    /// </summary>
    public CroSec_Spring(string _family, string _name, string _country,
      Nullable<Color> _color, double[] _c) : base(_family, _name, _country, _color)
    { c_ = _c; }

    #endregion


    #region jagged setters and getters

    public override void accept(CroSecVisitor visitor) => visitor.VisitCroSecSpring(this);

    /// <summary>
    /// The number of props is the length of c, six unless the constructor was given an array of
    /// another length.
    /// </summary>
    protected override int nProps => c.Length;

    public override Nullable<double>[] props
    {
      get
      {
        Nullable<double>[] p = new Nullable<double>[c.Length];
        for (int i = 0; i < c.Length; i++)
          p[i] = c[i];
        return p;
      }
      set
      {
        // Each null entry keeps the old constant, so {5, null, null, null, null, null} changes
        // only c[0] to 5; value must have at least c.Length entries.
        for (int i = 0; i < c.Length; c[i] = value[i] ?? c[i], i++) ;
        renewGuid();
      }
    }
    #endregion


    #region quadaria skeleton methods

    public override string shape() => "S";

    #endregion


    #region custom setter / getter

    public override string ToString()
    {
      string name = "";
      // The stiffness summary is built only for an unnamed spring; a named one passes an empty
      // string to the base ToString.
      if (this.name == "") {
        UnitsConversionFactory units = UnitsConversionFactories.Conv();
        UnitConversion mm = units.kN_m();
        UnitConversion kNm = units.kNm_rad();
        name = " Spring:"
          + " Ctx:" + mm.toUnit(c[0]).ToString("0.##") + mm.unitB
          + " Cty:" + mm.toUnit(c[1]).ToString("0.##") + mm.unitB
          + " Ctz:" + mm.toUnit(c[2]).ToString("0.##") + mm.unitB
          + " Crx:" + kNm.toUnit(c[3]).ToString("0.##") + kNm.unitB
          + " Cry:" + kNm.toUnit(c[4]).ToString("0.##") + kNm.unitB
          + " Crz:" + kNm.toUnit(c[5]).ToString("0.##") + kNm.unitB;
      }
      return ToString(name);
    }

    #endregion



    #region quadaria fem methods

    /// <summary>
    /// A spring always yields exactly one native section, whatever the number of elements.
    /// </summary>
    public override List<priletix.ElementCroSec> FECroSecs(Model model, int family_id)
    {
      priletix.Model feModel = model.febmodel;
      List<priletix.ElementCroSec> family = new List<priletix.ElementCroSec>();

      priletix.Spring3DCroSec feSpr = new priletix.Spring3DCroSec(c[0], c[1], c[2], c[3], c[4], c[5]);
      feSpr.swigCMemOwn = false;
      if (hasEccent)
      {
        feSpr.eccentricity(new priletix.Vec3d(eccent_.X, eccent_.Y, eccent_.Z));
      }
      family.Add(feSpr);
      return family;
    }

    #endregion


    public override double getThickness() { return 0; }
    public override void modifyThickness(double value) { }
    public override double getHeight() { return 0; }
    public override void modifyHeight(double v) { }
    public override void calculateProperties() { }


    /// <summary>
    /// for FEM elements: evaluate axial and bending stiffness candi-
    /// dates for convergence stop tolerances
    /// </summary>
    public override void stiffness(double L, out double axial_stiffness, out double bending_stiffness)
    {
      // The axial candidate is the x translational constant; the bending candidate is the largest
      // rotational one, so c[3..5] = 10, 20, 5 gives 20.
      axial_stiffness = c[0];
      bending_stiffness = Math.Max(c[3], Math.Max(c[4], c[5]));
    }
  }
}

using System;
using System.Drawing;
using System.Runtime.Serialization;
using Quadaria.Utilities;
using Quadaria.Geometry;
using Quadaria.Elements;
using Quadaria.Models;
using Quadaria.Materials;
using Quadaria.CrossSections;

namespace Quadaria.CrossSections
{
  [Serializable()]
  [DataContract()]
  public class CroSec_T : CroSec_I
  {
    #region fields

    /// <summary>
    /// The defaults are given in metres and converted to base units in setDefaults: height 0.1,
    /// upper flange width 0.1, both thicknesses 0.005, and no lower flange.
    /// </summary>
    [NonSerialized() ] private static double default_height = 0.100;
    [NonSerialized() ] private static double default_lf_width = 0.0;
    [NonSerialized() ] private static double default_uf_width = 0.100;
    [NonSerialized() ] private static double default_lf_thick = 0.0;
    [NonSerialized() ] private static double default_uf_thick = 0.005;
    [NonSerialized() ] private static double default_w_thick = 0.005;

    #endregion

    #region constructors

    public CroSec_T() : base() { }


    protected override Guid defaultGuid() => new Guid("9AEBA3EE-C289-468F-A044-1EB82DEC8F17");


    protected override void setDefaults()
    {
      base.setDefaults();
      UnitsConversionFactory units = UnitsConversionFactories.CrossConvToBase();
      UnitConversion lc = units.m();

      _height_ = lc.toBase(default_height);
      lf_width_ = lc.toBase(default_lf_width);
      uf_width_ = lc.toBase(default_uf_width);
      lf_thick_ = lc.toBase(default_lf_thick);
      uf_thick_ = lc.toBase(default_uf_thick);
      w_thick_ = lc.toBase(default_w_thick);
      name_ = "Default_T"; family_ = "Default_T";
      guid_ = defaultGuid();
    }


    /// <summary>
    /// Leaves all dimensions as the CroSec_I constructor sets them.
    /// </summary>
    public CroSec_T(string _family, string _name, string _country,
      Nullable<Color> _color, FemMaterial _material) 
      : base(_family, _name, _country, _color, _material)
    { }

    /// <summary>
    /// Constructor with height parameters in centimeters converted to base units
    /// </summary>
    public CroSec_T(string _family, string _name, string _country, Color? _color, FemMaterial _material,
      double __height, double _uf_width, double _uf_thick, double _w_thick, 
      double _r_fillet = 0.0, double _r1_fillet = 0.0, double _f_inclination = 0.0) 
      : base(_family, _name, _country, _color, _material)
    {
      UnitsConversionFactory units = UnitsConversionFactories.Conv();
      UnitConversion cm = units.cm();

      // A height of 0 or less and a negative width, thickness, fillet radius or inclination keep
      // the base value. For example, __height = 20 becomes 0.2 when the base unit is the metre.
      // _r1_fillet is always converted.
      if (__height > 0) _height_ = cm.toBase(__height);
      if (_uf_width >= 0) uf_width_ = cm.toBase(_uf_width);
      if (_uf_thick >= 0) uf_thick_ = cm.toBase(_uf_thick);
      if (_w_thick >= 0) w_thick_ = cm.toBase(_w_thick);
      if (_r_fillet >= 0) fillet_r_ = cm.toBase(_r_fillet);
      fillet_r1_ = cm.toBase(_r1_fillet);
      if (_f_inclination >= 0) f_inclination_ = _f_inclination;
      calculateProperties();
    }
    #endregion

    #region jagged getters and setters

    /// <summary>
    /// Order in the dims array: 0 height, 1 web thickness, 2 upper flange width, 3 upper flange
    /// thickness.
    /// </summary>
    public override Nullable<double>[] dims {
      get {
        Nullable<double>[] d = base.dims;
        d[0] = _height;
        d[1] = w_thick;
        d[2] = uf_width;
        d[3] = uf_thick;
        return d;
      }
      set {
        base.dims = value;
        // Null slots keep the current values. The lower flange is forced back to zero every time,
        // so the section stays a T.
        _height_ = value[0] ?? _height;
        w_thick_ = value[1] ?? w_thick;
        uf_width_ = value[2] ?? uf_width;
        uf_thick_ = value[3] ?? uf_thick;
        lf_width_ = 0;
        lf_thick_ = 0;
      }
    }
    #endregion




    #region quadaria skeleton methods

    public override string shape() => "T";

    #endregion


    #region custom setters / getters

    public override string ToString()
    {
      string name = "";
      // A dimension summary is built only for an unnamed section, with each value shown in
      // centimetres to at most two decimals.
      if (this.name == "") {
        UnitsConversionFactory units = UnitsConversionFactories.Conv();
        UnitConversion mm = units.cm();
        name = " T-Profile: ";
        name = name
            + " height:" + mm.toUnit(_height).ToString("0.##") + mm.unitB;
        name = name
            + " width:" + mm.toUnit(uf_width).ToString("0.##") + mm.unitB;
        name = name
            + " Flange-thick:" + mm.toUnit(uf_thick).ToString("0.##") + mm.unitB;
        name = name
            + " Web-thick:" + mm.toUnit(w_thick).ToString("0.##") + mm.unitB;
        name = name
            + " zs:" + mm.toUnit(_zs).ToString("0.##") + mm.unitB;
      }
      return ToString(name);
    }

    /// <summary>
    /// Changes the height of the CroSec. Updates all
    /// properties except the inclination.
    /// <paramref name="v"/> is the new height in base units (meters).
    /// </summary>
    /// <param name="v"></param>
    public override void modifyHeight(double v)
    {
      // A non-positive height is ignored. Otherwise the section values are recomputed and the GUID
      // renewed.
      if (v > 0)
      {
        _height_ = v;
        calculateProperties();
        renewGuid();
      }
    }

    public override double getThickness()
    {
      return base.getThickness();
    }

    public override void modifyThickness(double value)
    {
      // A single thickness value is applied to both the upper flange and the web.
      if (value > 0)
      {
        uf_thick_ = value;
        w_thick_ = value;
        calculateProperties();
        renewGuid();
      }
    }
    #endregion


    #region calculation and modification

    public override void calculateProperties()
    {
      // The three factors are set after the base computation, so they replace whatever CroSec_I
      // assigned to them.
      base.calculateProperties();
      alpha_lt = 0.76;
      alpha_y = 0.49;
      alpha_z = 0.49;
    }
    #endregion


    /// <summary>
    /// we need to shift both zs and zm when rotating
    /// </summary>
    public override double zm => uf_thick * 0.5;
  }
}

using System;
using System.Collections.Generic;
using System.Linq;
using Quadaria.Materials;
using Quadaria.Utilities;
using System.Runtime.Serialization;

namespace Quadaria.CrossSections {
  /// <summary>
  /// Lagen-struct fuer CroSec_Shell
  /// </summary>
  [System.Serializable()]
  [DataContract]
  public class ShellLayer: ICloneable {
    // entriy: uniform weightless layer
    // layers are laminated from top (higher z-value) first
    [DataMember]
    public double height; // layer height
    [DataMember]
    public double eccent; // eccentricity z-value of the mid-plane
    [DataMember]
    public string material_id;
    [DataMember]
    private FemMaterial material_ = Material_Default.Instance().steel;
    [DataMember]
    public double direct; // direction of the x-axis of the material
                          // in global xy plane for definition of
                          // anisotropy and shear for
    [DataMember]
    public bool bending; // true -> material is resistant to bending

    // Konstruktor
    public ShellLayer(double _height=-1, double _eccent=0,
                      FemMaterial _material=null, double _direct=0,
                      bool _bending=true) {
      // A negative height means the default of 0.01 m in base units.
      if (_height < 0)
      { Quadaria.Utilities.UnitsConversionFactory c2b = Quadaria.Utilities.UnitsConversionFactories.CrossConvToBase();
        Quadaria.Utilities.UnitConversion len = c2b.m();
        this.height = len.toBase(0.01); }
      else { this.height = _height; }

      this.direct = _direct;
      this.eccent = _eccent;
      this.material = _material;
      this.bending = _bending;
    }
    /// <summary>
    /// Copy ctor.
    /// </summary>
    /// <param name="other"></param>
    public ShellLayer(ShellLayer other)
    {
      this.height = other.height;
      this.eccent = other.eccent;
      this.material_id = other.material_id;
      // The material is shared by reference, not copied.
      this.material_ = other.material_;
      this.direct = other.direct;
      this.bending = other.bending;
    }

        /// Eine Zeichenkette generieren,
        /// welche den Layer und alle seine Parameter beschreibt.
    public override string ToString()
    { Quadaria.Utilities.UnitsConversionFactory c2b = Quadaria.Utilities.UnitsConversionFactories.Conv();
      Quadaria.Utilities.UnitConversion len = c2b.cm();
      string matname = "height:"+String.Format("{0:0.####}", len.toUnit(this.height)) + len.unitB + ";";
      matname += "dir:"+String.Format("{0:0.##}", Quadaria.Utilities.Utils.ToDeg(this.direct)) + "[deg];";
      matname += "ecce:"+String.Format("{0:0.##}", len.toUnit(this.eccent)) + len.unitB + ";";
      matname += "material:"+this.material.name+";";
      matname += "bending:"+this.bending.ToString();
      return matname;
    }

    /// <summary>
    /// The memberwise clone shares the material instance with the source layer.
    /// </summary>
    public virtual object Clone()
    {
        return MemberwiseClone();
    }

    public FemMaterial material
    { get { return material_; }
      set { if (value != null) this.material_ = value; }
    }
  } // ShellLayer
  
  /// <summary>
  /// Querschnitt fuer Kirchhoff-plate/Shell-Theorie.
  /// </summary>
  [System.Serializable()]
  [DataContract]
  public class CroSec_Shell_ElemData: ICloneable
  { // section history
    /// <summary>
    /// Layers are stacked from the top, so the list order is the laminate order.
    /// </summary>
    [DataMember]
    private List<ShellLayer> _layers = 
        new List<ShellLayer>();

    /// section parameters
    // the width of the section(c/w) is determined by mesh-element
    // i.e. mesh-surface
    // surface normals have the require thickness of the section.

    /// Ctor
    public CroSec_Shell_ElemData(double _height=-1, double _eccent=0,
                              FemMaterial _material=null)
    { this._layers.Add(new ShellLayer(_height, _eccent, _material));
    }

    /// Ctor with layers
    public CroSec_Shell_ElemData(List<ShellLayer> layers)
    { this._layers = layers;
    }

    /// copy ctor
    public CroSec_Shell_ElemData(CroSec_Shell_ElemData other)
    { this._layers = new List<ShellLayer>(other._layers);
    }

        /// deep copy
    public CroSec_Shell_ElemData deepClone()
    { var clone = new CroSec_Shell_ElemData(this);
      clone._layers = clone._layers.ConvertAll<ShellLayer>(layer => new ShellLayer(layer));
      return clone;
    }

    public virtual object Clone()
    {
        return this.deepClone();
    }
    public override string ToString()
    { string st = "";
      var ln = 0;
      foreach (ShellLayer sl in this.layers)
      { if (ln != 0)
        { st += "\n    layer "+ln.ToString()+":"; }
        st += sl.ToString();
        ln++;
      }
      return st;
    }

    /// get section layers as ordered set
    public List<ShellLayer> layers
    { get { return this._layers; }
        set { this._layers = value; }
    }
  }
}

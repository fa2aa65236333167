/*
 * Holds a set of beam property changes and applies them to copies of builder elements. Each
 * overridden setter stores the value in the base and raises a private flag; modify then clones a
 * target element and copies over only the flagged properties, plus the orientation when it is not
 * the default and the buckling lengths marked as user values. ToString lists the same selection
 * with unit conversion. Flags are data members, so a serialized modifier keeps the record of what
 * it changes.
 */
using System;
using System.Runtime.Serialization;
using Quadaria.CrossSections;
using Quadaria.Elements;
using Quadaria.Geometry;
using Quadaria.Loads;
using Quadaria.Materials;
using Quadaria.Supports;
using Quadaria.Utilities;


namespace Quadaria.Elements
{
  /// <summary>
  /// applies modifications on the BuilderBeam elements
  /// </summary>
  [Serializable]
  [DataContract]
  public class ModifierBeam : BuilderBeam
  {
    public ModifierBeam()
    {
      // The id is set to the empty string in the constructor.
      id = "";
    }

    override public CroSec crosec
    {
      get { return crosec_; }
      // Setting a property, even to its current value, marks it for modify.
      set { base.crosec = value; _modCrosec = true; }
    }

    override public string id
    {
      get { return _id; }
      set { _id = value; } // might have ill consequences: agent's id is not updated, depends on the core design (whether a copy is return or references are just handed out)
    }

    override public bool canBuckle
    {
      get { return base.canBuckle; }
      set { base.canBuckle = value; _modCanBuckle = true;}
    }

    public override double nII
    {
      get => base.nII;
      set
      {
        base.nII = value;
        _mod_NIi = true;
      }
    }

    override public bool bending_stiff
    {
      get { return base.bending_stiff; }
      set { base.bending_stiff = value; _modBendingStiff = true; }
    }

    override public Vector3 ecce_loc
    {
      get { return base.ecce_loc; }
      set { base.ecce_loc = value; _modEcceLoc = true; }
    }

    override public Vector3 ecce_glo
    {
      get { return base.ecce_glo; }
      set { base.ecce_glo = value; _modEcceGlo = true; }
    }

    override public double modified_height
    {
      get { return base.modified_height; }
      set { base.modified_height = value; _modModifiedHeight = true; }
    }

    override public double modified_thick
    {
      get { return base.modified_thick; }
      set { base.modified_thick = value; _modModifiedThick = true; }
    }

    override public bool is_active {
      get { return base.is_active; }
      set { base.is_active = value; _modIsActive = true; }
    }

    /// <summary>
    /// apply this BeamAgent onto a BuilderBeam element and retrieve a modified BuilderBeam element
    /// </summary>
    public BuilderElementStraightLine modify(BuilderElementStraightLine elem)
    {
      // The input element is cloned, so it stays unchanged and the returned copy carries the
      // changes.
      BuilderElementStraightLine e = (BuilderElementStraightLine)elem.Clone();

      if (_modCrosec) 
        e.crosec = crosec;

      if (_modCanBuckle)
        e.canBuckle = canBuckle;

      if (_mod_NIi)
        e.nII = nII;

      // Comparing a flag with default(bool) is the same as testing it for true.
      if (_modBendingStiff != default(bool))
        e.bending_stiff = bending_stiff;

      if (_modEcceLoc != default(bool))
        e.ecce_loc = ecce_loc;

      if (_modEcceGlo != default(bool))
        e.ecce_glo = ecce_glo;

      if (_modModifiedHeight != default(bool))
        e.modified_height = modified_height;

      if (_modModifiedThick != default(bool))
        e.modified_thick = modified_thick;

      if (_modIsActive != default(bool))
        e.is_active = is_active;

      // The orientation has no flag; it is copied whenever it differs from its default.
      if (Ori.IsDefault == false)
        e.Ori = Ori;

      // cast to BuilderElementStraightLine and access there BucklingLength_Set!
      foreach (BuilderElementStraightLine.BucklingDir _dir in (BuilderElementStraightLine.BucklingDir[])System.Enum.GetValues(typeof(BuilderElementStraightLine.BucklingDir)))
        if (BucklingLength_IsUserValue(_dir))
          e.BucklingLength_Set(_dir, BucklingLength(_dir));

      return e;
    }

    #region ModifierBeam: internals _modXXX

    /// <summary>
    /// All flags start false, so a new modifier leaves an element as it was except for orientation
    /// and user buckling lengths.
    /// </summary>
    [DataMember] private bool _modIsActive = false;
    [DataMember] private bool _modBendingStiff = false;
    [DataMember] private bool _modCrosec = false;
    [DataMember] private bool _modModifiedHeight = false;
    [DataMember] private bool _modModifiedThick = false;
    [DataMember] private bool _modEcceLoc = false;
    [DataMember] private bool _modEcceGlo = false;
    [DataMember] private bool _modCanBuckle = false;
    [DataMember] private bool _mod_NIi = false;

    #endregion
    #region ModifierBeam: methods

    public override BuilderElement Clone()
    {
      // A shallow copy: the flags are copied, while references such as the cross-section are
      // shared with the original.
      return (BuilderElement)this.MemberwiseClone();
    }

    public override string ToString()
    {
      // Lengths are shown in centimetres, buckling lengths in metres and normal force in
      // kilonewtons.
      UnitsConversionFactory convFcty = UnitsConversionFactories.Conv();
      UnitConversion cm = convFcty.cm();
      UnitConversion m = convFcty.m();
      UnitConversion kN = convFcty.kN();

      string s = "BeamAgent applies to '" + id + "';";

      if (_modModifiedHeight)
      {
        s += " mod.height:" + cm.toUnit(modified_height).ToString() + cm.unitB + ";";
      }

      if (_modModifiedThick)
      {
        s += " mod.thickness:" + cm.toUnit(modified_thick).ToString() + cm.unitB + ";";
      }

      if (_modIsActive)
      {
        // Activity is reported only when flagged, as either active or inactive.
        if (is_active) s += " active;"; else s += " inactive;";
      }

      if (_modBendingStiff)
      {
        // The bending stiffness flag is written as Beam when set and Truss when not.
        if (bending_stiff) s += " Beam;"; else s += " Truss;";
      }

      if (_modEcceLoc)
      {
        s += " ecce-loc:(" + cm.toUnit(ecce_loc.X).ToString() + "/" + cm.toUnit(ecce_loc.Y).ToString() + "/" + cm.toUnit(ecce_loc.Z).ToString() + ")" + cm.unitB + ";";
      }

      if (_modEcceGlo)
      {
        s += " ecce-glo:(" + cm.toUnit(ecce_glo.X).ToString() + "/" + cm.toUnit(ecce_glo.Y).ToString() + "/" + cm.toUnit(ecce_glo.Z).ToString() + ")" + cm.unitB + ";";
      }

      if (_modCanBuckle)
      {
        s += " buckling:"; if (canBuckle) s += "on;"; else s += "off;";
      }

      // Buckling lengths are listed only when they are user values, matching the ones modify copies.
      if (BucklingLength_IsUserValue(BuilderElementStraightLine.BucklingDir.bklY))
      {
        s += " BklLenY:" + m.toUnit(BucklingLength(BuilderElementStraightLine.BucklingDir.bklY)) + m.unitB + ";";
      }

      if (BucklingLength_IsUserValue(BuilderElementStraightLine.BucklingDir.bklZ))
      {
        s += " BklLenZ:" + m.toUnit(BucklingLength(BuilderElementStraightLine.BucklingDir.bklZ)) + m.unitB + ";";
      }

      if (BucklingLength_IsUserValue(BuilderElementStraightLine.BucklingDir.bklLT))
      {
        s += " BklLenLt:" + m.toUnit(BucklingLength(BuilderElementStraightLine.BucklingDir.bklLT)) + m.unitB + ";";
      }

      if (_mod_NIi)
      {
        s += " nII:" + kN.toUnit(nII) + kN.unitB + ";";
      }

      if (Ori.IsDefault == false)
      {
        s += Ori.ToString();
      }

      if (_modCrosec)
      {
        s += " crosec: " + this.crosec.ToString();
      }

      return s;
    }

    #endregion
  }

}

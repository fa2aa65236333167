/*
 * Holds a set of shell properties with one flag per property that records whether it was assigned.
 * Each overridden setter stores the value through the base class and raises its flag. modify
 * copies only the flagged values, plus a non-default orientation, onto a clone of a target shell,
 * and ToString lists those same modified values.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Quadaria.Geometry;
using Quadaria.Utilities;

namespace Quadaria.Elements
{
  [Serializable]
  [DataContract]
  public class ModifierShell : BuilderShell
  {
    /// <summary>
    /// The flags start false and are serialized along with the values, so an assignment made before
    /// serialization still applies after it.
    /// </summary>
    [DataMember]
    private bool _modIsActive = false;
    [DataMember]
    private bool _modCrosec = false;
    [DataMember]
    private bool _modModifiedHeight = false;
    [DataMember]
    private bool _mod_NIi = false;

    public override bool is_active
    {
      get => base.is_active;
      set
      {
        base.is_active = value;
        _modIsActive = true;
      }
    }

    public override Quadaria.CrossSections.CroSec crosec
    {
      get => crosec_;
      set
      {
        base.crosec = value;
        _modCrosec = true;
      }
    }

    public override double modified_height
    {
      get => base.modified_height;
      set
      {
        base.modified_height = value;
        _modModifiedHeight = true;
      }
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

    public virtual IReadOnlyList<Vector3> xOriList
    {
      get => Ori.XOriList;
      set
      {
        // Orientation is changed by taking a writer from Ori, replacing the list with a copy of
        // the given one, and storing the writer's reader back as the new Ori.
        var writer = Ori.Writer;
        writer.XOriList = new List<Vector3>(value);
        Ori = writer.Reader;
      }
    }

    public virtual IReadOnlyList<Vector3> zOriList
    {
      get => Ori.ZOriList;
      set
      {
        var writer = Ori.Writer;
        writer.ZOriList = new List<Vector3>(value);
        Ori = writer.Reader;
      }
    }

    public override string id
    {
      get => _id;
      set => _id = value;
    }

    public ModifierShell() { }

    public BuilderShell modify(BuilderShell elem)
    {
      // The target is cloned first, so the passed shell itself is left as it was.
      var @new = (BuilderShell) elem.Clone();

      if (_modCrosec) @new.crosec = crosec;
      if (_mod_NIi) @new.nII = nII;
      if (_modModifiedHeight) @new.modified_height = modified_height;
      if (_modIsActive) @new.is_active = is_active;
      if (!Ori.IsDefault)
      {
        // The orientation is rebuilt on the target's mesh from copies of this modifier's direction
        // lists, rather than reusing this modifier's Ori object.
        @new.Ori = new BuilderElementShellOrientation(elem.mesh, new List<Vector3>(xOriList), new List<Vector3>(zOriList));
      }

      return @new;
    }

    public override BuilderElement Clone()
    {
      // MemberwiseClone is shallow: flags and values carry over, and reference-typed fields are
      // shared with the copy.
      return (BuilderElement)MemberwiseClone();
    }

    public override string ToString()
    {
      var conFac = UnitsConversionFactories.Conv();
      // Lengths are shown in cm and nII in kN, each followed by its unit label.
      var conDist = conFac.cm();
      var conLoad = conFac.kN();
      string res = $"ShellAgent applies to '{id}';";
      if (_modModifiedHeight)
      {
        res += $" mod.height:{conDist.toUnit(modified_height)}{conDist.unitB};";
      }
      if (_modIsActive)
      {
        if (is_active) res += " active;";
        else res += " inactive;";
      }
      if (_mod_NIi)
      { 
        res += $" nII:{conLoad.toUnit(nII)+conLoad.unitB};"; 
      }
      if (!Ori.IsDefault)
      {
        res += $"{Ori}";
      }
      return res;
    }
  }
}

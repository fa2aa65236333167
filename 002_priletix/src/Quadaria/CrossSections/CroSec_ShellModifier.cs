/*
 * Records which properties were set on the modifier and applies only those to a clone of a target
 * shell section. Setting family, adding element ids and calling modifyHeights each set a flag.
 * modify then copies just the flagged values onto the clone, so the target section itself is left
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Quadaria.Models;
using Quadaria.CrossSections;
using Quadaria.Utilities;

namespace Quadaria.CrossSections
{
  [Serializable()]
  [DataContract()]
  public class CroSec_ShellModifier : CroSec_Shell
  {
    #region fields

    [DataMember] private bool mod_family_ = false;
    [DataMember] private bool mod_shell_ids_ = false;
    [DataMember] private bool mod_heights_ = false;

    #endregion

    #region properties

    public override string family
    { get { return base.family; } set { base.family = value; mod_family_ = true; } }


    /// <summary>
    /// Adding any element id marks the whole id list for transfer.
    /// </summary>
    public override void AddElemId(string id) { base.AddElemId(id); mod_shell_ids_ = true; }

    /// <summary>
    /// Setting heights marks them for transfer in modify().
    /// </summary>
    public override void modifyHeights(List<double> heights) { base.modifyHeights(heights); mod_heights_ = true; }

    #endregion


    #region constructors
    /// <summary>
    /// Starts with an empty name; ToString uses this name to refer to the target section.
    /// </summary>
    public CroSec_ShellModifier() : base() { name = ""; }

    /// <summary>
    /// MemberwiseClone copies fields one by one, so the copy and the original share the same
    /// element list object.
    /// </summary>
    public override CroSec Clone()
    {
      return (CroSec)MemberwiseClone();
    }

    #endregion

    #region methods

    /// <summary>
    /// Performs the modyfications to the shell cross section properties and 
    /// returns the result on a clone of cs_elem
    /// </summary>
    /// <param name="cs_elem">The cross section to apply the modifications to.</param>
    public CroSec_Shell modify(CroSec_Shell cs_elem)
    {
      CroSec_Shell new_cs = (CroSec_Shell)cs_elem.Clone();

      if (mod_family_)
        new_cs.family = family;

      if (mod_shell_ids_)
      {
        // The clone's ids are cloned, then cleared, then refilled with this modifier's ids, so it
        // ends up with exactly the modifier's element ids.
        new_cs.cloneElemIds();
        new_cs.clearElemIds();
        foreach (string elemId in elemIds)
          new_cs.AddElemId(elemId);
      }

      if (mod_heights_)
      {
        // Heights are copied by entry position from this modifier's own entries.
        new_cs.modifyHeights(this);
      }
      return new_cs;
    }

    #endregion


    public override string shape() { return ""; }

    public override string ToString()
    {
      UnitsConversionFactory units = UnitsConversionFactories.Conv();
      UnitConversion lc = units.cm();
      UnitConversion ac = units.cm2();
      UnitConversion tc = units.cm3();
      UnitConversion qc = units.cm4();

      string name = "CroSecBeamModifier applies to cross section '" + this.name + "';";
      if (mod_family_)
      {
        name += " family:" + family + ";";
      }
      if (mod_shell_ids_)
      {
        // String.Join over no ids gives "", so applies_to becomes "''" and the element part is
        // left out.
        string applies_to = "'" + String.Join("','", elem_ids_.ToArray()) + "'";
        if (applies_to != "''")
        {
          name += " applies to elements: " + applies_to + ";";
        }
      }
      if (mod_heights_)
      { 
        // Lists the default height and then each entry's layer 0 height in centimetres, to at most
        // two decimals.
        name = name 
           + " height:"
           + lc.toUnit(getHeight()).ToString("0.##") + lc.unitB + "\n";
        int i = 0;
        foreach (CroSec_Shell_ElemData cs in elem_crosecs_.Items)
            name += "\n  face:" 
              + (++i) + " height:"  + lc.toUnit(cs.layers[0].height).ToString("0.##") + lc.unitB;
        name += "\n";
      }
      return name;
    }
  }
}

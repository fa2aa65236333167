/*
 * Expresses a temperature change and a temperature gradient as a strain load. The constructors
 * store the change in the first two components of eps0 and the gradient as kappa0. incT and incdT
 * read them back, and toString prints them with temperature units. addToElementInLC converts them
 * to strains only once the solver element is known, by multiplying with alphaT() of that element's
 * cross-section material. Element selection, type checks and warnings match StrainLoad apart from
 * the message text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.Serialization;
using priletix;
using Node = Quadaria.Nodes.Node;
using Quadaria.Elements;
using Quadaria.Geometry;
using Quadaria.Nodes;
using Quadaria.Utilities;

namespace Quadaria.Loads
{
  /// <summary>
  /// Temperature Load.
  /// </summary>
  [Serializable, DataContract]
  public class TemperatureLoad : StrainLoad
  {
    readonly Vector3 _kappa0;

    public TemperatureLoad() : base() { }

    /// <summary>
    /// incT 20 is stored as eps0 (20, 20, 0); the third component stays 0.
    /// </summary>
    public TemperatureLoad(string beamId, double incT, Vector3 kappa0, int loadcase)
        : base(beamId, new Vector3(incT, incT, 0), kappa0, loadcase)
    {
      this._kappa0 = kappa0;
    }
    public TemperatureLoad(List<string> beamIds, double incT, Vector3 kappa0, int loadcase)
        : base(beamIds, new Vector3(incT, incT, 0), kappa0, loadcase)
    {
    }
    public TemperatureLoad(StrainLoad other) : base(other)
    {
    }

    /// <summary>
    /// Reads the first eps0 component, which both value constructors set to incT.
    /// </summary>
    public double incT => Eps0[0];
    public Vector3 incdT => Kappa0;

    public override string toString()
    {
      UnitsConversionFactory ucf = UnitsConversionFactories.Conv();
      UnitConversion uTemp = ucf.dT();
      UnitConversion uThGr = ucf.ddT_m();

      string strBeamIds = String.Join(",", _beam_ids);
      var ret =
        "TemperatureInc: Beam Id(" + strBeamIds + ") " +
        "T=" + uTemp.toUnit(incT).ToString() + uTemp.unitB + " " +
        "ΔT=" + uThGr.toUnit(incdT).ToString() + uThGr.unitB +
        " LC[" + _loadcase.ToString() + "]";
      return ret;
    }
    /// <summary>
    /// Temperature display uses a factor of 0.1, and annotations show the stored value unscaled,
    /// unlike the factor of 1000 in StrainLoad.
    /// </summary>
    public override double DispScaleFactor => 0.1;
    public override double AnnoScaleFactor => 1.0;
    public override string AnnoTextLongUniform => "Temperature";
    public override string AnnoTextShortUniform => "T";
    public override string AnnoTextUnitUniform => UnitsConversionFactories.Conv().dT().unitB;
    public override string AnnoTextShortLinear => "ΔT";
    public override string AnnoTextUnitLinear => UnitsConversionFactories.Conv().ddT_m().unitB;


    /// <summary>
    /// Adds the load to element in a specific loadcase.
    /// </summary>
    /// <param name="fe_elem"></param>
    /// <param name="lc"></param>
    public override void addToElementInLC(priletix.Element fe_elem, int lc)
    {
      // E.g. incT 20 with an alphaT() of 1.2e-5 gives an initial strain of 2.4e-4; the gradient
      // vector is scaled by the same value.
      double inc_strain_x = incT * fe_elem.crosec().material().alphaT();
      Vector3 inc_strain_y = incdT * fe_elem.crosec().material().alphaT();
      InitialStrain initStrain = new InitialStrain(
        inc_strain_x,
        new Vec3d(inc_strain_y.X, inc_strain_y.Y, inc_strain_y.Z)
        );
      // With swigCMemOwn false, the proxy's finalizer does not delete the native object handed to
      // fe_elem.add.
      initStrain.swigCMemOwn = false;
      fe_elem.add(lc, initStrain);
    }

    // Add loads to elements.
    // Returns number of succeeded additions.
    public override int addToElement(List<ModelElement> elems,
        List<Node> nodes,
        Quadaria.Elements.ItemSelector elem_id2ind,
        ref string warning)
    {
      // looking for element-indices
      List<int> indices = elem_id2ind.select(beamIds);

      // a load can be added to elements
      foreach (int index in indices)
      {
        // Returns the number of selected indices, including those that only produced a warning.
        if (elems[index] is ModelBeam || elems[index] is ModelTruss || elems[index] is ModelShell) elems[index].add(this);
        else { warning += "Element #" + index.ToString() + ": temperature loads can only be applied to beams and trusses.\n"; }
      }
      return indices.Count;
    }

    public override Color charColor()
    {
      return Color.IndianRed;
    }

    /// <summary>
    /// Accepting a visitor.
    /// </summary>
    /// <typeparam name="T">Return type of the visitor result.</typeparam>
    /// <param name="v">Visitor calling the method.</param>
    /// <param name="arg">Argument to call the visitor with.</param>
    public override void Accept<T>(Loads.ModelLoadVisitor<T> v, T arg)
    {
      v.VisitTemperatureLoad(this, arg);
    }
  }
}

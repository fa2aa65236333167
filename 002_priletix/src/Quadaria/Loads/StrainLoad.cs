/*
 * Represents an initial strain load per load case: a uniform strain vector eps0 and a curvature
 * vector kappa0, attached to elements by id. addToElement resolves the ids and adds the load to
 * beams, trusses and shells, and adds a warning for any other element type. addToElementInLC later
 * turns the two vectors into an InitialStrain on a solver element. The virtual scale factors and
 * annotation texts let TemperatureLoad reuse the same display code with its own labels.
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
  /// StrainLoad.
  /// </summary>
  [Serializable, DataContract]
  public class StrainLoad : ElementLoad
  {
    #region data
    [DataMember]
    Vector3 _eps0;
    [DataMember]
    Vector3 _kappa0;
    #endregion data

    public StrainLoad() : base() { }

    public StrainLoad(string beamId, Vector3 eps0, Vector3 kappa0, int loadcase) : base(beamId, loadcase)
    {
      this._eps0 = eps0;
      this._kappa0 = kappa0;
    }
    public StrainLoad(List<string> beamIds, Vector3 eps0, Vector3 kappa0, int loadcase) : base(beamIds, loadcase)
    {
      this._eps0 = eps0;
      this._kappa0 = kappa0;
    }

    public StrainLoad(StrainLoad other) : base(other)
    {
      this._eps0 = other._eps0;
      this._kappa0 = other._kappa0;
    }
    public Vector3 Eps0 => this._eps0;
    public Vector3 Kappa0 => this._kappa0;
    /// <summary>
    /// Display and annotation multiply eps0 by these factors, e.g. an eps0 component of 0.002 is
    /// shown as 2.
    /// </summary>
    public virtual double DispScaleFactor => 1000.0;
    public virtual double AnnoScaleFactor => 1000.0;
    public virtual string AnnoTextLongUniform => "InitialStrain";

    public virtual string AnnoTextShortUniform => "eps0";
    public virtual string AnnoTextUnitUniform => UnitsConversionFactories.Conv().mystrain().unitB;
    public virtual string AnnoTextShortLinear => "kappa0";
    public virtual string AnnoTextUnitLinear => UnitsConversionFactories.Conv()._m().unitB;

    /// <summary>
    /// Only eps0 is scaled by AnnoScaleFactor; kappa0 is printed as stored, with the per-length
    /// unit.
    /// </summary>
    public override string toString()
    {
      string strBeamIds = String.Join(",", _beam_ids);
      var ret = AnnoTextLongUniform + ": Beam Id(" + strBeamIds + ") " +
        AnnoTextShortUniform +
        "=" + (_eps0 * AnnoScaleFactor).ToString() + AnnoTextUnitUniform + " " +
        AnnoTextShortLinear + "=" + _kappa0.ToString() + AnnoTextUnitLinear +
        " LC[" + _loadcase.ToString() + "]";
      return ret;
    }

    public override double maxAbsLoad()
    {
      // Returns a fixed magnitude of 1, whatever eps0 and kappa0 are.
      return 1;
    }

    public override void addToElementInLC(priletix.Element feElem, int lc)
    {
      InitialStrain initStrain = new InitialStrain(
        new Vec3d(Eps0.X, Eps0.Y, Eps0.Z),
        new Vec3d(Kappa0.X, Kappa0.Y, Kappa0.Z)
        );
      // With swigCMemOwn false, the proxy's finalizer does not delete the native object that
      // feElem.add is handed.
      initStrain.swigCMemOwn = false;
      feElem.add(lc, initStrain);
    }

    // Add loads to elements.
    // Returns number of succeeded additions.
    public override int addToElement(List<ModelElement> elems,
        List<Node> nodes,
        Quadaria.Elements.ItemSelector elemId2Ind,
        ref string warning)
    {
      // looking for element-indices
      List<int> indices = elemId2Ind.select(beamIds);

      // a load can be added to elements
      foreach (int index in indices)
      {
        // Beams, trusses and shells receive the load. The returned count is the number of selected
        // indices, including those that only produced a warning.
        if (elems[index] is ModelBeam || elems[index] is ModelTruss || elems[index] is ModelShell) elems[index].add(this);
        else { warning += "Element #" + index.ToString() + ": strain loads can only be applied to beams and trusses.\n"; }
      }
      return indices.Count;
    }

    public override Color charColor()
    {
      return Color.DarkOrange;
    }

    /// <summary>
    /// Accepting a visitor.
    /// </summary>
    /// <typeparam name="T">Return type of the visitor result.</typeparam>
    /// <param name="v">Visitor calling the method.</param>
    /// <param name="arg">Argument to call the visitor with.</param>
    public override void Accept<T>(Loads.ModelLoadVisitor<T> v, T arg)
    {
      v.VisitStrainLoad(this, arg);
    }
  }
}

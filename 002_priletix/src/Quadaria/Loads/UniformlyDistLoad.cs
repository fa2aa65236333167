using System;
using System.Collections.Generic;
using System.Drawing;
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
  /// Uniformly distributed load on beam element
  /// </summary>
  [Serializable, DataContract]
  public class UniformlyDistLoad : ElementLoad
  {
    #region data
    [DataMember]
    Vector3 _q;
    #endregion data

    /// <summary>
    /// Q
    /// </summary>
    public Vector3 Q => this._q;
    public UniformlyDistLoad() : base() { }

    /// <summary>
    /// Constructor for uniformly distributed load
    /// </summary>
    /// <param name="beam_ids">choosen beams</param>
    /// <param name="q">uinformly distributed load</param>
    /// <param name="q_orient">orientation of load</param>
    /// <param name="loadcase">number of loadcase</param>
    public UniformlyDistLoad(List<string> beam_ids, Vector3 q, LoadOrientation q_orient, int loadcase) : base(beam_ids, loadcase)
    {
      _q = q;
      _q_orient = q_orient;
    }
    /// <summary>
    /// Constructor for uniformly distributed load
    /// </summary>
    /// <param name="beam_id">choosen beam</param>
    /// <param name="q">uinformly distributed load</param>
    /// <param name="q_orient">orientation of load</param>
    /// <param name="loadcase">number of loadcase</param>
    public UniformlyDistLoad(string beam_id, Vector3 q, LoadOrientation q_orient, int loadcase) : base(beam_id, loadcase)
    {
      _q = q;
      _q_orient = q_orient;
    }

    /// <summary>
    /// Copy constructor
    /// </summary>
    /// <param name="other"></param>
    public UniformlyDistLoad(UniformlyDistLoad other) : base(other)
    {
      this._q = other._q;
      this._q_orient = other._q_orient;
    }

    /// <summary>
    /// Load (getter)
    /// </summary>
    public Vector3 Load => this._q;

    /// <summary>
    /// Scale the load
    /// </summary>
    /// <param name="scale">scale factor</param>
    /// <returns></returns>
    public object scaledBy(double scale)
    {
      // A memberwise clone followed by a fresh vector for _q, so the original keeps its load.
      var tmp = (UniformlyDistLoad)Clone();
      tmp._q = new Vector3(_q * scale);
      return tmp;
    }

    /// <summary>
    /// Text description for grasshopper
    /// </summary>
    /// <returns></returns>
    public override string toString()
    {
      string strOrient = "";
      switch (this._q_orient)
      {
        case LoadOrientation.global:
          strOrient = "global";
          break;
        case LoadOrientation.local:
          strOrient = "local";
          break;
        // The text for projected orientation is shortened to "proj.".
        case LoadOrientation.proj:
          strOrient = "proj.";
          break;
      }
      UnitsConversionFactory ucf = UnitsConversionFactories.Conv();
      var uLoad = ucf.kN_m();
      string strBeamIds = String.Join(",", _beam_ids);
      var ret =
        "UniformlyDistrLoad: Beam Id(" + strBeamIds + ") " +
        "q=(" + uLoad.toUnit(_q).ToString() + ")" + uLoad.unitB + " " + strOrient +
        " LC[" + _loadcase.ToString() + "]";
      return ret;
    }

    public override double maxAbsLoad()
    {
      return _q.Length;
    }

    public override void addToElementInLC(priletix.Element fe_elem, int lc)
    {
      priletix.LoadUniformlyDistributed loadFE = new priletix.LoadUniformlyDistributed(
        new Vec3d(_q.X, _q.Y, _q.Z), fe_orient
        );
      // Ownership of the native load passes to fe_elem.
      loadFE.swigCMemOwn = false;
      fe_elem.add(lc, loadFE);
    }

    public override int addToElement(List<ModelElement> elems,
      List<Node> nodes,
      ItemSelector elem_id2ind,
      ref string warning)
    {
      // looking for element-indices
      List<int> indices = elem_id2ind.select(beamIds);

      // a load can be added to elements
      foreach (int index in indices)
      {
        // Unlike strain and temperature loads, shells are not accepted here.
        if (elems[index] is ModelBeam || elems[index] is ModelTruss) elems[index].add(this);
        else { warning += "Element #" + index.ToString() + ": uniformly distributed loads can only be applied to beams and trusses.\n"; }
      }
      // Includes elements that were rejected with a warning.
      return indices.Count;
    }

    public override Color charColor()
    {
      return Color.OliveDrab;
    }

    /// <summary>
    /// Accepting a visitor.
    /// </summary>
    /// <typeparam name="T">Return type of the visitor result.</typeparam>
    /// <param name="v">Visitor calling the method.</param>
    /// <param name="arg">Argument to call the visitor with.</param>
    public override void Accept<T>(Loads.ModelLoadVisitor<T> v, T arg)
    {
      v.VisitUniformDistLoad(this, arg);
    }
  }

}

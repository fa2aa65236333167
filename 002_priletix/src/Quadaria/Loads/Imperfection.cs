/*
 * Element load holding an initial inclination psi0 and curvature kappa0. Among the selected
 * elements, addToElement attaches it only to beams and trusses, adds a warning line for each other
 * element, and keeps the longest characteristic length seen. maxAbsLoad uses that length to size
 * the load. For each load case, addToElementInLC builds a GeometricImperfection from the two
 * vectors and hands it to the solver element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quadaria.Geometry;
using Quadaria.Elements;
using Quadaria.Utilities;
using System.Runtime.Serialization;
using System.Drawing;
using Quadaria.Nodes;
using priletix;
using Node = Quadaria.Nodes.Node;

namespace Quadaria.Loads {
  [DataContract]
  [Serializable]
  public class Imperfection : ElementLoad {

    [DataMember]
    private Vector3 psi0_;
    [DataMember]
    private Vector3 kappa0_;
    [DataMember]
    private double elem_max_length_ = 0;

    public Imperfection() : base() { }

    public Imperfection(string beam_id, Vector3 psi0, Vector3 kappa0, int loadcase)
         : base(beam_id, loadcase) {
      psi0_ = psi0;
      kappa0_ = kappa0;
    }

    public Imperfection(List<string> beam_ids, Vector3 psi0, Vector3 kappa0, int loadcase)
         : base(beam_ids, loadcase) {
      psi0_ = psi0;
      kappa0_ = kappa0;
    }

    /// <summary>
    /// elem_max_length_ is not copied, so the copy starts at 0 until addToElement runs on it.
    /// </summary>
    public Imperfection(Imperfection other)
      : base(other) {
      psi0_ = other.psi0_;
      kappa0_ = other.kappa0_;
    }

    public Vector3 psi0 {
      get { return psi0_; }
    }

    public Vector3 kappa0 {
      get { return kappa0_; }
    }

    public override string toString() {
      UnitsConversionFactory uf = UnitsConversionFactories.Conv();
      UnitConversion m = uf._m();
      string str = "Imperfection: Beam Id(" + string.Join(",", _beam_ids) +
        ") psi0=(" + psi0.ToString() + ")[" + "] kappa0=(" +
        m.toUnit(kappa0).ToString() + ")" + m.unitB + " LC[" + _loadcase + "]";
      return str;
    }

    public override double maxAbsLoad() {
      // Inclination times L plus curvature times L²/8. For example, |psi0| = 0.005, |kappa0| =
      // 0.001 and L = 4 give 0.02 + 0.002 = 0.022. Before addToElement, L is 0 and the result is
      // 0.
      return psi0.Length * elem_max_length_ +
        kappa0_.Length / 8.0 * (elem_max_length_ * elem_max_length_);
    }

    public override void addToElementInLC(priletix.Element fe_elem, int lc) {
      Vec3d psi0 = new Vec3d(psi0_.X, psi0_.Y, psi0_.Z);
      Vec3d kappa0 = new Vec3d(kappa0_.X, kappa0_.Y, kappa0_.Z);
      GeometricImperfection g_imp =
          new GeometricImperfection(psi0, kappa0);
      // The managed wrapper gives up ownership of the native object, so collecting the wrapper
      // will not free it once fe_elem holds it.
      g_imp.swigCMemOwn = false;
      fe_elem.add(lc, g_imp);
    }

    public override int addToElement(
      List<ModelElement> elems,
      List<Node> nodes,
      ItemSelector elem_id2ind,
      ref string warning) {

      List<int> ids = elem_id2ind.select(beamIds);

      foreach (int id in ids) {
        if ((elems[id] is ModelBeam) || (elems[id] is ModelTruss)) {
          elems[id].add(this);
          // The maximum builds up across calls and only counts elements that accepted the load.
          elem_max_length_ = Math.Max(elem_max_length_,
            elems[id].characteristic_length(nodes));
        } else {
          warning += "Element #" + id.ToString() +
            ": imperfection loads can only be applied to beams and trusses.\n";
        }
      }

      // Skipped elements, the ones that got a warning, are still counted.
      return ids.Count;
    }

    public override Color charColor() {
      return Color.Yellow;
    }

    public override void Accept<T>(ModelLoadVisitor<T> v, T arg) {
      v.VisitImperfectionLoad(this, arg);
    }
  }
}

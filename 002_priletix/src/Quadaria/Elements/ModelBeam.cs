/*
 * Turns a builder beam that has a beam cross section into a two-node bending element and registers
 * it in the native finite element model. addTo picks the element's first two nodes, lets an
 * optional joint act on that node list, then calls finite_element to build a Beam3D. The Beam3D
 * gets the cross section, eccentricity, buckling lengths and initial normal force, and finally the
 * element's loads. Its inverse bending stiffnesses come from E times the beam cross section's
 * second moments of area.
 */
using System;
using System.Collections.Generic;
using Quadaria.CrossSections;
using Quadaria.Geometry;
using Quadaria.Supports;
using Quadaria.Materials;
using Quadaria.Nodes;
using Quadaria.Utilities;
using System.Runtime.Serialization;

namespace Quadaria.Elements
{
  /// <summary>
  /// A beam with normal and bending stiffness.
  /// </summary>
  [Serializable]
  [DataContract]
  public class ModelBeam : ModelTruss
  {
    public ModelBeam(
      int ind,
      BuilderBeam other,
      IReadOnlyList<int> node_inds,
      List<Node> vertices)
      : base(ind, other, node_inds, vertices)
    {
      // The base constructor has already run, so this only checks that the builder's cross section
      // is a CroSec_Beam; any other type, including null, throws.
      crosec = other.crosec as CroSec_Beam;
      if (crosec == null)
        throw new Exception(
          $"can not construct Truss: type of cross section ({other.crosec?.GetType()}) "+
          $"does not match. It has to be a beam cross section. ");
    }

    public ModelBeam SetNodeInds(List<int> node_inds)
    {
      // Clone gives the copy its own builder element, so changing the node indexes here leaves the
      // original beam untouched.
      var beam = (ModelBeam) Clone();
      beam.node_inds_ = node_inds;
      return beam;
    }

    public override ModelElement Clone()
    {
      // MemberwiseClone is shallow: the copy shares lists such as the load list with the original.
      // Only the builder element is replaced by a clone that refers to the new element.
      var temp = (ModelElement)this.MemberwiseClone();
      temp.cloneBuilderElement();
      return temp;
    }

    public override void addTo(priletix.Model fe_model, int numLC, int id_num)
    {
      List<priletix.Node> priletix_nodes = new List<priletix.Node>();

      priletix_nodes.Add(fe_model.node(this.node_inds[0]));
      priletix_nodes.Add(fe_model.node(this.node_inds[1]));

      // The joint receives the node list before the element is created from it, so any change it
      // makes to the list reaches the element.
      if (joint != null)
        joint.addTo(this, fe_model, priletix_nodes);

      priletix.Element priletix_elem =
        finite_element(fe_model, priletix_nodes, numLC, id_num);

      this._fe_id = fe_model.add(priletix_elem);
    }

    public override priletix.Element finite_element(
      priletix.Model fe_model, List<priletix.Node> nodes, int numLC, int id_num)
    {
      priletix.Eccentricity ecc = fe_model.eccentricity(this.ecce.fe_ind);
      priletix.Beam3D priletix_elem =
          new priletix.Beam3D(fe_model,
            nodes[0], nodes[1],
            this.crosec.fe_ind(0), res_alpha,
            numLC,
            ecc, ecc,
            buckling_length(BuilderElementStraightLine.BucklingDir.bklY),
            buckling_length(BuilderElementStraightLine.BucklingDir.bklZ),
            buckling_length(BuilderElementStraightLine.BucklingDir.bklLT));

      priletix_elem.nII_initial(builder_element.nII);
      priletix_elem.id_num(id_num);
      // Keeps the SWIG proxy from deleting the native element when it is garbage collected, since
      // addTo hands it to the model.
      priletix_elem.swigCMemOwn = false;
      if (this.is_active)
        addLoads(priletix_elem, numLC);
      else
        priletix_elem.softKilled(true);
      return priletix_elem;
    }

    protected override double _invEIyy(double E)
    {
      // For example, E = 2 and Iyy = 5 give 1 / 10 = 0.1.
      return 1.0 / (E * ((CroSec_Beam)crosec).Iyy);
    }

    protected override double _invEIzz(double E)
    {
      return 1.0 / (E * ((CroSec_Beam)crosec).Izz);
    }

    public override void Accept(ModelElementVisitor visitor)
    {
      visitor.VisitBeam(this);
    }

    public override void Accept<T>(ModelElementVisitor<T> v, T arg)
    {
      v.VisitBeam(this, arg);
    }

    public override R Accept<R, T>(ModelElementVisitor<R, T> v, T arg)
    {
      return v.VisitBeam(this, arg);
    }
  }
}

/*
 * Models a two-node spring between the first two nodes of its index list and turns it into one
 * finite element. addTo collects those two finite element nodes, finite_element builds the
 * Spring3D with the cross-section at index 0 and the element's x-direction, and the returned id
 * becomes fe_id. The spring has no weight, a fixed unit length and no points on its axis.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Quadaria.CrossSections;
using Quadaria.Geometry;
using Quadaria.Models;
using Quadaria.Nodes;
using Quadaria.Results;

namespace Quadaria.Elements
{
  [Serializable]
  [DataContract]
  public class ModelSpring : ModelElementStraightLine
  {
    public ModelSpring(
      int ind, BuilderBeam builder_beam,
      IReadOnlyList<int> node_inds, List<Node> vertices)
      : base(ind, builder_beam, node_inds, vertices)
    {
    }

    public override ModelElement Clone()
    {
      ModelElement q = (ModelElement)this.MemberwiseClone();
      q.cloneBuilderElement();
      return q;
    }

    /// <summary>
    /// Only node_inds[0] and node_inds[1] are used; further indices are ignored.
    /// </summary>
    public override void addTo(priletix.Model fe_model, int numLC, int id_num)
    {
      List<priletix.Node> nds = new List<priletix.Node>();
      nds.Add(fe_model.node(node_inds[0]));
      nds.Add(fe_model.node(node_inds[1]));

      priletix.Element spring3d = finite_element(fe_model, nds, numLC, id_num);

      _fe_id = fe_model.add(spring3d);
    }

    public override priletix.Element finite_element(priletix.Model fe_model, List<priletix.Node> nodes, int numLC, int id_num)
    {
      // The direction between the two nodes is computed once per component and passed with
      // res_alpha as the orientation.
      priletix.Element spring3d =
        new priletix.Spring3D
        (
          fe_model,

          (priletix.Vertex)nodes[0],

          (priletix.Vertex)nodes[1],

          crosec.fe_ind(0),

          x_direction(nodes[0], nodes[1]).X,

          x_direction(nodes[0], nodes[1]).Y,

          x_direction(nodes[0], nodes[1]).Z,

          res_alpha
        );

      spring3d.id_num(id_num);

      // The native element is not owned by its C# wrapper once handed to the model.
      spring3d.swigCMemOwn = false;

      // An inactive spring is still created and added, but soft-killed, so it keeps its place in
      // the model.
      if (!this.is_active)
      {
        spring3d.softKilled(true);
      }

      return spring3d;
    }

    public override double weight(IReadOnlyList<Node> nodes)
    {
      // Springs contribute no weight.
      return 0.0;
    }

    protected override void addStressStrainMesh(List<IMesh> meshes, Model model, double E, List<double> res_values)
    {
    }

    public override double elementLength(Model model)
    {
      // Length is fixed at 1.0 for both overloads.
      return 1.0;
    }

    public override double elementLength(priletix.Element elem)
    {
      return 1.0;
    }

    public override bool snapElement(List<Node> nodes, double limit_dist)
    {
      return false;
    }

    public override List<Point3> pointsOnAxis(List<Node> nodes, double max_dist, double min_dist)
    {
      return new List<Point3>();
    }

    public override void Accept(ModelElementVisitor visitor) {
      visitor.VisitSpring(this);
    }

    public override void Accept<T>(ModelElementVisitor<T> v, T arg)
    {
      v.VisitSpring(this, arg);
    }

    public override R Accept<R, T>(ModelElementVisitor<R, T> v, T arg)
    {
      return v.VisitSpring(this, arg);
    }
  }
}

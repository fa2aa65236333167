/*
 * Node point load made from a mesh load. It passes a zero vector as PointLoad's second vector,
 * reports itself as generated, and is drawn in orange.
 */
using System;
using Quadaria.Geometry;
using System.Runtime.Serialization;

namespace Quadaria.Loads {
  [DataContract]
  [Serializable]
  public class Mesh_PointLoad : PointLoad {
    public Mesh_PointLoad(
      int node_ind, Point3 node_pos, Vector3 stress, int loadCase, bool local)
      : base(
      node_ind, node_pos, stress, new Vector3(), loadCase, local) {
    }

    public override bool generated() {
      return true;
    }

    public override System.Drawing.Color charColor() { return System.Drawing.Color.Orange; }

  }
}

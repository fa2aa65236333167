/*
 * Element uniform load made from a mesh load. The element index, turned into a string, serves as
 * its beam id; it reports itself as generated and is drawn in gold.
 */
using System;
using Quadaria.Geometry;
using System.Runtime.Serialization;

namespace Quadaria.Loads {
  [DataContract]
  [Serializable]
  public class Mesh_UniformlyDistLoad : UniformlyDistLoad {
    public Mesh_UniformlyDistLoad(int elem_ind, Vector3 q,
      LoadOrientation q_orient, int loadcase)
      : base(elem_ind.ToString(), q, q_orient, loadcase) {
    }

    public override bool generated() {
      return true;
    }
    public override System.Drawing.Color charColor() { return System.Drawing.Color.Gold; }

  }
}

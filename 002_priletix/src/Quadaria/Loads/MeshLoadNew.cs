using Quadaria.Geometry;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Quadaria.Loads
{
  [DataContract]
  [Serializable]
  public class MeshLoadNew : MeshLoad
  {
    /// <summary>
    /// Constructor. The unit stresses are scaled so that the maximum squared length of a single vector is unity.
    /// </summary>
    /// <param name="stresses">list of vectors representing the unit stresses per face</param>
    /// <param name="loadCase">load case number</param>
    public MeshLoadNew(List<Vector3> stresses, int loadCase = 0)
      : base(stresses, loadCase)
    {
    }

    /// <summary>
    /// Initializes unit loads.
    /// </summary>
    /// <param name="mesh_unit_loads_buffer">mesh unit load dictionary buffer</param>
    /// <param name="mesh">mesh</param>
    /// <param name="ld_type">local, global or projected load</param>
    /// <param name="gen_type">type of generated load</param>
    /// <param name="node_pos">list of node reference positions</param>
    /// <param name="elem_ids">list of element identificators</param>
    public override void InitUnitLoads(Dictionary<MeshUnitLoad, MeshUnitLoad> mesh_unit_loads_buffer,
                                IMesh mesh, LoadOrientation ld_type, List<bool> gen_type,
                                List<Point3> node_pos, List<string> elem_ids)
    {
      // Uses the variant whose local z-axis points opposite to the face normal, which reverses the
      // sign of local z stresses.
      MeshUnitLoadNew key = new MeshUnitLoadNew(mesh, ld_type, unit_stresses, gen_type);

      // Buffering algorithm for triangulated mesh input
      MeshUnitLoad mul;
      if (!mesh_unit_loads_buffer.TryGetValue(key, out mul))
      {
        key.calculateMeshVertexLoads();
        mesh_unit_loads_buffer[key] = key;
        mul = key;
      }

      // The New variants of both classes are used together so the reversed local axis carries
      // through to the model loads.
      _model_unit_loads = new ModelUnitLoadsNew(node_pos, elem_ids, mul);
    }
  }
}

/*
 * Serializable pair of an index and a load vector, with public fields.
 */
using System;
using Quadaria.Geometry;
using priletix;

namespace Quadaria.Loads {
  [Serializable]
  class ModelUnitLoadsItem {
    public int ind;
    public Vector3 load;
    public ModelUnitLoadsItem(int _ind, Vector3 _load) {
      ind = _ind;
      load = _load;
    }
  }
}

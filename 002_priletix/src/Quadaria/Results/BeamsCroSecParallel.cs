/*
 * Fills res_meshes_ with per-element cross-section meshes for trusses and beams. Each visit has
 * the element append its meshes to a fresh list, which is then stored under that element, so a
 * second visit of the same element replaces the first list.
 */
using System.Collections.Generic;
using Quadaria.Utilities;
using Quadaria.Loads;
using Quadaria.Supports;
using Quadaria.Elements;
using Quadaria.Results;
using Quadaria.Geometry;

namespace Quadaria.Results
{
  // builds the cross section meshes of beams and trusses
  public class BeamsCroSecParallel : MeshResultsVisitorParallel
  {

    public BeamsCroSecParallel(Models.Model model, int layer_ind = 0) : base(model, layer_ind) {}

    public override void VisitTruss(ModelTruss truss) {
      List<IMesh> meshes = new List<IMesh>();
      truss.addCroSecMesh(meshes, model);
      res_meshes_[truss] = meshes;
    }

    public override void VisitBeam(ModelBeam beam) {
      List<IMesh> meshes = new List<IMesh>();
      beam.addCroSecMesh(meshes, model);
      res_meshes_[beam] = meshes;
    }
  }
}

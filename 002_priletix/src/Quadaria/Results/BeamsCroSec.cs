/*
 * Visits the model's trusses and beams and has each add its cross-section mesh to the mesh list
 * inherited from the base visitor.
 */
using Quadaria.Elements;
using Quadaria.Models;

namespace Quadaria.Results
{
	public class BeamsCroSec : MeshResultsVisitor
	{
		public BeamsCroSec (Model model, int layer_ind = 0) : base(model, layer_ind)
		{
		}

		public override void VisitTruss(ModelTruss truss)
		{
			truss.addCroSecMesh(_meshes, model);
		}

		public override void VisitBeam (ModelBeam beam)
		{
			beam.addCroSecMesh(_meshes, model);
		}
	}
}

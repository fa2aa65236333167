/*
 * Colors beams and trusses by resultant displacement. Each visit has the element add its mesh
 * pieces and matching values to the mesh and value lists set up by the ElementsResultantDisp base.
 */
using Quadaria.Elements;
using Quadaria.Models;
using Quadaria.Geometry;
using Quadaria.Utilities;

namespace Quadaria.Results
{
	public class BeamsResultantDisp : ElementsResultantDisp
	{
		public BeamsResultantDisp(Model model, int layer_ind, ResultsRenderLimits render_lims) :
			base(
				model, layer_ind,
				render_lims
			)
		{
		}

		public override void VisitBeam(ModelBeam beam)
		{
			beam.addResultantDispMesh(_meshes, model, _res_values);
		}

		public override void VisitTruss(ModelTruss truss)
		{
			truss.addResultantDispMesh(_meshes, model, _res_values);
		}
	}
}

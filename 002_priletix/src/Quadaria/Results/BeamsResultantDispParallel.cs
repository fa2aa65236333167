/*
 * Builds beam and truss resultant-displacement meshes into separate per-element items instead of
 * shared lists. Each visit fills a new item with that element's meshes and values, then stores the
 * item in res_items_ under the element.
 */
using Quadaria.Elements;
using Quadaria.Models;
using Quadaria.Geometry;
using Quadaria.Utilities;

namespace Quadaria.Results
{
	public class BeamsResultantDispParallel : ElementsResultantDispParallel
	{
		public BeamsResultantDispParallel (Model model, int layer_ind, ResultsRenderLimits render_lims) :
			base(
				model, layer_ind,
				render_lims
			)
		{
		}

		public override void VisitBeam (ModelBeam beam)
		{
			// A fresh item per visit means no mesh or value list is shared between elements.
			var item = new ColoredMeshResultsParallel_Item ();
			beam.addResultantDispMesh (item.meshes, model, item.values);
			res_items_ [beam] = item;
		}

		public override void VisitTruss(ModelTruss truss)
		{
			var item = new ColoredMeshResultsParallel_Item ();
			truss.addResultantDispMesh(item.meshes, model, item.values);
			res_items_ [truss] = item;
		}
	}
}

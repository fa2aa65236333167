/*
 * Builds the utilization-colored mesh for beams and trusses with the same factor of 100.0, percent
 * format and colors as BeamsUtilization. Each element's meshes and values are stored as a separate
 * item in res_items_.
 */
using Quadaria.Elements;
using Quadaria.Models;
using Quadaria.Geometry;
using Quadaria.Utilities;

namespace Quadaria.Results
{
	public class BeamsUtilizationParallel : ColoredMeshResultsVisitorParallel
	{
		public BeamsUtilizationParallel (Model model, int layer_ind, ResultsRenderLimits render_lims) :
			base(
				model, layer_ind,
				100.0,
				"utilization",
				INIReader.Instance().asString("legend_utilization_number_fmt", "{0,9:0.0}%"), 
				render_lims
			)
		{
			_color_scheme = "beam_utilization_legend_colors";
		}

		public override void VisitBeam (ModelBeam beam)
		{
			// A fresh item per visit keeps each element's output separate.
			var item = new ColoredMeshResultsParallel_Item ();
			beam.addUtilizationMesh (item.meshes, model, item.values);
			res_items_ [beam] = item;
		}

		public override void VisitTruss(ModelTruss truss)
		{
			var item = new ColoredMeshResultsParallel_Item ();
			truss.addUtilizationMesh (item.meshes, model, item.values);
			res_items_ [truss] = item;
		}
	}
}

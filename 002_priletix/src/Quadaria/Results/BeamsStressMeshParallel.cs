/*
 * Builds the stress-colored mesh for beams and trusses with the same legend setup as
 * BeamsStressMesh. Each visit writes into its own item, which is then stored in res_items_ under
 * the visited element.
 */
using Quadaria.Elements;
using Quadaria.Models;
using Quadaria.Geometry;
using Quadaria.Utilities;

namespace Quadaria.Results
{
	public class BeamsStressMeshParallel : ColoredMeshResultsVisitorParallel
	{
		public BeamsStressMeshParallel(Model model, int layer_ind, ResultsRenderLimits render_lims) :
			base(
				model, layer_ind, 
				UnitsConversionFactories.Conv().kN_cm2().toUnit(1.0),
				"stress" + UnitsConversionFactories.Conv().kN_cm2().unitB,
				INIReader.Instance().asString("legend_stress_number_fmt", "{0,9:0.00e+00}"),
				render_lims
			)
		{
			_color_scheme = "beam_stress_legend_colors";
		}

		public override void VisitBeam(ModelBeam beam)
		{
			// Each element gets its own item, so its meshes and values are never added to lists
			// that other visits also fill.
			var item = new ColoredMeshResultsParallel_Item ();
			beam.addStressMesh(item.meshes, model, item.values);
			res_items_ [beam] = item;
		}

		public override void VisitTruss(ModelTruss truss)
		{
			var item = new ColoredMeshResultsParallel_Item ();
			truss.addStressMesh(item.meshes, model, item.values);
			res_items_ [truss] = item;
		}
	}
}

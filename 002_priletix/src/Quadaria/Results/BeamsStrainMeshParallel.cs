/*
 * Builds the strain-colored mesh for beams and trusses with the same scale, legend title, format
 * and colors as BeamsStrainMesh. Each element's meshes and values go into their own item, which is
 * stored in res_items_ under that element.
 */
using Quadaria.Elements;
using Quadaria.Models;
using Quadaria.Geometry;
using Quadaria.Utilities;

namespace Quadaria.Results
{
	public class BeamsStrainMeshParallel : ColoredMeshResultsVisitorParallel
	{
		public BeamsStrainMeshParallel (Model model, int layer_ind, ResultsRenderLimits render_lims) :
			base(
				model, layer_ind,
				UnitsConversionFactories.Conv().mystrain().toUnit(1.0),
				"strain" + UnitsConversionFactories.Conv().mystrain().unitB,
				INIReader.Instance().asString("legend_strain_number_fmt", "{0,9:0.00e+00}"),
				render_lims
			)
		{
			_color_scheme = "beam_stress_legend_colors";
		}

		public override void VisitBeam (ModelBeam beam)
		{
			// A new item for each element keeps that element's meshes and values apart from every
			// other element's.
			var item = new ColoredMeshResultsParallel_Item ();
			beam.addStrainMesh (item.meshes, model, item.values);
			res_items_ [beam] = item;
		}

		public override void VisitTruss(ModelTruss truss)
		{
			var item = new ColoredMeshResultsParallel_Item ();
			truss.addStrainMesh(item.meshes, model, item.values);
			res_items_ [truss] = item;
		}
	}
}

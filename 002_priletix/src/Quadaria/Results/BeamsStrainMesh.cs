/*
 * Colors beam and truss meshes by strain. The base receives a display factor from the strain unit
 * conversion of 1.0, a legend title ending in that unit, and a number format read from the INI
 * settings with a fallback.
 */
using Quadaria.Elements;
using Quadaria.Models;
using Quadaria.Geometry;
using Quadaria.Utilities;

namespace Quadaria.Results
{
	public class BeamsStrainMesh : ColoredMeshResultsVisitor
	{
		public BeamsStrainMesh (Model model, int layer_ind, ResultsRenderLimits render_lims) :
			base(
				model, layer_ind,
				UnitsConversionFactories.Conv().mystrain().toUnit(1.0),
				"strain" + UnitsConversionFactories.Conv().mystrain().unitB,
				INIReader.Instance().asString("legend_strain_number_fmt", "{0,9:0.00e+00}"),
				render_lims
			)
		{
			// Strain reuses the legend color set that beam stress uses.
			_color_scheme = "beam_stress_legend_colors";
		}

		public override void VisitBeam (ModelBeam beam)
		{
			beam.addStrainMesh (_meshes, model, _res_values);
		}

		public override void VisitTruss(ModelTruss truss)
		{
			truss.addStrainMesh(_meshes, model, _res_values);
		}
	}
}

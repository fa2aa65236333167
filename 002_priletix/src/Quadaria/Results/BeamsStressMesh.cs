/*
 * Colors beam and truss meshes by stress. The display factor is the stress unit conversion of 1.0,
 * the legend title ends in that unit, and the number format comes from the INI settings or the
 * given fallback.
 */
using Quadaria.Elements;
using Quadaria.Models;
using Quadaria.Geometry;
using Quadaria.Utilities;

namespace Quadaria.Results
{
	public class BeamsStressMesh : ColoredMeshResultsVisitor
	{
		public BeamsStressMesh(Model model, int layer_ind, ResultsRenderLimits render_lims) :
			base(
				model, layer_ind, 
				UnitsConversionFactories.Conv().kN_cm2().toUnit(1.0),
				"stress" + UnitsConversionFactories.Conv().kN_cm2().unitB,
				INIReader.Instance().asString("legend_stress_number_fmt", "{0,9:0.00e+00}"),
				render_lims
			)
		{
			// The beam stress legend colors are also used by the strain views.
			_color_scheme = "beam_stress_legend_colors";
		}

		public override void VisitBeam(ModelBeam beam)
		{
			beam.addStressMesh(_meshes, model, _res_values);
		}

		public override void VisitTruss(ModelTruss truss)
		{
			truss.addStressMesh(_meshes, model, _res_values);
		}
	}
}

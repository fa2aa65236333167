/*
 * Colors beams and trusses by utilization. Instead of a unit conversion, it passes a fixed factor
 * of 100.0 to the base, together with a percent-style legend format read from the INI settings.
 */
using Quadaria.Elements;
using Quadaria.Models;
using Quadaria.Geometry;
using Quadaria.Utilities;

namespace Quadaria.Results
{
	public class BeamsUtilization : ColoredMeshResultsVisitor
	{
		public BeamsUtilization (Model model, int layer_ind, ResultsRenderLimits render_lims) :
			base(
				model, layer_ind,
				100.0,
				"utilization",
				INIReader.Instance().asString("legend_utilization_number_fmt", "{0,9:0.0}%"), 
				render_lims
			)
		{
			// Utilization has its own legend colors, separate from the stress and strain colors.
			_color_scheme = "beam_utilization_legend_colors";
		}

		public override void VisitBeam (ModelBeam beam)
		{
			beam.addUtilizationMesh (_meshes, model, _res_values);
		}

		public override void VisitTruss(ModelTruss truss)
		{
			truss.addUtilizationMesh(_meshes, model, _res_values);
		}
	}
}

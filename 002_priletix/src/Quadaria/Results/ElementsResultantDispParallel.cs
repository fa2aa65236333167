/*
 * Sets up the same resultant-displacement scale, legend title, number format and colors as
 * ElementsResultantDisp, but for the per-element-item visitor base. It defines no visit methods,
 * so subclasses decide which elements produce items.
 */
using Quadaria.Elements;
using Quadaria.Models;
using Quadaria.Geometry;
using Quadaria.Utilities;

namespace Quadaria.Results
{
	public class ElementsResultantDispParallel : ColoredMeshResultsVisitorParallel
	{
		public ElementsResultantDispParallel (Model model, int layer_ind, ResultsRenderLimits render_lims) :
			base(
				model, layer_ind,
				UnitsConversionFactories.Conv().cm().toUnit(1.0),
				"res.disp." + UnitsConversionFactories.Conv().cm().unitB,
				INIReader.Instance().asString("legend_resdisp_number_fmt", "{0,9:0.00e+00}"),
				render_lims
			)
		{
			_color_scheme = "resultant_disp_legend_colors";
		}
	}
}

/*
 * Sets up the resultant-displacement legend for colored meshes. It supplies the length unit
 * conversion factor, a title ending in that unit, an INI-configured number format and the color
 * scheme. It defines no visit methods, so subclasses such as BeamsResultantDisp must supply them.
 */
using Quadaria.Elements;
using Quadaria.Models;
using Quadaria.Geometry;
using Quadaria.Utilities;

namespace Quadaria.Results
{
	public class ElementsResultantDisp : ColoredMeshResultsVisitor
	{
		public ElementsResultantDisp (Model model, int layer_ind, ResultsRenderLimits render_lims) :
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

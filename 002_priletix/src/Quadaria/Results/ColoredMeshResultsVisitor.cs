/*
 * Turns per-vertex result values into colored meshes and a matching legend. Subclasses add meshes
 * to the inherited mesh list and push one value per vertex onto _res_values in the same order.
 * result then derives a value range from the render limits and builds a ColorRange with the
 * configured number of intervals. It formats the legend tags and colors every vertex by consuming
 * the values in sequence.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

using priletix;
using Model = Quadaria.Models.Model;
using Quadaria.Geometry;
using Quadaria.Elements;

using System.Drawing;
using Quadaria.Models;
using Quadaria.Utilities;

namespace Quadaria.Results
{
  // returns meshes colored by results values in the legend scheme adjusted to Limits
  public class ColoredMeshResultsVisitor : MeshResultsVisitor
  {
    #region fields
    protected List<string> _legend_tags = new List<string>();
    protected List<Color> _legend_colors = new List<Color>();

    protected double _l_factor;
    protected string _l_header;
    // results value given in global model units. to be displayed, they will be multiplied
    // by _l_factor
    protected string _legend_number_fmt;

    /// <summary>
    /// One value per mesh vertex, in the order the meshes were added, in global model units.
    /// </summary>
    protected List<double> _res_values = new List<double>();
    /// <summary>
    /// These start at the opposite extremes, so they never win the min/max comparisons in result
    /// unless a subclass changes them.
    /// </summary>
    protected double _min_res = Double.MaxValue;
    protected double _max_res = Double.MinValue;

    protected ResultsRenderLimits _render_lims;

    // what colours scheme should be applied
    protected string _color_scheme = "legend_colors";
    // true =  colors from -min to +max, false = color from min to max
    protected bool _center_color_range_on_zero = true;
    #endregion

    #region constructors
    public ColoredMeshResultsVisitor(Model model, int layer_ind, double l_factor, string l_header, string legend_number_fmt,
      ResultsRenderLimits render_lims, bool? center_color_range_on_zero = null)
      : base(model, layer_ind)
    {
      _l_factor = l_factor;
      _l_header = l_header;
      _render_lims = render_lims;
      _legend_number_fmt = legend_number_fmt;
      // An explicit argument wins; otherwise the INI key decides, defaulting to centering on zero.
      _center_color_range_on_zero = center_color_range_on_zero
        ?? INIReader.Instance().asBool("center_color_range_on_zero", true);
    }
    #endregion

    #region public access methods
    public override void result(List<IMesh> meshes, ref List<string> legend_tags, ref List<Color> legend_colors)
    {
      double res_max = 0.0, res_min = 0.0;
      if (_render_lims.asPercentage)
      {
        if (_res_values.Count != 0)
        {
          res_min = _res_values.Min();
          res_max = _res_values.Max();
        }

        res_min = (res_min < _min_res) ? res_min : _min_res;
        res_max = (res_max > _max_res) ? res_max : _max_res;

        double ref_len = res_max - res_min;
        // The upper end is set before res_min is shifted because both ends are measured from the
        // unshifted minimum. For example, values 2..12 with limits 10 and 80 give ref_len 10,
        // res_max 2+8=10 and res_min 2+1=3.
        res_max = res_min + ref_len * _render_lims.upperLimit / 100.0;
        res_min += ref_len * _render_lims.lowerLimit / 100.0;
      }
      else
      {
        // Absolute limits are given in display units, so dividing by _l_factor brings them back to
        // model units.
        res_max = _render_lims.upperLimit / _l_factor;
        res_min = _render_lims.lowerLimit / _l_factor;
      }

      // avoid num port
      res_max += 1.0e-13 * Math.Abs(res_max);
      // Together with the line above, this widens the range by a relative 1e-13 so values lying
      // exactly on a limit stay inside it; a limit of zero does not move.
      res_min -= 1.0e-13 * Math.Abs(res_min);

      int num_colors
        = INIReader.Instance().asInt("legend_num_colors", 20);

      ColorRange colored_number_range = new ColorRange(
        res_min, res_max, _center_color_range_on_zero,
        ColorRange.Colors(model, _color_scheme));

      // create new legend tags and colors
      List<double> limits
        = colored_number_range.intervalLimits(num_colors);
      _legend_colors = colored_number_range.intervalColors(num_colors);

      legend_tags = new List<string>(_legend_colors.Count)
      {
        _l_header
      };
      for (int lng = 0; lng < limits.Count; lng++)
      {
        // The legend is the header, then one tag per interval limit scaled to display units, then
        // a trailing empty tag.
        legend_tags.Add(string.Format(_legend_number_fmt, limits[lng] * _l_factor) ?? "");
      }
      legend_tags.Add("");

      int count = 0;
      foreach (Mesh3 vmesh in _meshes)
      {
        if (vmesh != null)
        {
          vmesh.ClearVertexColors();
          for (int v = 0; v < vmesh.Vertices.Count; v++)
          {
            try
            {
              // count runs across all meshes, so the k-th vertex overall takes the k-th value.
              // When the values run out, the catch repeats the last value, or uses res_min if
              // there are none.
              vmesh.AddVertexColor(colored_number_range.colorAt(_res_values[count++]));
            }
            catch
            {
              vmesh.AddVertexColor(colored_number_range.colorAt(
                _res_values.Count > 0 ? _res_values[_res_values.Count - 1] : res_min));
            }
          }
          vmesh.ComputeNormals();
          meshes.Add(vmesh);
        }
      }
      legend_colors = _legend_colors;
    }
    #endregion
  }
}

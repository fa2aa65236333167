/*
 * Parallel variant of the colored mesh visitor that keeps meshes and values per model element
 * instead of in shared flat lists. VisitElements resets the per-element dictionary, visits the
 * chosen elements on worker threads and records their order. result derives one value range over
 * all elements and colors each element's meshes on its own thread with its own value counter. It
 * then appends the meshes in the recorded element order, so the output does not depend on thread
 * scheduling.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using priletix;
using Model = Quadaria.Models.Model;
using Quadaria.Geometry;
using Quadaria.Elements;

using System.Drawing;
using Quadaria.Models;
using Quadaria.Utilities;

namespace Quadaria.Results
{
  // holds the meshes and result values of one model element
  public class ColoredMeshResultsParallel_Item
  {
    #region fields
    /// <summary>
    /// Meshes and values of one element; the values are consumed one per vertex across the meshes
    /// in list order.
    /// </summary>
    public List<IMesh> meshes;
    public List<double> values;
    #endregion
    
    #region constructors
    public ColoredMeshResultsParallel_Item()
    {
      meshes = new List<IMesh>();
      values = new List<double>();
    }
    #endregion
  }

  // like ColoredMeshResultsVisitor but processes all model elements in parallel
  // on VisitElements
  public class ColoredMeshResultsVisitorParallel : ColoredMeshResultsVisitor
  {
    #region fields
    // element handeler
    protected ConcurrentDictionary<ModelElement, ColoredMeshResultsParallel_Item>
      res_items_;
    protected List<ModelElement> res_elements_;
    #endregion

    #region constructors
    public ColoredMeshResultsVisitorParallel(Model model, int layer_ind,
      double l_factor, string l_header,
      string legend_number_fmt, ResultsRenderLimits render_lims)
      : base(model, layer_ind, l_factor, l_header, legend_number_fmt, render_lims)
    { }
    #endregion
    
    #region overrides
    public override void VisitElements(List<string> ids = null)
    {
      // Recreated on every call, so results of an earlier visit are dropped before new ones are
      // added.
      res_items_ = new ConcurrentDictionary<ModelElement,
        ColoredMeshResultsParallel_Item>();
      // A null or empty id list means every model element; otherwise the selector maps the ids to
      // element indices.
      if (ids == null || ids.Count == 0)
      {
        System.Threading.Tasks.Parallel.ForEach(
          model.elems,
          elem => elem.Accept(this));
        // Kept in visit order because Parallel.ForEach finishes in no fixed order, and result uses
        // this list to order its output.
        res_elements_ = new List<ModelElement>(model.elems);
      }
      else
      {
        List<int> elem_indices = model.element_selector.select(ids);
        Parallel.ForEach(
          elem_indices,
          elem_ind => model.elems[elem_ind].Accept(this));

        // also fill res_elements_ :
        res_elements_ = new List<ModelElement>(elem_indices.Count);
        foreach (int elem_ind in elem_indices)
        {
          res_elements_.Add(model.elems[elem_ind]);
        }
      }
    }

    public override void result(List<IMesh> meshes, ref List<string> legend_tags, ref List<Color> legend_colors)
    {
      double res_max = 0d, res_min = 0d;
      if (_render_lims.asPercentage)
      {
        foreach (ColoredMeshResultsParallel_Item res_item in res_items_.Values)
        {
          if (res_item.values.Count != 0)
          {
            double local_res_min = res_item.values.Min();
            double local_res_max = res_item.values.Max();
            // res_min and res_max start at zero here, so the percentage range always includes
            // zero. For example, values 3..8 give a span of 0..8 before the limits are applied.
            res_min = (res_min < local_res_min) ? res_min : local_res_min;
            res_max = (res_max > local_res_max) ? res_max : local_res_max;
          }
        }

        res_min = (res_min < _min_res) ? res_min : _min_res;
        res_max = (res_max > _max_res) ? res_max : _max_res;
        double ref_len = res_max - res_min;
        res_max = res_min + ref_len * _render_lims.upperLimit / 100.0;
        res_min += ref_len * _render_lims.lowerLimit / 100.0;
      }
      else
      {
        res_max = _render_lims.upperLimit / _l_factor;
        res_min = _render_lims.lowerLimit / _l_factor;
      }

      // avoid num port
      res_max += 1.0e-13 * Math.Abs(res_max);
      res_min -= 1.0e-13 * Math.Abs(res_min);
      int num_colors = INIReader.Instance().asInt("legend_num_colors", 20);
      // Read from the INI file on each call rather than taken from the inherited field.
      bool center_color_range
        = INIReader.Instance().asBool("center_color_range_on_zero", true);

      ColorRange colored_number_range = new ColorRange(
        res_min, res_max, center_color_range,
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
        legend_tags.Add(string.Format(_legend_number_fmt, limits[lng] * _l_factor) ?? "");
      }
      legend_tags.Add("");

      // Each item owns its meshes and its value counter, so items are colored independently with
      // the ColorRange built above.
      System.Threading.Tasks.Parallel.ForEach(
        res_items_.Values,
        res_item =>
        {
          List<IMesh> local_meshes = res_item.meshes;
          List<double> local_values = res_item.values;
          int count = 0;
          foreach(IMesh vmesh in local_meshes)
          {
            if (vmesh != null)
            {
              vmesh.ClearVertexColors();
              for (int v = 0; v < vmesh.Vertices.Count; v++)
              {
                try
                {
                  // A value index past the end of this element's list falls into the catch. The
                  // catch repeats the element's last value, or uses res_min when the element has
                  // no values.
                  vmesh.AddVertexColor(
                    colored_number_range.colorAt(local_values[count++]));
                }
                catch
                {
                  vmesh.AddVertexColor(
                    colored_number_range.colorAt(local_values.Count > 0
                      ? local_values[local_values.Count - 1] : res_min));
                }
              }
              vmesh.ComputeNormals();
            }
          }
        });
      
      // add meshes in ModelElement order
      foreach (ModelElement modelelem in res_elements_)
      {
        ColoredMeshResultsParallel_Item res_item;
        // Elements without an entry in the dictionary are skipped.
        if (res_items_.TryGetValue(modelelem, out res_item))
        {
          meshes.AddRange(res_item.meshes);
        }
      }
      legend_colors = _legend_colors;
    }
    #endregion
  }
}

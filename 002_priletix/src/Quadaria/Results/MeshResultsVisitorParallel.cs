/*
 * Parallel counterpart of the plain mesh visitor that stores meshes per model element in a
 * concurrent dictionary. VisitElements visits the selected elements on worker threads and records
 * their order. result computes normals per element in parallel, then appends all meshes in that
 * recorded order and returns an empty legend.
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
  // like MeshResultsVisitor but processes all model elements on a parallel way
  public class MeshResultsVisitorParallel : MeshResultsVisitor
  {
    #region fields
    // element handeler
    protected ConcurrentDictionary<ModelElement, List<IMesh>> res_meshes_;
    protected List<ModelElement> res_elements_;
    #endregion

    #region constructors
    public MeshResultsVisitorParallel(Model model, int layer_ind)
      : base(model, layer_ind)
    { }
    #endregion

    #region overrides
    public override void VisitElements(List<string> ids = null)
    {
      // Recreated on each call so meshes from an earlier visit are not returned again.
      res_meshes_ = new ConcurrentDictionary<ModelElement, List<IMesh>>();
      // Null or empty ids select every element; otherwise the selector maps the ids to element
      // indices.
      if (ids == null || ids.Count == 0)
      {
        System.Threading.Tasks.Parallel.ForEach(
          model.elems,
          elem => elem.Accept(this));
        // Records the visit order, which Parallel.ForEach does not keep, so result can emit meshes
        // in a fixed order.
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

    public override void result(List<IMesh> meshes,
      ref List<string> legend_tags, ref List<Color> legend_colors)
    {
      
      // Normals are computed per element on worker threads, and each element's list is handled by
      // one task.
      System.Threading.Tasks.Parallel.ForEach(
        res_meshes_.Values,
        res_item =>
        {
          foreach (IMesh vmesh in res_item)
          {
            if (vmesh != null)
            {
              vmesh.ComputeNormals();
            }
          }
        });

      // add meshes in ModelElement order
      foreach (ModelElement modelelem in res_elements_)
      {
        List<IMesh> res_item;
        // Elements without an entry in the dictionary add nothing to the output.
        if (res_meshes_.TryGetValue(modelelem, out res_item))
        {
          meshes.AddRange(res_meshes_[modelelem]);
        }
      }
      legend_tags = new List<string>();
      legend_colors = new List<Color>();
    }
    #endregion
  }
}

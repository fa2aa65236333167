/*
 * Base visitor that collects meshes from model elements and returns them uncolored. Its beam,
 * truss, spring and shell visits do nothing, so a subclass overrides only the element kinds it
 * renders and adds meshes to _meshes. result computes normals, appends the non-null meshes to the
 * caller's list and hands back an empty legend.
 */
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
  public class MeshResultsVisitor : ModelElementVisitor
  {
    #region fields
    /// <summary>
    /// Shell layer index that subclasses use to pick a cross-section layer.
    /// </summary>
    protected int _layer_ind;
    protected List<IMesh> _meshes = new List<IMesh>();
    #endregion

    #region constructors
    public MeshResultsVisitor(Model model, int layer_ind)
      : base(model)
    {
      _layer_ind = layer_ind;
    }
    #endregion
   
    #region public access methods
    public virtual void result(List<IMesh> meshes, ref List<string> legend_tags, ref List<Color> legend_colors)
    {
      // only returns the meshes created from an FE-Mesh
      // colored values and legend must be created in subclasses
      foreach (IMesh vmesh in _meshes)
      {
        if (vmesh != null)
        {
          vmesh.ComputeNormals();
          meshes.Add(vmesh);
        }
      }
      legend_tags = new List<string>();
      legend_colors = new List<Color>();
    }
    #endregion

    #region overrides
    public override void VisitBeam(ModelBeam beam)
    { }

    public override void VisitTruss(ModelTruss truss)
    { }
    
    public override void VisitSpring(ModelSpring spring)
    { }

    public override void VisitShell(ModelShell shell)
    { }
    #endregion
  }
}

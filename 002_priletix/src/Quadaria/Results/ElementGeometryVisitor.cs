/*
 * Collects undeformed geometry: a segment between the first two nodes for each line element, and
 * each shell's own mesh object, not a copy. Callers therefore receive references to the shells'
 * meshes. result appends everything to the caller's lists without clearing them.
 */
using System.Collections.Generic;
using Quadaria.Geometry;
using Quadaria.Elements;

namespace Quadaria.Results
{
  public class ElementGeometryVisitor : MeshResultsVisitor
  {
    protected List<Line3> _lines = new List<Line3>();

    /// <summary>
    /// True by default; when false, hidden elements that are still active are included too.
    /// </summary>
    public bool visibleOnly {get; set;}

    // visitor ctor
    public ElementGeometryVisitor(
      Models.Model model, int layer_ind = 0
    ) : base (model, layer_ind)
    {
      visibleOnly = true;
    }

    public virtual void result(List<Line3> lines, List<IMesh> meshes) {
      foreach(IMesh m in _meshes) meshes.Add(m);
      foreach(Line3 l in _lines) lines.Add(l);
    }

    public void VisitElementStraightLine(ModelElementStraightLine sl_elem) {
      if (!sl_elem.is_active) return;
      if (!sl_elem.is_visible && visibleOnly) return;
      
      Point3 pt0 = model.nodes[sl_elem.node_inds[0]].pos;
      Point3 pt1 = model.nodes[sl_elem.node_inds[1]].pos;
      _lines.Add(new Line3(pt0, pt1));
    }

    public override void VisitBeam(ModelBeam beam) {
      VisitElementStraightLine(beam);
    }

    public override void VisitTruss(Elements.ModelTruss truss) {
      VisitElementStraightLine(truss);
    }
 
    public override void VisitSpring(Elements.ModelSpring spring) {
      VisitElementStraightLine(spring);
    }

    /// <summary>
    /// Shells are added without any visibility or activity check.
    /// </summary>
    public override void VisitShell(ModelShell shell) {
      _meshes.Add(shell.mesh);
    }
  }
}

/*
 * Builds displaced geometry for display. Line elements (beams, trusses, springs) become polylines
 * sampled along their length. Shells become copies of their meshes with vertices moved to the
 * displaced node positions and optionally one uniform color. The sequential visitor appends to
 * plain lists in visit order. The parallel visitor stores one entry per element in dictionaries
 * and has result gather them in the order of res_elements_. VisitElements must run before the
 * parallel VisitElementStraightLine, because it creates res_curves_.
 */
using System.Collections.Generic;
using System.Drawing;
using Quadaria.Geometry;
using Quadaria.Elements;

namespace Quadaria.Results
{
  using System.Collections.Concurrent;
  using System.Threading.Tasks;

  public class ElementDisplacedGeometryVisitor : MeshResultsVisitor
  {
    /// <summary>
    /// One polyline per visible, active line element, in the order the elements were visited.
    /// </summary>
    protected List<PolyLine3> _curves = new List<PolyLine3>();
   
    // visitor ctor
    public ElementDisplacedGeometryVisitor(Models.Model model, int layer_ind = 0) : base (model, layer_ind) {}

    /// <summary>
    /// Appends to the caller's lists without clearing them; normals are computed here, and null
    /// meshes are skipped.
    /// </summary>
    public virtual void result(List<PolyLine3> curves, List<Mesh3> meshes) {
      foreach(Mesh3 m in _meshes) {
        if (m != null) {
          m.ComputeNormals();
          meshes.Add(m);
        }
      }
      curves.AddRange(_curves);
    }

    public void VisitElementStraightLine(ModelElementStraightLine sl_elem) {
      if (!sl_elem.is_visible || !sl_elem.is_active) return;
      List<Point3> pts = new List<Point3>();
      PolyLine3 curve;
      // With displacements, the curve follows the deformed element; otherwise it is the straight
      // segment between the element's first two nodes.
      if(model.displacementsReady()) {
        int visibleLc = model.dp.basic.visibleLoadCase;
        priletix.Element el = model.febmodel.element(sl_elem.fe_id);
        int nPts = sl_elem.nCroSec(model, el);
        // Step between sample positions; e.g. length 6 and nPts 4 give a step of 2, so samples at
        // 0, 2, 4 and 6 cover both ends.
        double dNPts = sl_elem.elementLength(el) / (nPts - 1);
        double curr_pos = 0.0;
        for(int i = 0; i < nPts; i++) {
          priletix.PointState displaced = sl_elem.scaledState(el, curr_pos, visibleLc, model);
          // The state returned for the position is multiplied again by the display dispScale
          // before its position is read.
          displaced.scaleDisp(model.dp.basic.dispScale);
          priletix.Vec3d dp = displaced.pos();
          Point3 pt = new Point3(dp.x(), dp.y(), dp.z());
          pts.Add(pt);
          curr_pos += dNPts;
        }
      } else {
        pts.Add(model.nodes[sl_elem.node_inds[0]].pos);
        pts.Add(model.nodes[sl_elem.node_inds[1]].pos);
      }
      curve = new PolyLine3(pts);
      _curves.Add(curve);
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

    public override void VisitShell(ModelShell shell) {
      if (!shell.is_visible || !shell.is_active) return;
      // A copy is edited so the shell's own mesh keeps its undisplaced vertices and colors.
      IMesh dispShell = shell.mesh.DuplicateMesh();
      Color? color;
      // Chooses the color source from the display setting; any other setting leaves the copy's
      // colors untouched.
      switch(model.dp.basic.structureColor) {
      case Models.BasicDisplay.StructureColorType.color_elements:
        color = shell.color;
        break;
      case Models.BasicDisplay.StructureColorType.color_crosecs:
        color = shell.crosec.color;
        break;
      case Models.BasicDisplay.StructureColorType.color_materials:
        color = shell.crosec.material.color;
        break;
      default:
        color = null;
        break;
      }
      if(color.HasValue) {
        // Adds one color per vertex, counted before any vertex is moved.
        for(int ivert = 0; ivert < dispShell.Vertices.Count; ivert++) {
          dispShell.AddVertexColor(color.Value);
        }
      }

      // Vertex i is set from the i-th entry of node_inds, so mesh vertex order must match
      // node_inds order.
      int im = 0;
      foreach(int n in shell.node_inds) {
        dispShell.SetVertex(im++, model.nodes[n].pos_disp);
      }
      _meshes.Add(dispShell);
    }
  }

  public class ElementDisplacedGeometryVisitorParallel : MeshResultsVisitorParallel
  {
    /// <summary>
    /// Null until VisitElements runs; recreated on every VisitElements call.
    /// </summary>
    protected ConcurrentDictionary<ModelElement, PolyLine3> res_curves_;


    // visitor ctor
    public ElementDisplacedGeometryVisitorParallel(Models.Model model, int layer_ind = 0) : base(model, layer_ind) { }

    /// <summary>
    /// Normals are computed in parallel across elements; the meshes of one element are handled in
    /// sequence.
    /// </summary>
    public virtual void result(List<PolyLine3> curves, List<IMesh> meshes)
    {
      // compute normals
      Parallel.ForEach(
          res_meshes_.Values
          , (List<IMesh> res_item) =>
          {
            // go through list of meshes for one element
            foreach (IMesh m in res_item)
            {
              if (m != null)
              {
                m.ComputeNormals();
              }
            }
          }
      );
      // Output follows res_elements_ order; an element that has a mesh entry contributes only its
      // meshes and never a curve.
      foreach (ModelElement el in res_elements_)
      {
        List<IMesh> el_meshes;
        if (res_meshes_.TryGetValue(el, out el_meshes))
        {
          meshes.AddRange(el_meshes);
        }
        else
        {
          PolyLine3 crv;
          if (res_curves_.TryGetValue(el, out crv))
          {
            curves.Add(res_curves_[el]);
          }
        }
      }
    }

    public override void VisitElements(List<string> ids = null)
    {
      // A fresh dictionary per run discards curves from an earlier visit before the base class
      // visits the elements.
      res_curves_ = new ConcurrentDictionary<ModelElement, PolyLine3>();
      base.VisitElements(ids);
    }

    public void VisitElementStraightLine(ModelElementStraightLine sl_elem)
    {

      if (!sl_elem.is_visible || !sl_elem.is_active) return;
      List<Point3> pts = new List<Point3>();
      PolyLine3 curve;
      if (model.displacementsReady())
      {
        int visibleLc = model.dp.basic.visibleLoadCase;
        priletix.Element el = model.febmodel.element(sl_elem.fe_id);
        int nPts = sl_elem.nCroSec(model, el);
        double dNPts = sl_elem.elementLength(el) / (nPts - 1);
        double curr_pos = 0.0;
        for (int i = 0; i < nPts; i++)
        {
          priletix.PointState displaced = sl_elem.scaledState(el, curr_pos, visibleLc, model);
          displaced.scaleDisp(model.dp.basic.dispScale);
          priletix.Vec3d dp = displaced.pos();
          Point3 pt = new Point3(dp.x(), dp.y(), dp.z());
          pts.Add(pt);
          curr_pos += dNPts;
        }
      }
      else
      {
        pts.Add(model.nodes[sl_elem.node_inds[0]].pos);
        pts.Add(model.nodes[sl_elem.node_inds[1]].pos);
      }
      curve = new PolyLine3(pts);
      // Indexer assignment replaces any curve already stored for this element.
      res_curves_[sl_elem] = curve;
    }

    public override void VisitBeam(ModelBeam beam)
    {
      VisitElementStraightLine(beam);
    }

    public override void VisitTruss(Elements.ModelTruss truss)
    {
      VisitElementStraightLine(truss);
    }

    public override void VisitSpring(Elements.ModelSpring spring)
    {
      VisitElementStraightLine(spring);
    }

    public override void VisitShell(ModelShell shell)
    {
      if (!shell.is_visible || !shell.is_active) return;
      IMesh dispShell = shell.mesh.DuplicateMesh();
      Color? color;
      switch (model.dp.basic.structureColor)
      {
        case Models.BasicDisplay.StructureColorType.color_elements:
          color = shell.color;
          break;
        case Models.BasicDisplay.StructureColorType.color_crosecs:
          color = shell.crosec.color;
          break;
        case Models.BasicDisplay.StructureColorType.color_materials:
          color = shell.crosec.material.color;
          break;
        default:
          color = null;
          break;
      }
      if (color.HasValue)
      {
        for (int ivert = 0; ivert < dispShell.Vertices.Count; ivert++)
        {
          dispShell.AddVertexColor(color.Value);
        }
      }

      int im = 0;
      foreach (int n in shell.node_inds)
      {
        dispShell.SetVertex(im++, model.nodes[n].pos_disp);
      }
      // Shells are stored as a one-mesh list so res_meshes_ holds the same shape as other mesh
      // visitors.
      List<IMesh> meshes = new List<IMesh>();
      meshes.Add(dispShell);
      res_meshes_[shell] = meshes;
    }
  }
}

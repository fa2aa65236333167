/*
 * Writes a model as comma-separated text through the hooks that ModelTraverse calls. Begin hooks
 * print a section marker starting with "#", and for vertices, elements and cross sections also a
 * column header. Visit hooks print one row per item, and the end hooks print nothing. Output goes
 * through println and print, while items of unsupported types are reported with printLogln and get
 * no row. Mesh loads write nothing, not even a marker.
 */
using System.Collections.Generic;

using Quadaria.Utilities;
using Quadaria.Models;
using Quadaria.Elements;
using Quadaria.Loads;
using Quadaria.Materials;
using Quadaria.Nodes;
using Quadaria.Joints;
using Quadaria.Supports;
using Quadaria.CrossSections;

namespace Quadaria.Exporters.Deprecated
{
  public class ModelCSVExport : ModelTraverse
  {
    public ModelCSVExport() { }

    protected override void prepare() {
      println("#quadaria model export");
    }
    protected override void finish() { }

    protected override void beginModel(Model m) {
      println("#model");
    }
    protected override void endModel(Model m) { }

    protected override void beginVertices(List<Node> vs) {
      // The marker and the header go out in one println, separated by a newline inside the string.
      println("#vertices\n#ind, x, y, z, displ_x, displ_y, displ_z");
    }
    protected override void endVertices(List<Node> vs) { }

    protected override void beginElements(List<ModelElement> es) {
      println("#elements\n#ind, type, start_node, end_node, rotation, start_crosec, end_crosec");
    }
    protected override void endElements(List<ModelElement> es) { }

    protected override void beginMaterials(List<FemMaterial> ms) {
      println("#materials");
    }
    protected override void endMaterials(List<FemMaterial> ms) { }

    protected override void visitVertex(Node v) {
      // The columns follow the vertices header: index, position, then the displacement vector
      // pos_disp.
      println(v.ind.ToString() + ", " +
              v.pos.X.ToString() + ", " + v.pos.Y.ToString() + ", " + v.pos.Z.ToString() + ", " +
              v.pos_disp.X.ToString() + ", " + v.pos_disp.Y.ToString() + ", " + v.pos_disp.Z.ToString());
    }

    protected override void beginCrossSections(List<CroSec> cs) {
      println("#crosecs\n#ind,family,name,height,ufwidth,lfwidth,ufthick,lfthick,area,alphay,alphaz,ay,az,ipp,iy,iyy,iz,izz,wely,welz,wply,wplz");
    }
    /// <summary>
    /// Each row is built in two parts. print writes the index, family, name and geometry columns
    /// without ending the line, then println appends the fourteen section values, so geometry and
    /// properties form one row.
    /// </summary>
    protected override void visitCroSec(CroSec c) {

      // Only beam cross sections are written; any other kind is logged and gets no row.
      if (c as CroSec_Beam != null) {
        CroSec_Beam beam = c as CroSec_Beam;
        // The type checks run in order and the first match decides the geometry columns. A beam
        // section of any other type gets six empty geometry fields.
        if (c as CroSec_Box != null) {
          CroSec_Box cs = c as CroSec_Box;
          print(crosec_ind(c) + "," + cs.family + "," + cs.name + "," + cs.getHeight() + "," + cs.uf_width + "," + cs.lf_width + "," + cs.uf_thick + ","+ cs.lf_thick + ",");
        }
        else if (c as CroSec_Circle != null){
          CroSec_Circle cs = c as CroSec_Circle;
          // Circles fill only the height and, in the ufthick column, the wall thickness. The empty
          // fields keep the remaining columns aligned.
          print(crosec_ind(c) + "," + cs.family + "," + cs.name + "," + cs.getHeight() + ",,," + cs.thick + ",,");
        }
        else if (c as CroSec_Trapezoid != null)
        {
          CroSec_Trapezoid cs = c as CroSec_Trapezoid;
          print(crosec_ind(c) + "," + cs.family + "," + cs.name + "," + cs.getHeight() + "," + cs.uf_width + "," + cs.lf_width + "," + cs.uf_thick + "," + cs.lf_thick + ",");
        }
        else if (c as CroSec_I != null)
        {
          CroSec_I cs = c as CroSec_I;
          print(crosec_ind(c) + "," + cs.family + "," + cs.name + "," + cs.getHeight() + "," + cs.uf_width + "," + cs.lf_width + "," + cs.uf_thick + ","+ cs.lf_thick + ",");
        }
        else 
          print(crosec_ind(c) + "," + c.family + "," + c.name + ",,,,,,");
        // These fourteen values match the header from area to wplz, and the row ends with a
        // trailing comma.
        println(beam.A.ToString() + "," +
                beam.alpha_y.ToString() + "," + beam.alpha_z.ToString() + "," +
                beam.Ay.ToString() + "," + beam.Az.ToString() + "," +
                beam.Ipp.ToString() + "," +
                beam.iy.ToString() + "," + beam.Iyy.ToString() + "," +
                beam.iz.ToString() + "," + beam.Izz.ToString() + "," +
                beam.Wely_z_neg.ToString() + "," + beam.Welz_y_neg.ToString() + "," +
                beam.Wply.ToString() + "," + beam.Wplz.ToString() + ",");
      }
      else printLogln("Could not export crosssection of type " + c.GetType().ToString());
    }

    /// <summary>
    /// Beams, trusses and springs share one row layout, with the cross-section index in both the
    /// start and end cross-section columns. Other element types are logged and get no row.
    /// </summary>
    protected override void visitElement(Model model, ModelElement e) {
      if (e as ModelBeam != null) {
        ModelBeam elem = e as ModelBeam;
        println(e.ind.ToString() + ", Beam, " +
                e.node_inds[0].ToString() + ", " + e.node_inds[1].ToString() + ", " +
                elem.res_alpha.ToString() + ", " + crosec_ind(elem.crosec).ToString() + ", " + crosec_ind(elem.crosec).ToString());
      }
      else if (e as ModelTruss != null) {
        ModelTruss elem = e as ModelTruss;
        println(e.ind.ToString() + ", Truss, " +
                e.node_inds[0].ToString() + ", " + e.node_inds[1].ToString() + ", " +
          elem.res_alpha.ToString() + ", " + crosec_ind(elem.crosec).ToString() + ", " + crosec_ind(elem.crosec).ToString());
      }
      else if (e as ModelSpring != null)
      {
        ModelSpring elem = e as ModelSpring;
        println(e.ind.ToString() + ", Spring" +", " +
                e.node_inds[0].ToString() + ", " + e.node_inds[1].ToString() + ", " +
                elem.res_alpha.ToString() + ", " + crosec_ind(elem.crosec).ToString() + ", " + crosec_ind(elem.crosec).ToString());
      }
      else printLogln("Could not export element of type " + e.GetType()?.ToString());
    }

    protected override void beginLoadCases(int num_lcs) {
      println("#loadcases");
    }
    protected override void endLoadCases(int num_lcs) { }

    protected override void beginLoadCase(int id, GravityLoad g, List<PointLoad> pls, List<ElementLoad> els, List<MeshLoad> mls) {
      println("#loadcase " + id.ToString());
      // A load case without gravity still gets a gravity row of zeros, so every load-case block
      // starts with its marker and three values.
      if (g == null)
        println("0, 0, 0");
      else
        println(g.force.X.ToString() + ", " + g.force.Y.ToString() + ", " + g.force.Z.ToString());
    }
    protected override void endLoadCase(int id, GravityLoad g, List<PointLoad> pls, List<ElementLoad> els, List<MeshLoad> mls) { }

    protected override void beginPointLoads(int lc, List<PointLoad> ps) {
      println("#pointloads");
    }
    protected override void endPointLoads(int lc, List<PointLoad> ps) { }
    protected override void beginElementLoads(int lc, List<ElementLoad> ps) {
      println("#elementloads");
    }
    protected override void endElementLoads(int lc, List<ElementLoad> ps) { }
    protected override void beginMeshLoads(int lc, List<MeshLoad> ps) { }
    protected override void endMeshLoads(int lc, List<MeshLoad> ps) { }

    
    /// <summary>
    /// Writes the joint index, its name and its six c values in order.
    /// </summary>
    protected override void visitJoint(Joint m) {
      println(joint_ind(m).ToString() + ", " + m.name + ", " +
        m.c[0] + ", " + m.c[1] + ", " + m.c[2] + ", " +
        m.c[3] + ", " + m.c[4] + ", " + m.c[5]);
    }
    /// <summary>
    /// Material rows hold the model's material index, then family and name joined by an underscore,
    /// then E(0), G3(0), gamma() and fy(0).
    /// </summary>
    protected override void visitMaterial(Model model, FemMaterial m) {
      println(model.material_ind(m).ToString() + ", " + m.family + "_" + m.name + ", " +
        m.E(0) + ", " + m.G3(0) + ", " + m.gamma() + ", " + m.fy(0));
    }
    /// <summary>
    /// Only the force vector is written; point-load moments are not part of the row.
    /// </summary>
    protected override void visitPointLoad(PointLoad p) {
      println(p.node_ind.ToString() + ", " +
        p.force.X.ToString() + ", " + p.force.Y.ToString() + ", " + p.force.Z.ToString());
    }
    /// <summary>
    /// If beamIds is null, the ?. yields null, and string concatenation turns that into an empty
    /// field.
    /// </summary>
    protected override void visitElementLoad(Model model, ElementLoad l) {
      if (l as StrainLoad != null) {
        StrainLoad load = l as StrainLoad;
        println(load.beamIds?.ToString() + ", " + load.fe_orient.ToString() + ", " +
          load.Eps0.ToString());
      }
      else if (l as UniformlyDistLoad != null) {
        UniformlyDistLoad load = l as UniformlyDistLoad;
        println(load.beamIds?.ToString() + ", " + load.fe_orient.ToString() + ", " +
          load.Load.X.ToString() + ", " + load.Load.Y.ToString() + ", " + load.Load.Z.ToString());
      }

      else printLogln("Could not export load of type " + l.GetType().ToString());
    }
    /// <summary>
    /// Mesh loads are visited but produce no output.
    /// </summary>
    protected override void visitMeshLoad(MeshLoad m) { }

    /// <summary>
    /// The row holds the node index, the six condition flags and only the first three displacement
    /// values.
    /// </summary>
    protected override void visitSupport(Support s) {
      println(s.node_ind.ToString() + ", " +
        s.Condition[0].ToString() + ", " + s.Condition[1].ToString() + ", " + s.Condition[2].ToString() + ", " +
        s.Condition[3].ToString() + ", " + s.Condition[4].ToString() + ", " + s.Condition[5].ToString() + ", " +
        s._displacement[0].ToString() + " ," + s._displacement[1].ToString() + ", " + s._displacement[2].ToString());
    }
  }
}

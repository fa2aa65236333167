/*
 * Builds a semicolon-separated text export of a structural model by filling one StringBuilder per
 * table as the build calls arrive, then joining them in finishProduct. Load cases live in a list
 * of LoadCase objects, and supports and point loads write their rows into entries of that list by
 * index. So buildLoadCase must have run for every load case an entry refers to before buildSupport
 * or buildPointLoad. Cross sections and hinge conditions are numbered as they are first met,
 * through two lookup dictionaries that element rows share. newProduct resets nothing, so one
 * instance gathers one export, and a second finishProduct call appends every table again.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Quadaria.Elements;
using Quadaria.Materials;
using Quadaria.Nodes;
using Quadaria.Loads;
using Quadaria.Supports;
using Quadaria.Models;
using Quadaria.CrossSections;
using Quadaria.Geometry;

namespace Quadaria.Exporters
{
  /// <summary>
  /// This class implements the builder pattern to export a quadaria model in
  /// CSV-format.
  /// </summary>
  public class BuilderCSV : ExportBuilder
  {
    /// <summary>
    /// Chooses only the language of a few words written into rows: the coordinate system name and
    /// the pipe section label.
    /// </summary>
    public enum Language { english, german };
    Language _language;

    /// <summary>
    /// Full output; filled only by finishProduct and returned by getProduct.
    /// </summary>
    private StringBuilder _product = new StringBuilder();
    private StringBuilder _nodes = new StringBuilder();
    private StringBuilder _materials = new StringBuilder();
    private StringBuilder _crosecs = new StringBuilder();
    private StringBuilder _elements = new StringBuilder();
    private StringBuilder _hinges = new StringBuilder();

    private StringBuilder _eccentricities = new StringBuilder();
    private StringBuilder _supports = new StringBuilder();
    private List<LoadCase> _loadcases = new List<LoadCase>();

    /// <summary>
    /// Maps each exported section to its zero-based number, so elements sharing a section reuse one
    /// row.
    /// </summary>
    private Dictionary<CroSec, int> _crosec_num =
      new Dictionary<CroSec, int>();
    /// <summary>
    /// Keys are List&lt;bool&gt; instances, which compare by reference, so a condition gets a
    /// shared number only when condition() returns the same list object again.
    /// </summary>
    private Dictionary<List<bool>, int> _joints_num =
      new Dictionary<List<bool>, int>();

    /// <summary>
    /// A load case has three CSV-tables.
    /// </summary>
    protected class LoadCase
    {
      /// <summary>
      /// Gravity block set by buildLoadCase; it already ends in a newline.
      /// </summary>
      public string header = "";

      public StringBuilder _nodalforces = new StringBuilder();
      public StringBuilder _nodaltrans = new StringBuilder();
      public StringBuilder _nodalrots = new StringBuilder();
      public StringBuilder _elemloads = new StringBuilder();

      /// <summary>
      /// Writes the four tables of a load case under the header: nodal forces, element loads,
      /// imposed displacements, then imposed rotations.
      /// </summary>
      public string product()
      {
        StringBuilder sb = new StringBuilder();
        sb.AppendLine(header);
        sb.AppendLine("Nodal Forces:");
        sb.AppendLine("Nodes; P-X[kN]; P-Y[kN]; P-Z[kN]");
        sb.AppendLine(_nodalforces.ToString());

        sb.AppendLine("Element Loads:");
        sb.AppendLine("Elements; Load-Type; Load Dir; P-1[kN/m]; P-2[kN/m]; A[m]; B[m]");
        sb.AppendLine(_elemloads.ToString());

        sb.AppendLine("Imposed Displacements:");
        sb.AppendLine("Support Nodes; d-X[m]; d-Y[m]; d-Z[m]");
        sb.AppendLine(_nodaltrans.ToString());

        sb.AppendLine("Imposed Rotations:");
        sb.AppendLine("Support Nodes; Phi-X[rad]; Phi-Y[rad]; Phi-Z[rad]");
        sb.AppendLine(_nodalrots.ToString());

        return sb.ToString();
      }
    };

    public BuilderCSV(Language lang)
    {
      _language = lang;
    }

    /// <summary>
    /// Return complete output as string.
    /// </summary>
    public StringBuilder getProduct() => _product;

    public override void newProduct() {}

    /// <summary>
    /// Tables are written in a fixed order: nodes, materials, sections, hinges, elements,
    /// eccentricities, supports, then load cases. Load cases are numbered from 1.
    /// </summary>
    public override void finishProduct()
    {
      _product.AppendLine("Nodes: -----------------------");
      _product.AppendLine("Coordinate System; Ref. Node; X[m]; Y[m]; Z[m]");
      _product.AppendLine(_nodes.ToString());

      _product.AppendLine("Materials: -------------------");
      _product.AppendLine("Material Description; Elast. modulus E[kN/cm^2]; Shear modulus G[kN/cm^2]; Density gamma[kN/cm^3]; Coeff. Therm. alpha [1/°C]");
      _product.AppendLine(_materials.ToString());

      _product.AppendLine("Sections: --------------------");
      _product.AppendLine("Mat No; Section Description");
      _product.AppendLine(_crosecs.ToString());

      _product.AppendLine("Hinges: ----------------------");
      _product.AppendLine("Ref. Axis; N; V-2; V-3; T; M-2; M-3");
      _product.AppendLine(_hinges.ToString());

      _product.AppendLine("Elements: --------------------");
      _product.AppendLine("Element Type; Node Begin; Node End; Rotation; Section Begin; Section End; Hinge Begin; Hinge End, Part No;;;Comments");
      _product.AppendLine(_elements.ToString());

      _product.AppendLine("Eccentric Connections: -------");
      _product.AppendLine("Elements; Elem Side; Ref. Axis; Ecc-X[m]; Ecc-Y[m]; Ecc-Z[m]");
      _product.AppendLine(_eccentricities.ToString());

      _product.AppendLine("Supports: --------------------");
      _product.AppendLine("Support Nodes; Rot-X[°]; Rot-Y[°]; X; Y; Z; Phi-X; Phi-Y; Phi-Z");
      _product.AppendLine(_supports.ToString());

      _product.AppendLine("Load cases: ------------------");
      int ctr = 1;
      foreach (var lc in _loadcases)
      {
        // AppendLine after the embedded "\n" leaves a blank line under each numbered load-case
        // title.
        _product.AppendLine("Load case " + ctr++ + "\n");
        _product.AppendLine(lc.product());
      }
    }

    public override void buildVertex(Node v)
    {
      string cosys;
      if (_language == Language.english) cosys = "Cartesian";
      else cosys = "Kartesisch";

      // Each node is written in global Cartesian coordinates with reference node 0, in the order
      // the calls arrive, which gives the one-based node numbers used by element and support rows.
      _nodes.AppendLine(cosys + "; 0;" + v.pos.X + ";" + v.pos.Y + ";" + v.pos.Z);
    }

    public override void buildMaterial(FemMaterial m, int ind)
    {
      // E and G are divided by 10000 and gamma by 1e6 to match the per-cm units in the header,
      // e.g. an E of 210000000 becomes 21000; the last column is always written as 1.0.
      _materials.AppendLine(
        m.name + ";" + m.E(0)/10000 + ";" + m.G3(0)/10000 + ";" + m.gamma()/1e6 +";1.0"
      );
    }

    /// <summary>
    /// Returns the section number for an element row, or -1 after logging an error when the section
    /// type cannot be described.
    /// </summary>
    protected int addCroSec(CroSec c, Model model)
    {
      int csnum;
      // reuse previous
      if (_crosec_num.TryGetValue(c, out csnum))
        return csnum;

      // create crosectoin description
      csnum = _crosec_num.Count;
      // The section is registered only when its row is written, so unsupported types take up no
      // number.

      string desc;
      // supported cross section types
      if (c is CroSec_Beam)
      {
        CroSec_Beam beam = (CroSec_Beam) c;
        // The trapezoid test sits inside the box branch, so it applies only to sections that are
        // also boxes.
        if (c is CroSec_Box)
        {
          if (c is CroSec_Trapezoid)
          {
            CroSec_Trapezoid trap = (CroSec_Trapezoid) c;
            // Lengths are multiplied by 1000 for the description, e.g. an upper flange width of
            // 0.3 gives 300.
            desc = "SB " + (trap.uf_width * 1000.0).ToString() + "/"
              + (trap.lf_width * 1000.0) + "/"
              + (trap._height * 1000.0).ToString();
          }
          else
          {
            CroSec_Box box = (CroSec_Box)c;
            // The third value subtracts the upper flange thickness from the height, e.g. height
            // 0.5 and flange 0.02 give 480.
            desc = "HR " + (box.uf_width * 1000.0) + "/"
              + (box.uf_thick * 1000.0) + "/"
              + ((box._height - box.uf_thick) * 1000.0) + "/"
              + (box.lf_thick * 1000.0) + "/"
              + (box.uf_width * 1000.0) + "/"
              + (box.lf_width * 1000.0);
          }
        }
        else if (c is CroSec_Circle)
        {
          string comment;
          if (_language == Language.german) comment = "Rohr";
          else comment = "Pipe";
          CroSec_Circle cir = (CroSec_Circle) c;
          desc = comment + " "
            + (cir.getHeight() * 1000.0) + "/"
            + (cir.thick * 1000.0);
        }
        else if (c is CroSec_I)
        {
          CroSec_I I = (CroSec_I) c;
          desc = "IU " + (I._height * 1000.0) + "/"
             + (I.uf_width * 1000.0) + "/"
             + (I.uf_thick * 1000.0) + "/"
             + (I.w_thick  * 1000.0) + "/"
             + (I.lf_width * 1000.0) + "/"
             + (I.lf_thick * 1000.0) + "/0/0',"
             + (I._height  * 1000.0);
        }
        else
        {
          logErrorMsg(
            "Could not export crosssection of type " + c.GetType() + "."
          );
          return -1;
        }
      }
      else if (c is Quadaria.CrossSections.CroSec_Spring)
      {
        logErrorMsg("Can not export springs to DStV-format.");
        return -1;
      }
      else {
        logErrorMsg(
          "Could not export cross section of type " + c.GetType() + "."
        );
        return -1;
      }

      _crosec_num[c] = csnum;
      // The material number is written one-based, e.g. model material index 0 appears as 1.
      _crosecs.AppendLine((model.material_ind(c.material)+1)+"; "+desc);

      return csnum;
    }

    /// <summary>
    /// Returns the hinge numbers for the element's start and end, with 0 meaning no hinge and
    /// documented conditions numbered from 1.
    /// </summary>
    protected List<int> addJoint(Quadaria.Joints.Joint joint)
    {
      List<int> joints = new List<int>();

      if (joint == null)          // if there is no joint
      {
        joints.Add(0);
        joints.Add(0);
        return joints;
      }

      for (int i = 0; i < 2; ++i)
      {
        int joint_num;
        if (!_joints_num.TryGetValue(joint.condition(i), out joint_num))
        {
          // new joint type to be documented
          string desc = "&Local";
          // Each condition flag adds "; +" when true and ";" when false, e.g. true, false, false
          // gives "&Local; +;;".
          foreach (bool b in joint.condition(i))
            if (b) desc += "; +"; else desc += ";";

          _hinges.AppendLine(desc);

          // map from boolean vector condition to an integer
          joint_num = _joints_num.Count + 1;
          _joints_num[joint.condition(i)] = joint_num;
        }
        joints.Add(joint_num);
      }
      return joints;
    }
    
    protected void addElement(string type, string id, List<int> vi, double alpha,
      int cr_num, List<int> hinge_nums)
    {
      // The same section number is used for both ends, and the part number is always 0 with the
      // element id placed in the comments column.
      _elements.AppendLine(
        type + ";" + vi[0] + ";" + vi[1] + ";" + alpha  + ";" +
        cr_num + ";" + cr_num + ";" + hinge_nums[0] + ";" + hinge_nums[1] + ";" +
        "0;;" + id
      );
    }

    protected void addBeam(ModelBeam beam, Model model, List<int> vi, int cr_num)
    {
      List<int> hinge_nums = addJoint(beam.joint);

      double alpha = beam.res_alpha;
      addElement("&beam", beam.id, vi, alpha, cr_num, hinge_nums);

      // An eccentricity row applies to both ends in global axes and refers to the element by its
      // one-based model index.
      if (beam.hasEccent)
      {
        Vector3 eccent = beam.totalEccentricity(model);
        _eccentricities.AppendLine(
            (beam.ind + 1) + "; B&oth; &Global; " + eccent.X + "; " + eccent.Y + "; " + eccent.Z);
      }
    }

    public override void buildElement(ModelElement e, Model model)
    {
      List<int> vi = new List<int>();
      // Node indices are shifted to one-based to match the order of node rows.
      vi.Add(e.node_inds[0] + 1);
      vi.Add(e.node_inds[1] + 1);

      // The section is looked up before the element type is checked, so a section row can be
      // written even when the element itself is not exported.
      int cr_num = addCroSec(e.crosec, model);

      // Springs and trusses are given no hinges, 0 and 0; beams build their own from their joint.
      List<int> hinge_nums = addJoint(null);

      if (e is ModelBeam)
      {
        addBeam(e as ModelBeam, model, vi, cr_num);
      }
      else if (e is ModelSpring)
      {
        logErrorMsg(
          "Element '" + e.id + "' is of non-exportable type SPRING. "
          + "Will be exported as BEAM."
        );
        // A spring is written as a beam row with rotation 0.
        addElement("&Beam", e.id, vi, 0.0, cr_num, hinge_nums);
      }
      else if (e is ModelTruss)
      {
        ModelTruss t = e as ModelTruss;
        double alpha = t.res_alpha;
        addElement("&Truss", e.id, vi, alpha, cr_num, hinge_nums);
      }
      else
      {
        logErrorMsg(
          "Could not export element of type " + e.GetType() + "."
        );
      }
    }

    public override void buildLoadCase(int lc_ind, Model model)
    {
      var lc = new LoadCase();

      // find acceleration of gravity for loadcase with index lc_ind
      var gravity = new Vector3(0, 0, 0);
      foreach (var g in model.gravities.Values)
      {
        // When several gravity entries match, the last one in the dictionary's enumeration wins,
        // and entries with a negative load case match every load case; with no match the header
        // shows 0;0;0.
        if (g.loadcase < 0 || g.loadcase == lc_ind)
          gravity = g.force;
      }

      lc.header =
        "gx;gy;gz\n" +
        gravity.X + ";" + gravity.Y + ";" + gravity.Z + "\n";

      // The LoadCase is appended rather than placed at lc_ind, so its list position follows call
      // order.
      _loadcases.Add(lc);
    }

    public override void buildSupport(Support s)
    {
      // nodal support
      string support = "";
      // Six support flags become "+;" when fixed and ";" when free.
      for (int i = 0; i < 6; i++)
        support += s.Condition[i] ? "+;" : ";";
      var angles = s.globalRotationsDeg();
      _supports.AppendLine(
        (s.node_ind + 1) + ";" + angles.X + ";" + angles.Y + ";" + support
      );

      // nodal translation
      int first_lc = s.loadcase < 0 ? 0 : s.loadcase;
      // A negative load case spreads the support's imposed values over every load case built so
      // far; with none built the loop runs zero times.
      int last_lc  = s.loadcase < 0 ? _loadcases.Count - 1 : s.loadcase;

      for (int lc = first_lc; lc <= last_lc; ++lc)
      {
        bool have_trans = false;
        string nod_transl = "";

        for (int i = 0; i < 3; i++)
        {
          // Only fixed translations carry a displacement value; free ones leave an empty column.
          if (s.Condition[i])
          {
            nod_transl += s._displacement[i] + ";";
            have_trans = true;
          }
          else nod_transl += ";";
        }

        if (have_trans)
        {
          // All trailing semicolons are trimmed, e.g. fixed, fixed, free with 0.01 and 0 gives
          // "0.01;0;;" trimmed to "0.01;0".
          nod_transl = nod_transl.TrimEnd(new char[] { ';' });
          _loadcases[lc]._nodaltrans.AppendLine(
            (s.node_ind + 1) + ";" + nod_transl
          );
        }

        // nodal rotation
        bool have_rot = false;
        string nod_rot = "";
        // Indices 3 to 5 hold the rotational conditions and displacements.
        for (int i = 3; i < 6; i++)
        {
          if (s.Condition[i])
          {
            nod_rot += s._displacement[i] + ";";
            have_rot = true;
          }
          else nod_rot += ";";
        }

        if (have_rot)
        {
          nod_rot = nod_rot.TrimEnd(new char[] { ';' });
          _loadcases[lc]._nodalrots.AppendLine(
            (s.node_ind + 1) + ";" + nod_rot
          );
        }
      }
    }

    public override void buildPointLoad(PointLoad p)
    {
      // if p.loadcase < 0, apply to all load cases
      int first_lc = p.loadcase < 0 ? 0 : p.loadcase;
      // A negative load case writes the same force row into every existing load case.
      int last_lc  = p.loadcase < 0 ? _loadcases.Count - 1 : p.loadcase;

      // nodal load
      for (int lc = first_lc; lc <= last_lc; ++lc)
        _loadcases[lc]._nodalforces.AppendLine(
          (p.node_ind + 1) + ";" + p.force.X + ";" + p.force.Y + ";" + p.force.Z
        );
    }
  }
}

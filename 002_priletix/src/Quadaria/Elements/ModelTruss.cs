using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Drawing;
using Quadaria.Joints;
using Quadaria.CrossSections;
using Quadaria.Loads;
using Quadaria.Geometry;
using Quadaria.Models;
using Quadaria.Nodes;
using Quadaria.Results;
using Quadaria.Utilities;
using priletix;
using Model = Quadaria.Models.Model;
using Node = Quadaria.Nodes.Node;

namespace Quadaria.Elements
{
  /// <summary>
  /// A truss element has an index and a reference to its builder element.
  /// It references its cross-section and nodes.
  /// As all elements, the truss references a corresponding element in the finite element model.
  /// A ModelTruss can also not have a bending stiffness (member of more than two elements).
  /// The corresponding finite element is than of other type, than the truss structure might change!
  /// </summary>
  [Serializable]
  [DataContract]
  public class ModelTruss : ModelElementStraightLine
  {
    public ModelTruss(
      int ind, BuilderBeam builder_beam,
      IReadOnlyList<int> node_inds, List<Node> nodes)
      : base(ind, builder_beam, node_inds, nodes)
    {
    }

    public override ModelElement Clone()
    {
      ModelElement q = (ModelElement)this.MemberwiseClone();
      q.cloneBuilderElement();
      return q;
    }

    public override void addTo(priletix.Model fe_model, int numLC, int id_num)
    {
      List<priletix.Node> nds = new List<priletix.Node>();
      nds.Add(fe_model.node(node_inds[0]));
      nds.Add(fe_model.node(node_inds[1]));

      priletix.Element t = this.finite_element(fe_model, nds, numLC, id_num);

      _fe_id = fe_model.add(t);
    }

    public override bool is_active
    {
      get
      {
        // A truss whose two end nodes coincide is treated as inactive.
        var state = base.is_active;
        if (node_inds != null)
          if (node_inds.Count != 0)
            state = state && (node_inds[0] != node_inds[1]);

        return state;
      }

      set => base.is_active = value;
    }

    /// <summary>
    /// The finite element representation of a model truss element.
    /// </summary>
    public override priletix.Element finite_element(priletix.Model fe_model, List<priletix.Node> nodes, int numLC, int id_num)
    {
      priletix.Truss3D truss =
        new priletix.Truss3D
        (
          fe_model,
          (priletix.Vertex)nodes[0],
          (priletix.Vertex)nodes[1],
          crosec.fe_ind(0),
          this.res_alpha,
          numLC,
          this.buckling_length(BuilderElementStraightLine.BucklingDir.bklY),
          this.buckling_length(BuilderElementStraightLine.BucklingDir.bklZ),
          this.buckling_length(BuilderElementStraightLine.BucklingDir.bklLT)
        );

      // The builder element's initial nII value is passed to the finite element.
      truss.nII_initial(builder_element.nII);
      truss.id_num(id_num);
      // The finite element model owns the native object; the managed wrapper does not free it.
      truss.swigCMemOwn = false;

      // An inactive truss stays in the model but is soft-killed and carries no loads.
      if (is_active)
        addLoads(truss, numLC);
      else
        truss.softKilled(true);

      return truss;
    }

    /// <summary>reciprocal of bending stiffness</summary>
    protected virtual double _invEIyy(double E) { return 0.0; }

    /// <summary>reciprocal of bending stiffness</summary>
    protected virtual double _invEIzz(double E) { return 0.0; }

    /// <summary>
    /// The builder element is cloned before the joint is set. Clone() does the same after
    /// MemberwiseClone, so this copy gets its own builder element before the change.
    /// </summary>
    public Joint joint
    {
      get => (builder_element as BuilderBeam).joint;
      set
      {
        this.cloneBuilderElement();
        (builder_element as BuilderBeam).joint = value;
      }
    }

    public double zg
    {
      get => (builder_element as BuilderElementStraightLine).zg;
    }

    public bool bending_stiff
    {
      get => (builder_element as BuilderBeam).bending_stiff;
    }

    protected override void addStressStrainMesh(List<IMesh> meshes, Model model, double E, List<double> res_values)
    {
      if (!is_visible || !is_active) return;

      int lc = model.dp.basic.visibleLoadCase;
      priletix.Element fe_bm = model.febmodel.element(fe_id);

      int n_croSecs = nCroSec(model, fe_bm);

      // The sections are spread evenly from 0 to the full length, so at least two are needed. For
      // example, length 6 with 4 sections gives incr 2 and positions 0, 2, 4, 6.
      double incr = elementLength(fe_bm) / (n_croSecs - 1);
      double pos = 0;

      Mesh3 csMesh = new Mesh3();
      meshes.Add(csMesh);

      // At least one face per cross-section sketch.
      int faces = Math.Max(model.dp.beam.nCroSecFaces, 1);

      // Until now, not all load cases are considered in the caculation of results.
      // But, all available load cases are stored in the data model. Indeed, the calculation
      // will be called again whenever a not available case is needed.
      //
      // Hence, the visibleLoadCase is addressed here where the sketch is generated for display
      // purposes.

      double EA = 1 / (E * (crosec as CroSec_Beam).A);

      // In this class both values are 0.0, so only the axial term contributes; subclasses may
      // override them.
      double Eyy = _invEIyy(E);
      double Ezz = _invEIzz(E);

      for (int i = 0; i < n_croSecs; ++i)
      {
        // employing priletix::PointState 
        PointState pnt_state = scaledState(fe_bm, pos, lc, model);
        // The displacement scale is applied before the axes and position are read, so the sketch
        // is drawn on the scaled deformed shape.
        pnt_state.scaleDisp(model.dp.basic.dispScale);
        Vector3[] csAxes = this.localCoSys(pnt_state);
        Vec3d priletix_pnt = pnt_state.pos();
        Point3 crosecCOG = new Point3(priletix_pnt.x(), priletix_pnt.y(), priletix_pnt.z());

        var eps = new CroSecStrain(pnt_state, EA, Eyy, Ezz);

        (crosec as CroSec_Beam).sketch(csMesh, res_values, crosecCOG, csAxes, eps, faces);

        pos += incr;
      }

      // This runs only after all sections are sketched, because it joins the n_croSecs section
      // groups into one beam mesh.
      Utils.generateBeamMesh(csMesh, (crosec as CroSec_Beam).sketchGroupSizes(faces), 0, n_croSecs);
    }

    public void addResultantDispMesh(List<IMesh> meshes, Model model, List<double> res_values)
    {
      if (!is_visible || !is_active) return;

      int lc = model.dp.basic.visibleLoadCase;
      priletix.Element fe_bm = model.febmodel.element(fe_id);

      int n_croSecs = nCroSec(model, fe_bm);

      double incr = elementLength(fe_bm) / (n_croSecs - 1);
      double pos = 0;

      Mesh3 csMesh = new Mesh3();
      meshes.Add(csMesh);

      int faces = Math.Max(model.dp.beam.nCroSecFaces, 1);

      // Until now, not all load cases are considered in the caculation of results.
      // But, all available load cases are stored in the data model. Indeed, the calculation
      // will be called again whenever a not available case is needed.
      //
      // Hence, the visibleLoadCase is addressed here where the sketch is generated for display
      // purposes.

      for (int i = 0; i < n_croSecs; ++i)
      {
        // employing priletix::PointState 
        PointState pnt_state = scaledState(fe_bm, pos, lc, model);

        // The displacement is read before scaleDisp, so the value comes from the state as
        // scaledState returned it. The geometry below uses the scaled state.
        var eps = new CroSecStrain(0, 0, pnt_state.resDispTrans());

        pnt_state.scaleDisp(model.dp.basic.dispScale);
        Vector3[] csAxes = this.localCoSys(pnt_state);
        Vec3d priletix_pnt = pnt_state.pos();
        Point3 crosecCOG = new Point3(priletix_pnt.x(), priletix_pnt.y(), priletix_pnt.z());

        (crosec as CroSec_Beam).sketch(csMesh, res_values, crosecCOG, csAxes, eps, faces);

        pos += incr;
      }

      Utils.generateBeamMesh(csMesh, (crosec as CroSec_Beam).sketchGroupSizes(faces), 0, n_croSecs);
    }

    public void addCroSecMesh(List<IMesh> meshes, Model model)
    {
      if (!is_visible || !is_active) return;

      int lc = model.dp.basic.visibleLoadCase;
      priletix.Element fe_bm = model.febmodel.element(fe_id);

      int n_croSecs = nCroSec(model, fe_bm);

      double incr = elementLength(fe_bm) / (n_croSecs - 1);
      double pos = 0;

      Mesh3 csMesh = new Mesh3();
      meshes.Add(csMesh);

      int faces = Math.Max(model.dp.beam.nCroSecFaces, 1);

      Vec3d priletix_pnt;
      Vector3[] csAxes;
      Point3 crosecCOG;

      for (int i = 0; i < n_croSecs; ++i)
      {
        // Without displacement results, sections are placed on the undeformed element axis.
        if (model.displacementsReady())
        {
          PointState pnt_state = scaledState(fe_bm, pos, lc, model);
          pnt_state.scaleDisp(model.dp.basic.dispScale);
          priletix_pnt = pnt_state.pos();
          csAxes = this.localCoSys(pnt_state);
        }
        else
        {
          priletix_pnt = fe_bm.pointOnAxis(pos);
          csAxes = this.localCoSys(fe_bm);
        }

        crosecCOG = new Point3(priletix_pnt.x(), priletix_pnt.y(), priletix_pnt.z());

        (crosec as CroSec_Beam).sketch(csMesh, null, crosecCOG, csAxes, null, faces);

        pos += incr;
      }

      // add the color to the cross-section displays

      Color? color;
      switch (model.dp.basic.structureColor)
      {
        case BasicDisplay.StructureColorType.color_elements:
          color = this.color;
          break;

        case BasicDisplay.StructureColorType.color_crosecs:
          color = crosec.color;
          break;

        case BasicDisplay.StructureColorType.color_materials:
          color = crosec.material.color;
          break;

        default:
          color = null;
          break;
      }

      // Colors are added after all sections are sketched, so every vertex gets exactly one color.
      // With no color (the default case), the mesh stays uncolored.
      if (color != null)
        for (int col_ind = 0; col_ind < csMesh.Vertices.Count; ++col_ind)
        {
          csMesh.AddVertexColor(color.Value);
        }

      Utils.generateBeamMesh(csMesh, (crosec as CroSec_Beam).sketchGroupSizes(faces), 0, n_croSecs);
    }

    public override double weight(IReadOnlyList<Node> nodes)
    {
      // Uses undeformed node positions. For example, 3 × A 0.01 × gamma 78.5 gives 2.355.
      double l = nodes[node_inds[0]].pos.DistanceTo(nodes[node_inds[1]].pos);
      double g = l * (crosec as CroSec_Beam).A * (crosec as CroSec_Beam).material.gamma();
      return g;
    }

    public override double elementLength(Model model)
    {
      return model.nodes[node_inds[0]].pos.DistanceTo(model.nodes[node_inds[1]].pos);
    }

    public override double elementLength(priletix.Element elem)
    {
      // The finite element overload uses the element's characteristic length, not the node
      // positions.
      return elem.characteristicLength();
    }

    public override void Accept(ModelElementVisitor visitor) {
      visitor.VisitTruss (this);
    }

    public override void Accept<T>(ModelElementVisitor<T> v, T arg)
    {
      v.VisitTruss(this, arg);
    }

    public override R Accept<R, T>(ModelElementVisitor<R, T> v, T arg)
    {
      return v.VisitTruss(this, arg);
    }
  }
}

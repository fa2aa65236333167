/*
 * Wraps a triangulated surface as a shell element and converts it to finite element triangles,
 * then reads results back from them. addTo must run first: it turns every mesh face into a
 * TriShell3D, groups them in a ShellMesh, records the first element index and stores the mesh id
 * as fe_id. Energy, utilization, normals and activation all look the mesh up again through fe_id
 * in model.febmodel. Weight, area and centre of gravity use only the surface mesh and the per-face
 * cross-sections.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Quadaria.CrossSections;
using Quadaria.Geometry;
using Quadaria.Loads;
using Quadaria.Models;
using Quadaria.Nodes;
using Quadaria.Supports;
using Quadaria.Results;
using Quadaria.Utilities;
using priletix;
using Model = Quadaria.Models.Model;
using Node = Quadaria.Nodes.Node;

namespace Quadaria.Elements
{
  /// <summary>
  /// A shell element has an index and a reference to its builder element.
  /// It references its cross-section and nodes.
  /// As all elements, the shell references a corresponding element in the finite element model.
  /// </summary>
  [Serializable]
  [DataContract]
  public class ModelShell : ModelElement
  {
    public ModelShell(int _ind, BuilderShell _gh_shell, CrossSections.CroSec _crosec, IReadOnlyList<int> _node_inds, List<Nodes.Node> _vertices)
      : base(_ind, _gh_shell, _node_inds)
    {
      // Shell cross-sections are used as given; a beam cross-section is wrapped in a new
      // CroSec_Shell, and any other type throws.
      crosec = _crosec as CroSec_Shell;
      if (crosec == null)
      {
        CroSec_Beam csb = _crosec as CroSec_Beam;
        if (csb == null)
          throw new Exception("can not construct Shell: type of cross section (" + _crosec.GetType() + ") is neither valid for " +
            "Shell- nor Beam-elements.");

        crosec = new CroSec_Shell(csb);
      }
    }

    /// <summary>
    /// The Quadaria mesh
    /// </summary>
    public IMesh mesh
    { get { return (builder_element as BuilderShell).mesh; } }

    /// <summary>
    /// The corresponding mesh (using finite element data structures).
    /// </summary>
    public priletix.ShellMesh feMesh(Model model)
    {
      return model.febmodel.triMesh(fe_id);
    }

    /// <summary>
    /// Set by addTo to the model's element count before this shell's triangles are added.
    /// </summary>
    private int fe_ind_begin_;
    public override int fe_ind_begin
    { get { return fe_ind_begin_; } }

    /// <summary>
    /// The end is exclusive and assumes one finite element per face: with 10 elements already
    /// present and 4 faces, this shell covers indices 10 to 13 and the end is 14.
    /// </summary>
    public override int fe_ind_end
    { get { return fe_ind_begin_ + mesh.Faces.Count; } }

    /// <summary>
    /// Results: element-wise total strain energies. 
    /// </summary>
    public override void deformationEnergy(Model model, priletix.EnergyVisitor energy_visitor,
      out List<double> axial, out List<double> bending)
    {
      axial = new List<double>();
      bending = new List<double>();

      // Both lists stay empty when the element is inactive or fe_id is negative; otherwise they
      // hold one axial and one bending energy per triangle, in mesh order.
      if (is_active && fe_id >= 0)
        for (int i = 0; i < model.febmodel.triMesh(fe_id).numberOfElems(); ++i)
        {
          TriShell3D tri_shell = model.febmodel.triMesh(fe_id).elem(i);

          axial.Add(energy_visitor.axialEnergy(tri_shell.ind()));
          bending.Add(energy_visitor.bendingEnergy(tri_shell.ind()));
        }
    }

    public Vector3 meanDisp(TriShell3D tri_shell, Model model)
    {
      return new Vector3(tri_shell.meanDisp(model.febmodel));
    }

    public void dispLocalCoordinateSystem
      (
        TriShell3D tri_shell,
        out priletix.CooSys coosys,
        out Point3 origin,
        Model model
      )
    {
      // The origin is the mean of the three displaced corner positions: corners (0,0,0), (3,0,0)
      // and (0,3,0) give (1,1,0).
      List<Vec3d> v_list = new List<Vec3d>(3);
      origin = new Point3(0, 0, 0);
      for (int i = 0; i < 3; i++)
      {
        int j = tri_shell.node(i).ind();

        Point3 p = model.nodes[j].pos_disp;
        origin += p;
        v_list.Add(new Vec3d(p.X, p.Y, p.Z));
      }
      origin = origin / 3.0;
      // The frame is built from the displaced corners, so it follows the deformed triangle and not
      // the initial one.
      coosys = tri_shell.coosysDisplaced(v_list[0], v_list[1], v_list[2]);
    }

    /// <summary>
    /// The slanted surface normals of each node of the mesh.
    /// Additionally superimposed displacements are taken into account.
    /// </summary>
    public List<Vector3> dispNormalVectors(Model model)
    {
      ShellMesh fmesh = model.febmodel.triMesh(fe_id);
      int n = node_inds.Count;
      List<Vector3> normals = new List<Vector3>(n);
      // Normals are recomputed on every call; mesh vertex i is paired with node_inds[i] below, so
      // both must share one order.
      mesh.ComputeNormals();

      for (int i = 0; i < mesh.Vertices.Count; ++i)
      {
        Vector3 normal = mesh.Normals[i];

        // Without a finite element model or computed displacements, the undeformed mesh normal is
        // returned unchanged.
        if (model.febmodel != null && model.febmodel.displacementsReady())
        {
          priletix.Node node = model.febmodel.node(node_inds[i]);
          // The node's rotation, with the superposition factors applied, turns the normal into the
          // deformed orientation.
          Quaternion q = node.rotation(model.febmodel, model.superimpFacsDisplacements);
          Vec3d v = new Vec3d(normal.X, normal.Y, normal.Z);
          Vec3d v_new = q.rotatedVector(v);
          normal.X = v_new.x();
          normal.Y = v_new.y();
          normal.Z = v_new.z();
        }

        normals.Add(normal);
      }

      return normals;
    }

    public override Vector3 totalEccentricity(Model model)
    {
      return ecce_glo;
    }

    public override void minmaxEpsX(ref double minEpsX, ref double maxEpsX, Model model)
    {
      // The reference values are left unchanged.
      ; // shells are excluded
    }

    public override void addUtilizationMesh(List<IMesh> meshes, Model model, List<double> strains)
    {
      // Skipped when the yield strength at index 0 is zero.
      if (crosec.material.fy(0) != 0.0)
        addStressStrainMesh(meshes, model, crosec.material.fy(0), strains);
    }

    public override void addStrainMesh(List<IMesh> meshes, Model model, List<double> strains)
    {
      addStressStrainMesh(meshes, model, crosec.material.E(0), strains);
    }

    public override void addStressMesh(List<IMesh> meshes, Model model, List<double> stresses)
    {
      addStressStrainMesh(meshes, model, 1.0, stresses);
    }

    protected void addStressStrainMesh(List<IMesh> meshes, Model model, double E, List<double> res_values)
    {
      return;
    }

    public override double weight(IReadOnlyList<Node> nodes)
    {
      double gw = 0.0;
      for (int i = 0; i < mesh.Faces.Count; ++i)
      {
        // Only the first layer of each face's cross-section sets thickness and unit weight: area
        // 2, height 0.1 and gamma 25 give 5 for that face.
        ShellLayer shell_layer = (crosec as CroSec_Shell).elem_crosecs[i].layers[0];
        Vector3 l;
        double area = mesh.faceArea(i, out l);
        gw += area * shell_layer.height * shell_layer.material.gamma();
      }

      return gw;
    }

    /// <summary>
    /// Total mesh area.
    /// </summary>
    public double area()
    {
      // The edge vector from faceArea is not used.
      double area = 0.0;
      for (int i = 0; i < mesh.Faces.Count; ++i)
      {
        Vector3 l;
        area += mesh.faceArea(i, out l);
      }

      return area;
    }

    /// <summary>
    /// Area of a specific face in the mesh.
    /// </summary>
    public double area(int elem_ind)
    {
      Vector3 l;
      return mesh.faceArea(elem_ind, out l);
    }

    public override Point3 cog(Model model)
    {
      Point3 cog = new Point3();
      List<Node> nodes = model.nodes;

      double mw = 0.0;
      for (int i = 0; i < mesh.Faces.Count; ++i)
      {
        Vector3 l;
        // Each face centroid is weighted by area times height, so thicker faces pull the result
        // toward them.
        double w = mesh.faceArea(i, out l) * crosec.getHeight(i);
        mw += w;

        cog += mesh.faceCOG(i) * w;
      }

      // With zero total weight the default point is returned instead of dividing by zero.
      if (mw != 0.0)
        return cog / mw;

      return cog;
    }

    public override ElementStates getElementStates(Model model, int lc, bool disp = false)
    {
      return new ElementStates() { };
    }

    public override ModelElement Clone()
    {
      // A shallow copy; cloneBuilderElement is then called on the copy.
      ModelElement q = (ModelElement)this.MemberwiseClone();
      q.cloneBuilderElement();
      return q;
    }

    public override void addTo(priletix.Model fe_model, int numLC, int id_num)
    {
      ShellMesh fe_mesh = new ShellMesh();
      // The C# wrapper does not own the native mesh, so it won't free it once the finite element
      // model holds it.
      fe_mesh.swigCMemOwn = false;

      // add mesh
      fe_ind_begin_ = fe_model.numberOfElements();

      List<Vec3d> x_ori = new List<Vec3d>(mesh.Faces.Count);

      // A single default local x-axis of (1,0,0) is used when none is given.
      if (x_ori_given)
        foreach (Vector3 v in x_ori_list)
          x_ori.Add(new Vec3d(v.X, v.Y, v.Z));
      else
        x_ori.Add(new Vec3d(1, 0, 0));

      // The list must hold one entry per face, since the loop reads it by face index.
      Utils.blowUp<Vec3d>(x_ori, mesh.Faces.Count);

      List<Vec3d> z_ori = new List<Vec3d>(mesh.Faces.Count);

      if (z_ori_given)
        foreach (Vector3 v in z_ori_list)
          z_ori.Add(new Vec3d(v.X, v.Y, v.Z));
      else
        z_ori.Add(null);

      Utils.blowUp<Vec3d>(z_ori, mesh.Faces.Count);

      int fe_cro_i = 0;
      foreach (Face3 triIndex in mesh.Faces)
      {
        // Face corner indices point into the mesh vertices and are mapped through node_inds to
        // finite element nodes; the cross-section index equals the face index.
        TriShell3D tri_shell = new TriShell3D
        (
          // add reference to the corresponding element in the finite element model
          fe_model,

          // String of 3 Corners
          (Vertex)fe_model.node(node_inds[triIndex.A]),
          (Vertex)fe_model.node(node_inds[triIndex.B]),
          (Vertex)fe_model.node(node_inds[triIndex.C]),

          // Crossection
          crosec.fe_ind(fe_cro_i),
          x_ori[fe_cro_i],
          z_ori[fe_cro_i]
        );

        tri_shell.id_num(id_num);

        // Every corner gets the same initial normal force taken from the builder element.
        double builderElemNll = builder_element.nII;
        VectReal nII_initial = new VectReal(3);
        for (int ii = 0; ii < 3; ii++)
          nII_initial.Add(builderElemNll);
        tri_shell.nII_initial(nII_initial);

        tri_shell.swigCMemOwn = false;

        fe_mesh.add(tri_shell);

        // Each triangle goes both into the shell mesh and into the model itself; loads are
        // attached only to active shells.
        fe_model.add(tri_shell);

        if (is_active)
          addLoads(tri_shell, numLC);

        fe_cro_i++;
      }

      // Construction is finalized only after all triangles are in, and the mesh id returned by the
      // model becomes fe_id for later lookups.
      fe_mesh.finalizeConstruction();
      this._fe_id = fe_model.add(fe_mesh);
    }

    public override double maxCroSecForceOutput(Model model,
      double max_val, ElementStates elem_states)
    {
      // Returns max_val unchanged.
      return max_val;
    }

    public override void drawCroSecForceOutput(Model model, List<IMesh> meshes, List<PolyLine3> curves,
      bool fillCSF, double scaling_factor, ElementStates elem_states)
    {
      ;
    }

    public override bool is_active
    {
      get
      {
        var state = base.is_active;
        if (node_inds != null)
          if (node_inds.Count >= 3)
          {
            // A triangle whose third node equals the first or second node counts as inactive:
            // node_inds [4,7,4] gives false even when the base flag is true.
            state = state && (node_inds[0] != node_inds[2]);
            state = state && (node_inds[1] != node_inds[2]);
          }

        return state;
      }

      set
      {
        base.is_active = value;
      }
    }

    public override void set_is_active(Model model, bool flg)
    {
      is_active = flg;

      // The finite element mesh is soft-killed as well, so addTo must have run and febmodel must
      // exist.
      ShellMesh fmesh = model.febmodel.triMesh(fe_id);
      fmesh.softKilled(!flg);
    }

    /// <summary>
    /// Retrieve the list of elementwise utilization ratios
    ///   Strength Utilization = sum(axial_stress) / fy
    /// </summary>
    public List<double> utilization(Model model, int lc)
    {
      // The result is evaluated for the arguments +1.0 and -1.0, and each element keeps the larger
      // value: 0.4 and 0.7 give 0.7.
      priletix.VectReal v_pos = this.feMesh(model).elementScalarResult(model.febmodel, priletix.SurfaceResultTag.util, +1.0, lc, 1.0);
      priletix.VectReal v_neg = this.feMesh(model).elementScalarResult(model.febmodel, priletix.SurfaceResultTag.util, -1.0, lc, 1.0);
      List<double> v = new List<double>(v_pos.Count);
      for (int i = 0; i < v_pos.Count; ++i)
      {
        v.Add(v_pos[i] > v_neg[i] ? v_pos[i] : v_neg[i]);
      }
      return v;
    }

    public override bool snapElement(List<Node> nodes, double limit_dist)
    {
      // Shells never snap.
      return false;
    }

    public override void Accept(ModelElementVisitor visitor) {
      visitor.VisitShell (this);
    }

    public override void Accept<T>(ModelElementVisitor<T> v, T arg)
    {
      v.VisitShell(this, arg);
    }

    public override R Accept<R, T>(ModelElementVisitor<R, T> v, T arg)
    {
      return v.VisitShell(this, arg);
    }
  }
}

/*
 * Turns per-face unit stresses on an IMesh into point loads on its vertices. Equals and
 * GetHashCode let a MeshUnitLoad serve as a dictionary key, so MeshLoad.InitUnitLoads can reuse an
 * equal, already computed instance. calculateMeshVertexLoads must run before loads_items, area,
 * res_unit_load, max_vertex_load and mean_edge_length hold results. It turns each face's stress
 * into a force according to the orientation, adds up the area and the resultant, and splits the
 * force evenly among the face's corners. MeshUnitLoadNew differs only in its local z-axis.
 */
using Quadaria.Geometry;
using Quadaria.Utilities;
using System;
using System.Collections.Generic;

namespace Quadaria.Loads {
  /// <summary>
  /// One vertex position with the load built up on it.
  /// </summary>
  [Serializable]
  public class MeshUnitLoadsItem {
    public Point3 position;
    public Vector3 load;
    public MeshUnitLoadsItem(Point3 _position, Vector3 _load) {
      position = _position;
      load = _load;
    }
  }

  /// <summary>
  /// <para>
  /// MeshUnitLoad represents unit loads of IMesh objects.
  /// </para>
  /// </summary>
  [Serializable]
  public class MeshUnitLoad {
    #region members

    #region public properties

    /// <summary>
    /// List of generated points loads. 
    /// There is created one point load per vertex.
    /// </summary>
    public List<MeshUnitLoadsItem> loads_items { get { return _loads_items; }}
    public double max_vertex_load { get { return _max_vertex_load; } }
    public IMesh mesh { get; private set; }
    public double area { get { return _area; } }
    public List<bool> gen_type { get { return _gen_type; }}
    public double mean_edge_length { get { return _mean_edge_length; } }
    public LoadOrientation ld_type { get { return _ld_type; } }
    public Vector3 res_unit_load { get { return _res_unit_load; } }

    #endregion

    #region private fields
    private List<MeshUnitLoadsItem> _loads_items = null;
    private double _max_vertex_load = 0;

    /// <summary>
    /// Tolerances used by Equals to decide when two stress vectors match.
    /// </summary>
    private const double ANGULAR_TOLERANCE = 0.0001;
    private const double LENGTH_TOLERANCE = 0.000010;

    private double _area;
    private List<bool> _gen_type;
    private double _mean_edge_length;
    private LoadOrientation _ld_type;
    private List<Vector3> _unit_dist_loads;
    private Vector3 _res_unit_load;

    #endregion
    #endregion

    #region constructor
    /// <summary>
    /// Default constructor
    /// </summary>
    public MeshUnitLoad(IMesh mesh, LoadOrientation ldType,
            List<Vector3> unitDistLoad, List<bool> genType) {
      this.mesh = mesh;
      _ld_type = ldType;
      _unit_dist_loads = unitDistLoad;
      _gen_type = genType;
      // An empty list is rejected because the face-to-stress index below would become -1.
      if (unitDistLoad.Count == 0) throw new Exception("There are no stress vectors defined for the mesh-load");
    }
    #endregion

    public override int GetHashCode() {
      int hash = 269;
      hash = (hash * 47) + mesh.GetHashCode();
      hash = (hash * 47) + _ld_type.GetHashCode();
      hash = (hash * 47) + _unit_dist_loads.GetHashCode();
      hash = (hash * 47) + _gen_type.GetHashCode();
      return hash;
    }

    public override bool Equals(object obj) {
      MeshUnitLoad mul = obj as MeshUnitLoad;
      if (mul == null)
        return false;
      if (mul.mesh != mesh) return false;
      if (mul._ld_type != _ld_type) return false;
      if (_unit_dist_loads.Count != mul._unit_dist_loads.Count) return false;
      for (int i = 0; i < _unit_dist_loads.Count; i++) {
        // tolerance differences from too small numbers so that
        // all unit distributed loads of small sizes are equal
        if (Math.Abs(Vector3.VectorAngle(_unit_dist_loads[i], mul._unit_dist_loads[i])) > ANGULAR_TOLERANCE) return false;
        // For example, lengths 1.0 and 1.000004 have squares that differ by about 8e-6, within
        // 1e-5, so they match.
        if (Math.Abs(_unit_dist_loads[i].SquareLength - mul._unit_dist_loads[i].SquareLength) > LENGTH_TOLERANCE) return false;
      }
      return true;
    }

    /// <summary>
    /// Calculation of vertex loads from given element unit loads.
    /// </summary>
    public virtual void calculateMeshVertexLoads() {
      _mean_edge_length = mesh.characteristicFaceSize();

      _res_unit_load = new Vector3(0, 0, 0);

      _loads_items = new List<MeshUnitLoadsItem>(mesh.Vertices.Count);

      // One item per vertex, in vertex order, so the face corner indices A–D index _loads_items
      // directly.
      foreach (Point3 vertex in mesh.Vertices) {
        _loads_items.Add(new MeshUnitLoadsItem(vertex, new Vector3(0, 0, 0)));
      }

      mesh.ComputeNormals();

      System.Collections.Generic.IReadOnlyList<Face3> faces = mesh.Faces;

      for (int i = 0; i < faces.Count; i++) {
        //index for unit load
        int jjj = (i >= _unit_dist_loads.Count) ? _unit_dist_loads.Count - 1 : i;

        Vector3 stress = _unit_dist_loads[jjj];
        Vector3 normal;
        double face_area = mesh.faceArea(i, out normal);

        Vector3 faceLoad = new Vector3();
        switch (_ld_type) {
          case LoadOrientation.local:
            Vector3[] dcs = localCoordinateSystemShell(normal);
            // Stress X and Y lie along the in-plane axes; Z acts along -dcs[2]. Here that means a
            // positive Z pushes against the normal.
            faceLoad = (dcs[0] * stress.X + dcs[1] * stress.Y - dcs[2] * stress.Z) * face_area;
            break;
          case LoadOrientation.global:
            faceLoad = stress * face_area;
            break;
          case LoadOrientation.proj:
            double t = stress.Length;
            if (t != 0) {
              // Scales the force by |s·n|/|s|. With a unit normal, a vertical stress keeps its
              // full force on a horizontal face and gives nothing on a vertical one. A zero stress
              // skips the division.
              faceLoad = stress * face_area * Math.Abs(Vector3.Multiply(stress, normal)) / t;
            } else {
              faceLoad = new Vector3(0, 0, 0);
            }
            break;
        }
        _area += face_area;
        _res_unit_load += faceLoad;

        Vector3 vertice_load = faceLoad;

        Face3 face = faces[i];

        // Each corner gets an equal share: a quad face force of (0, 0, -12) puts (0, 0, -3) on
        // each of A, B, C and D; a triangle splits its force in thirds.
        if (face.IsTriangle) {
          vertice_load /= 3;
          _loads_items[face.A].load += vertice_load;
          _loads_items[face.B].load += vertice_load;
          _loads_items[face.C].load += vertice_load;
        } else {
          vertice_load /= 4;
          _loads_items[face.A].load += vertice_load;
          _loads_items[face.B].load += vertice_load;
          _loads_items[face.C].load += vertice_load;
          _loads_items[face.D].load += vertice_load;
        }
      }
      // Length of the largest summed vertex load, used later to scale the load's size.
      _max_vertex_load = 0;
      for (int i = 0; i<_loads_items.Count; i++) {
        _max_vertex_load = Math.Max(_max_vertex_load,_loads_items[i].load.Length);
      }
    }

    /// <summary>
    /// Returns a local coordinate plane. The z-axis is set to be perpendicular to 'n',
    /// while x-axis i lying parallel to the global 'xz' plane.
    /// </summary>
    public virtual Vector3[] localCoordinateSystemShell(Vector3 n)
    {
      Vector3[] dcs = new Vector3[3];
      double z_length = n.Length;
      // A normal this close to zero is replaced by the x-axis so that Unitize has a direction to
      // work with.
      if (z_length <= 4.94e-322) //to small length
      {
        n = new Vector3(1, 0, 0);
      }
      n.Unitize();

      // Once |n.X| reaches 1/Utils.verticality_tol, the reference axis is y instead of x. This
      // keeps the cross products below from collapsing for normals near global x.
      if (Math.Abs(n.X) >= 1 / Utils.verticality_tol) //n[0]<->n[2]
        dcs[0].Y = 1;
      else
        dcs[0].X = 1;

      // For n = (0, 0, 1) with reference x, this gives dcs[1] = (0, 1, 0) and dcs[0] = (1, 0, 0):
      // the reference axis projected into the face plane.
      dcs[1] = Vector3.CrossProduct(n, dcs[0]);
      dcs[0] = Vector3.CrossProduct(dcs[1], n);
      dcs[2] = n;

      return dcs;
    }
    public enum generate_loads { GenPointLoad, GenLineLoad };
  }

  /// <summary>
  /// <para>
  /// Variant of MeshUnitLoad whose local z-axis points opposite to the face normal.
  /// </para>
  /// </summary>
  [Serializable]
  public class MeshUnitLoadNew : MeshUnitLoad {
    #region constructors
    public MeshUnitLoadNew(IMesh mesh, LoadOrientation ldType,
      List<Vector3> unitDistLoad, List<bool> genType) :
      base(mesh, ldType, unitDistLoad, genType) {
    }
    #endregion

    #region initialization
    /// <summary>
    /// Same as the base, except dcs[2] = -n. The -dcs[2] term in calculateMeshVertexLoads then
    /// makes a positive local Z act along the face normal.
    /// </summary>
    public override Vector3[] localCoordinateSystemShell(Vector3 n) {
      Vector3[] dcs = new Vector3[3];
      double z_length = n.Length;
      if (z_length <= 4.94e-322) //to small length
      {
        n = new Vector3(1, 0, 0);
      }
      n.Unitize();

      if (Math.Abs(n.X) >= 1 / Utils.verticality_tol) //n[0]<->n[2]
        dcs[0].Y = 1;
      else
        dcs[0].X = 1;

      dcs[1] = Vector3.CrossProduct(n, dcs[0]);
      dcs[0] = Vector3.CrossProduct(dcs[1], n);
      dcs[2] = -n;

      return dcs;
    }
    #endregion
  }
}

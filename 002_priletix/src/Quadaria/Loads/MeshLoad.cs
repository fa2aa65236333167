using System;
using System.Collections.Generic;
using System.Linq;
using Quadaria.Geometry;
using Quadaria.Utilities;
using Quadaria.Elements;
using Quadaria.Nodes;
using System.Runtime.Serialization;
using System.Drawing;

namespace Quadaria.Loads {
  /// <summary>
  /// All elements and nodes are loaded with an uniformly distributed load on
  /// the entire mesh surface. Mesh is not a part of the model.
  /// It only keeps unit projected line loads. If the mesh changes, it is no 
  /// longer my problem.
  /// </summary>
  [DataContract]
  [Serializable]
  public class MeshLoad : Load {
    /// <summary>
    /// Unit stress vector per mesh face
    /// </summary>
    [DataMember]
    private List<Vector3> _unit_stresses;

    /// <returns>Returns unit stress vectors in each of the entire set of faces as a list.</returns>
    public List<Vector3> unit_stresses {
      get { return _unit_stresses; }
    }

    [DataMember]
    private double _unit_stresses_factor;

    /// <returns>Returns multiplication factor for unit stress vectors in each of the entire set of faces.</returns>
    public double unit_stresses_factor {
      get { return _unit_stresses_factor; }
    }

    /// <returns>Returns unit load-set from internal model unit load buffer for a given mesh.</returns>
    public ModelUnitLoads model_unit_loads {
      get { return _model_unit_loads; }
    }

    public void SetModelUnitLoads(ModelUnitLoads value) {
      _model_unit_loads = value;
    }

    protected ModelUnitLoads _model_unit_loads = null;

    /// <summary>
    /// Constructor. The unit stresses are scaled so that the maximum squared length of a single vector is unity.
    /// </summary>
    /// <param name="stresses">list of vectors representing the unit stresses per face</param>
    /// <param name="loadCase">load case number</param>
    public MeshLoad(List<Vector3> stresses, int loadCase = 0)
        : base(loadCase) {
      // The factor is the mean squared length of the stresses; 0 is replaced by 1 to avoid
      // dividing by zero. E.g. stresses (3,0,0) and (0,4,0) give factor 12.5 and unit vectors
      // (0.24,0,0) and (0,0.32,0).
      _unit_stresses_factor = Vector3.meanSquaredLength(stresses);
      _unit_stresses_factor = _unit_stresses_factor == 0 ? 1 : _unit_stresses_factor;
      _unit_stresses = Vector3.ScaleVectors(stresses, 1 / _unit_stresses_factor);
    }

    /// <summary>
    /// Initializes unit loads.
    /// </summary>
    /// <param name="mesh_unit_loads_buffer">mesh unit load dictionary buffer</param>
    /// <param name="mesh">mesh</param>
    /// <param name="ld_type">local, global or projected load</param>
    /// <param name="gen_type">type of generated load</param>
    /// <param name="node_pos">list of node reference positions</param>
    /// <param name="elem_ids">list of element identificators</param>
    public virtual void InitUnitLoads(Dictionary<MeshUnitLoad, MeshUnitLoad> mesh_unit_loads_buffer,
                                IMesh mesh, LoadOrientation ld_type, List<bool> gen_type,
                                List<Point3> node_pos, List<string> elem_ids) {
      // Keys compare by mesh reference, orientation and stresses within tolerance, so equal meshes
      // share one vertex-load calculation.
      MeshUnitLoad key = new MeshUnitLoad(mesh, ld_type, _unit_stresses, gen_type);

      // Buffering algorithm for triangulated mesh input
      MeshUnitLoad mul;
      if (!mesh_unit_loads_buffer.TryGetValue(key, out mul)) {
        key.calculateMeshVertexLoads();
        // The key is stored as its own value so later lookups return the already computed
        // instance.
        mesh_unit_loads_buffer[key] = key;
        mul = key;
      }

      // Loads are kept in unit form; callers multiply by _unit_stresses_factor to get actual
      // values.
      _model_unit_loads = new ModelUnitLoads(node_pos, elem_ids, mul);
    }

    public override object Clone() {
      MeshLoad other = (MeshLoad)base.Clone();
      // Stresses and unit loads are copied so the clone can be assembled without touching this
      // load.
      other._unit_stresses = new List<Vector3>(_unit_stresses);
      other._unit_stresses_factor = _unit_stresses_factor;
      if (_model_unit_loads != null) {
        other._model_unit_loads = (ModelUnitLoads)_model_unit_loads.Clone();
      }
      return other;
    }

    /// <summary>
    /// Returns the results of the mesh load assembly in the 'ModelUnitLoads'.
    /// </summary>
    /// <returns>
    /// all the generated point loads for all nodes of the model
    /// </returns>
    public List<PointLoad> pointLoads() {
      // NEVER CALL THIS METHOD BEFORE THE 'addToModel' IS CALLED BY MODEL METHODS ('add' AND 'replace')
      if (_model_unit_loads == null || _model_unit_loads.ploads == null)
        throw new Exception("MeshLoads can be disassembled only after " +
          "integration into a model via the 'Assemble'-component.");
      List<PointLoad> result = new List<PointLoad>();
      if (_model_unit_loads != null) {
        if (_model_unit_loads.ploads != null) {
          foreach (PointLoad pl in _model_unit_loads.ploads) {
            // Undo the normalisation done in the constructor and move each load into this mesh
            // load's load case.
            PointLoad pl1 = (PointLoad)pl.scaledBy(_unit_stresses_factor);
            pl1.loadcase = loadcase;
            result.Add(pl1);
          }
        }
      }
      return result;
    }

    /// <summary>
    /// Returns the results of the mesh load assembly in the 'ModelUnitLoads'.
    /// </summary>
    /// <returns>
    /// all the generated uniformely distributed loads for all elements of the model
    /// </returns>
    public List<ElementLoad> elementLoads() {
      if (_model_unit_loads == null || _model_unit_loads.eloads == null)
        throw new Exception("MeshLoads can be disassembled only after " +
          "integration into a model via the 'Assemble'-component.");
      List<ElementLoad> result = new List<ElementLoad>();
      if (_model_unit_loads != null) {
        if (_model_unit_loads.eloads != null) {
          foreach (UniformlyDistLoad udl in _model_unit_loads.eloads) {
            UniformlyDistLoad udl1 = (UniformlyDistLoad)udl.scaledBy(_unit_stresses_factor);
            udl1.loadcase = loadcase;
            result.Add((ElementLoad)udl1);
          }
        }
      }
      return result;
    }

    public override double maxAbsLoad() {
      if (_model_unit_loads != null) {
        // Returns 0 before the unit loads have been initialised.
        return _model_unit_loads.max_vertex_load * _unit_stresses_factor;
      } else
        return 0.0;
    }

    public double area {
      get {
        // Assume modle_unit loads are set when mesh is given
        return _model_unit_loads.area;
      }
    }

    /// <summary>
    /// displays the total load value - x/y/z/ or x/y/z .. for each face
    /// </summary>
    public override string toString() {
      UnitsConversionFactory uf = UnitsConversionFactories.Conv();
      UnitConversion kN_m2 = uf.kN_m2();
      UnitConversion m2 = uf.m2();
      UnitConversion kN = uf.kN();
      MessageLogger log = new MessageLogger();
      log.add("Mesh-load: ");
      // Throws if the unit loads have not been initialised yet.
      switch (_model_unit_loads.ld_type) {
        case LoadOrientation.local:
          log.addInSameLine("local;");
          break;
        case LoadOrientation.global:
          log.addInSameLine("global;");
          break;
        case LoadOrientation.proj:
          log.addInSameLine("global projected;");
          break;
      }

      log.addInSameLine("LC[" + _loadcase + "];");
      log.addInSameLine("Area:" + String.Format("{0:0.####}", m2.toUnit(_model_unit_loads.area)) + m2.unitB + ";");
      Vector3 res = _model_unit_loads.res_unit_load * _unit_stresses_factor;
      log.addInSameLine("Resultant:(" +
        String.Format("{0:0.##}", kN.toUnit(res.X)) + "/" +
        String.Format("{0:0.##}", kN.toUnit(res.Y)) + "/" +
        String.Format("{0:0.##}", kN.toUnit(res.Z)) + ")" + kN.unitB + ";");
      // A single stress vector applies to every face, so it is printed once instead of per face.
      if (_unit_stresses.Count == 1) {
        log.addInSameLine("Load(" +
          String.Format("{0:0.##}", kN_m2.toUnit(_unit_stresses[0].X * _unit_stresses_factor)) + "/" +
          String.Format("{0:0.##}", kN_m2.toUnit(_unit_stresses[0].Y * _unit_stresses_factor)) + "/" +
          String.Format("{0:0.##}", kN_m2.toUnit(_unit_stresses[0].Z * _unit_stresses_factor)) + ")" +
           kN_m2.unitB + ";");
      } else {
        log.addInSameLine("Loads");
        for (int i = 0; i < _unit_stresses.Count; i++) {
          log.add(" face " + i + ": (");
          log.addInSameLine(
          String.Format("{0:0.##}", kN_m2.toUnit(_unit_stresses[i].X * _unit_stresses_factor)) + "/" +
          String.Format("{0:0.##}", kN_m2.toUnit(_unit_stresses[i].Y * _unit_stresses_factor)) + "/" +
          String.Format("{0:0.##}", kN_m2.toUnit(_unit_stresses[i].Z * _unit_stresses_factor)) + ")");
        }
        log.addInSameLine(kN_m2.unitB + ";");
      }
      return log.message();
    }

    public override Color charColor() {
      return Color.Orange;
    }

    public override void Accept<T>(ModelLoadVisitor<T> v, T arg) {
      v.VisitMeshLoad(this, arg);
    }


  }
}

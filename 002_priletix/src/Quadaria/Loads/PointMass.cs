/*
 * A point mass with a density, tied to a node either by index or by position; every constructor
 * passes load case -1. Setting node_ind marks the index as set and clears the position flag.
 * Setting position marks the position as set. setNodeInd snaps a position to the nearest node
 * within limit_dist on a clone, then requires a node index inside the vertex list, throwing with
 * the point-mass number otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Quadaria.Geometry;
using Quadaria.Utilities;
using System.Runtime.Serialization;
using System.Drawing;
using Quadaria.Elements;
using Quadaria.Nodes;

namespace Quadaria.Loads {
  /// <summary>
  /// node with point-mass
  /// </summary>
  [DataContract]
  [Serializable]
  public class PointMass
    : Load {

    [DataMember]
    private Point3 _position;
    [DataMember]
    private double _mass;
    /// <summary>
    /// Nodowa gęstość masy.
    /// </summary>
    [DataMember]
    private double _rho;
    /// <summary>
    /// Nodowa gęstość masy.
    /// </summary>
    public double Rho { get { return _rho; } }
    [DataMember]
    private int _node_ind = -1;
    [DataMember]
    private bool _pos_set = false;
    [DataMember]
    private bool _node_ind_set = false;

    #region constructor
    public PointMass() : base(-1) {
    }

    /// <summary>
    /// Fields are copied directly rather than through the setters, so both flags keep the other's
    /// state.
    /// </summary>
    public PointMass(PointMass other) : base(-1) {
      _node_ind = other._node_ind;
      _position = other._position;
      _mass = other._mass;
      _rho = other._rho;
      _pos_set = other._pos_set;
      _node_ind_set = other._node_ind_set;
    }

    public PointMass(int ID, double m, double rho) : base(-1) {
      // Set through the property so that the index flag is raised.
      node_ind = ID;
      _mass = m;
      _rho = rho;
    }

    public PointMass(Point3 pos, double m, double rho) : base(-1) {
      // The property raises only the position flag; the index stays -1 until setNodeInd resolves
      // it.
      position = pos;
      _mass = m;
      _rho = rho;
    }
    #endregion

    public int node_ind {
      get { return _node_ind; }
      set {
        _node_ind = value;
        // An explicit index wins, so setNodeInd will not snap this mass by position again.
        _pos_set = false;
        _node_ind_set = true;
      }
    }

    public Point3 position {
      get { return _position; }
      set {
        _position = value;
        _pos_set = true;
      }
    }

    public bool indexSet {
      get { return _node_ind_set; }
    }
    public bool positionSet {
      get { return _pos_set; }
    }


    /// <returns>Returns the value of this point-mass.</returns>
    public double mass() { return _mass; }

    public override string toString() {
      UnitsConversionFactory uf = UnitsConversionFactories.Conv();
      UnitConversion kg = uf.kg();
      string str;
      // When both an index and a position exist, the index form is shown.
      if (indexSet)
        str = "Point-mass: PInd(" + node_ind + ") " +
          kg.toUnit(_mass) + kg.unitB;
      else
        str = "Point-mass: (" + position.ToString() + ") " +
          kg.toUnit(_mass) + kg.unitB;
      return str;
    }

    public override BoundingBox3 BoundingBox {
      get { return new BoundingBox3(0, 0, 0, 5, 5, 5); }
    }

    public override double maxAbsLoad() {
      // A fixed 1.0, whatever the mass.
      return 1.0;
    }

    /// <summary>
    /// Attaches the point-mass to a node: if a position is set, the nearest node
    /// within 'limit_dist' is looked up. Checks that the resulting node index
    /// lies within the bounds of 'vertices'.
    /// </summary>
    /// <param name="i">node counter to be printed in the exception message</param>
    public PointMass setNodeInd(int i, priletix.NKDTree nodes_tree, List<Node> vertices, double limit_dist) {
      PointMass pm = this;

      // Setting position after node_ind leaves both flags true, and the position is then snapped
      // again here.
      if (pm.positionSet) {
        int tmp = nodes_tree.snapIndex_isNear(pm.position.X, pm.position.Y, pm.position.Z, limit_dist);
        // -1 means no node lies within limit_dist of the position.
        if (tmp != -1) {
          // The clone is resolved, so this instance keeps its position and can be snapped again
          // against another node set.
          pm = (PointMass)pm.Clone();
          pm.node_ind = tmp;
        } else {
          string str =
            "Point-mass: Could not find node at (" +
            pm.position.X + "/" + pm.position.Y + "/" + pm.position.Z + ") where point-mass number " + i +
            " is attached.";
          throw new Exception(str);
        }
      }

      if (!pm.indexSet) {
        string str = "Point-mass number " + i + " is not attached to any node.";
        throw new Exception(str);
      }
      // With 10 vertices, only indices 0 through 9 pass.
      if ((pm.node_ind >= vertices.Count) || (pm.node_ind < 0)) {
        string str = "Point-mass number " + i + ": node-index " + pm.node_ind +
          " is out of permissible range.";
        throw new Exception(str);
      }
      return pm;
    }

    public override Color charColor() {
      return Color.DarkGreen;
    }

    public override void Accept<T>(ModelLoadVisitor<T> v, T arg) {
      v.VisitPointMassLoad(this, arg);
    }
  }
}

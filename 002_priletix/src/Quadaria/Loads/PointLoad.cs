using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;
using priletix;
using Node = Quadaria.Nodes.Node;
using Quadaria.Elements;
using Quadaria.Geometry;
using Quadaria.Nodes;
using Quadaria.Utilities;

namespace Quadaria.Loads
{
  /// <summary>
  /// Point load on a single node.
  /// </summary>
  [Serializable, DataContract]
  public class PointLoad : Load
  {
    #region data
    [DataMember]
    int _node_ind = -1;
    [DataMember]
    Point3 _position;
    [DataMember]
    public Vector3 force;
    [DataMember]
    public Vector3 moment;

    [DataMember]
    private bool _pos_set = false;
    [DataMember]
    private bool _node_ind_set = false;
    [DataMember]
    private bool _local = false;
    #endregion data

    public PointLoad() { }

    public PointLoad(PointLoad other) : base(other)
    {
      this._node_ind = other._node_ind;
      this._position = other._position;
      this.force = other.force;
      this.moment = other.moment;
      this._pos_set = other._pos_set;
      this._node_ind_set = other._node_ind_set;
      this._local = other._local;
    }

    /// <summary>
    /// constructor 
    /// </summary>
    /// <param name="ID">node ID</param>
    /// <param name="f">force</param>
    /// <param name="m">moment</param>
    public PointLoad(int ID, Vector3 f, Vector3 m, bool local)
    {
      this.node_ind = ID;
      this.force = f;
      this.moment = m;
      _local = local;
    }

    /// <summary>
    /// constructor 
    /// </summary>
    /// <param name="ID">node ID</param>
    /// <param name="f">force</param>
    /// <param name="m">moment</param>
    public PointLoad(int ID, Vector3 f, Vector3 m, int loadCase, bool local) : base(loadCase)
    {
      this.node_ind = ID;
      this.force = f;
      this.moment = m;
      _local = local;
    }

    public PointLoad(Point3 pos, Vector3 f, Vector3 m, int loadCase, bool local) : base(loadCase)
    {
      this.position = pos;
      this.force = f;
      this.moment = m;
      _local = local;
    }

    public PointLoad(int ID, Point3 pos, Vector3 f, Vector3 m, int loadCase, bool local) : base(loadCase)
    {
      this.node_ind = ID;
      this.position = pos;
      this.force = f;
      this.moment = m;
      _local = local;
    }

    public bool local => _local;
    public void makeGlobal()
    {
      _local = false;
    }


    /// <summary>
    /// node-index
    /// </summary>
    public int node_ind
    {
      get { return _node_ind; }
      // Setting an index clears the position flag, so a load is attached either by index or by
      // position, never both.
      set { _node_ind = value; _pos_set = false; _node_ind_set = true; }
    }
    /// <summary>
    /// location
    /// </summary>
    public Point3 position
    {
      get { return _position; }
      // Setting a position clears the index flag.
      set { _position = value; _pos_set = true; _node_ind_set = false; }
    }
    /// <summary>
    /// is a node index set?
    /// </summary>
    public bool indexSet => _node_ind_set;
    /// <summary>
    /// is a position set?
    /// </summary>
    public bool positionSet => _pos_set;

    /// <summary>
    /// scale load
    /// </summary>
    /// <param name="scale"></param>
    public object scaledBy(double scale)
    {
      // Clone is a memberwise copy, so force and moment are replaced with fresh vectors rather
      // than changed on the source.
      var tmp = (PointLoad)Clone();
      tmp.force = new Vector3(force * scale);
      tmp.moment = new Vector3(moment * scale);
      return tmp;
    }

    /// <summary>
    /// Text description for grasshopper
    /// </summary>
    /// <returns></returns>
    public override string toString()
    {
      UnitsConversionFactory ucf = UnitsConversionFactories.Conv();
      string ret;
      if (this.indexSet)
      {
        ret = "Point-load:" + node_ind.ToString() + ";";
      }
      else
      {
        UnitConversion uLength = ucf.m();
        // The position is printed through the metre conversion.
        ret = "Point-load:(" + uLength.toUnit(position).ToString() + ")" + uLength.unitB + ";";
      }
      UnitConversion uF = ucf.kN();
      UnitConversion uM = ucf.kNm();
      ret = ret + "F(" + uF.toUnit(force).ToString() + ")" + uF.unitB + ";";
      ret = ret + "M(" + uM.toUnit(moment).ToString() + ")" + uM.unitB + ";";
      ret = ret + "LC[" + this.loadcase.ToString() + "];";
      if (this.local)
      {
        ret += "local";
      }
      else
      {
        ret += "global";
      }
      return ret;
    }
    /// <summary>
    /// Is valid?
    /// </summary>
    public override bool IsValid
    {
      get
      {
        Vector3 check_force = this.force;
        return true;
      }
    }

    public override BoundingBox3 BoundingBox
    {
      get
      {
        return new BoundingBox3(0, 0, 0, 5, 5, 5);
      }
    }

    /// <summary>
    /// Overwrite node-index by nearest node
    /// </summary>
    /// <param name="i"></param>
    /// <param name="nodes_tree"></param>
    /// <param name="vertices"></param>
    /// <param name="limit_dist"></param>
    public PointLoad setNodeInd(int i, NKDTreeDupli nodes_tree, List<Node> vertices, double limit_dist)
    {
      // The load is returned unchanged when attached by index; only a position-based load is
      // cloned before reassignment.
      var tmp = this;
      if (tmp.positionSet)
      {
        // positions items will override node indices
        int node_i = nodes_tree.snapIndex_minConnect(position.X, position.Y, position.Z, limit_dist);
        if (node_i != -1)
        {
          tmp = (PointLoad)tmp.Clone();
          tmp.node_ind = node_i;
        }
        else
        { //error in case no node close enough to load
          var message = "Could not find node at (" + tmp.position.X.ToString() + "/" + tmp.position.Y.ToString() + "/" + tmp.position.Z.ToString() +
            ") where point-load number " + i.ToString() + " is attached.";
          throw new Exception(message);
        }
      }

      if (!tmp.indexSet)
      {
        var message = "Load number " + i.ToString() + " is not attached to any node.";
        throw new Exception(message);
      }

      // Valid node indices are 0 up to vertices.Count - 1.
      if (tmp.node_ind >= vertices.Count || tmp.node_ind < 0)
      {
        var message = "Load number " + i.ToString() + ": node-index " + tmp.node_ind.ToString() + " is out of permissible range.";
        throw new Exception(message);
      }

      return tmp;
    }

    /// <summary>
    /// color for forces
    /// </summary>
    /// <returns></returns>
    public override System.Drawing.Color charColor()
    {
      return System.Drawing.Color.Red;
    }
    /// <summary>
    /// color for moments
    /// </summary>
    /// <returns></returns>
    public System.Drawing.Color momentColor()
    {
      return System.Drawing.Color.DarkViolet;
    }

    public override double maxAbsLoad()
    {
      return Math.Max(force.Length, moment.Length);
    }

    /// <summary>
    /// Accepting a visitor.
    /// </summary>
    /// <typeparam name="T">Return type of the visitor result.</typeparam>
    /// <param name="v">Visitor calling the method.</param>
    /// <param name="arg">Argument to call the visitor with.</param>
    public override void Accept<T>(Loads.ModelLoadVisitor<T> v, T arg)
    {
      v.VisitPointLoad(this, arg);
    }

  }//end of class

}

/*
 * Maps unit loads given on a mesh onto a structural model as point loads on nodes and as uniformly
 * distributed loads on straight line elements. The constructor stores the mesh points, the element
 * ids and the mesh load set. calculateModelLoads then picks model nodes, samples points along the
 * selected line elements, puts all of them in one k-d tree, and splits each mesh load item evenly
 * among the tree points within the search radius. The sums become ploads and eloads, which stay
 * null until that method has run. ModelUnitLoadsNew differs only in how it chooses the node set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using priletix;
using Node = Quadaria.Nodes.Node;
using Quadaria.Elements;
using Quadaria.Geometry;
using Quadaria.Nodes;
using Quadaria.Utilities;


namespace Quadaria.Loads
{
  /// <summary>
  /// cross-codependent ploads and eloads
  /// </summary>
  [Serializable]
  public class ModelUnitLoads : ICloneable
  {
    /// <summary>
    /// Mesh points to snap to model nodes; when this list is empty, the base calculation loads
    /// every model node instead.
    /// </summary>
    private List<Point3> _node_pos;
    /// <summary>
    /// Element ids that are passed to the selector only when gen_type[1] of the mesh load is set.
    /// </summary>
    private List<String> _elem_ids;
    private MeshUnitLoad _mesh_unit_loads;
    protected IReadOnlyList<Point3> node_pos => _node_pos;
    protected IReadOnlyList<string> elem_ids => _elem_ids;
    public List<PointLoad> ploads => _ploads;
    public List<UniformlyDistLoad> eloads => _eloads;
    protected MeshUnitLoad mesh_unit_loads => _mesh_unit_loads;
    /// <summary>
    /// These read straight through to the stored mesh load, so they throw if the object was built
    /// with a null mesh load.
    /// </summary>
    public double area => _mesh_unit_loads.area;
    public LoadOrientation ld_type => _mesh_unit_loads.ld_type;
    public Vector3 res_unit_load => _mesh_unit_loads.res_unit_load;
    /// <summary>
    /// Running maximum that puts point-load magnitudes and per-length element-load magnitudes into
    /// one comparison.
    /// </summary>
    public double max_vertex_load => _max_vertex_load;

    /// <summary>
    /// Both lists stay null until calculateModelLoads runs, and each run replaces them with new
    /// lists.
    /// </summary>
    protected List<PointLoad> _ploads = null;
    protected List<UniformlyDistLoad> _eloads = null;
    protected double _max_vertex_load = 0;

    /// <summary>
    /// constructor for model unit loads
    /// </summary>
    /// <param name="node_pos">Points on the Mesh that are mapped onto the Model</param>
    /// <param name="elem_ids">the same mapping applied on lines on a Mesh</param>
    /// <param name="mesh_unit_loads">unit loads on the Mesh to be mapped on the model</param>
    public ModelUnitLoads(List<Point3> node_pos, List<string> elem_ids, MeshUnitLoad mesh_unit_loads)
    {
      _node_pos = node_pos;
      _elem_ids = elem_ids;
      _mesh_unit_loads = mesh_unit_loads;
    }

    /// <summary>
    /// Shallow-copy clone.
    /// </summary>
    /// <returns>Copy of Loads</returns>
    public virtual object Clone()
    {
      // MemberwiseClone copies references, so the clone shares the point list, the id list, the
      // mesh load and the result lists with this instance.
      return this.MemberwiseClone();
    }

    /// <summary>
    /// Hashes only the two list counts and the mesh load, so objects that Equals accepts get the
    /// same code; e.g. counts 2 and 1 with a mesh-load hash of 0 give ((269*47+2)*47+1)*47 =
    /// 27932852, and unchecked lets larger values wrap.
    /// </summary>
    public override int GetHashCode()
    {
      int id1 = _node_pos.Count;
      int id2 = _elem_ids.Count;
      int id3 = _mesh_unit_loads.GetHashCode();
      unchecked
      {
        int id = 269;
        id = (id * 47) + id1;
        id = (id * 47) + id2;
        id = (id * 47) + id3;
        return id;
      }
    }

    /// <summary>
    /// Requires the same mesh load by the != operator, then compares points coordinate by
    /// coordinate with exact double equality and ids position by position, so the same items in
    /// another order are not equal.
    /// </summary>
    public override bool Equals(Object obj)
    {
      var t_obj = obj as ModelUnitLoads;
      if (t_obj == null) { return false; }
      if (t_obj._mesh_unit_loads != this._mesh_unit_loads) { return false; }
      if (!(t_obj._node_pos.Count == this._node_pos.Count)) { return false; }
      if (!(t_obj._elem_ids.Count == this._elem_ids.Count)) { return false; }
      for (int i = 0; i < _node_pos.Count; i++)
      {
        if (!(t_obj._node_pos[i].X == this._node_pos[i].X)) { return false; }
        if (!(t_obj._node_pos[i].Y == this._node_pos[i].Y)) { return false; }
        if (!(t_obj._node_pos[i].Z == this._node_pos[i].Z)) { return false; }
      }
      for (int i = 0; i < _elem_ids.Count; i++)
      {
        if (t_obj._elem_ids[i] != this._elem_ids[i]) { return false; }
      }
      return true;
    }

    /// <summary>
    /// Distibute unit loads on model vertices
    /// </summary>
    /// <param name="nodes_tree">vertex tree</param>
    /// <param name="limit_dist">search radius for vertex tree</param>
    public virtual void calculateModelLoads(NKDTreeDupli nodes_tree, double limit_dist, List<Node> nodes, List<ModelElement> elems,
      ItemSelector element_selector)
    {

      // A negative radius is treated as its absolute value, both for the node snap and for the
      // tree search.
      limit_dist = Math.Abs(limit_dist);

      {
        // One tree holds every point that can receive load: chosen nodes first, then sampled line
        // points. nearest returns indices into tree_node_ind, so entry k belongs to the k-th
        // inserted point and names its slot in node_loads.
        NKDTree tree = new NKDTree(_node_pos.Count);
        List<Point3> tree_ver = new List<Point3>();
        List<int> tree_node_ind = new List<int>();

        List<int> elem_inds = new List<int>();
        // gen_type[1] enables element loads; without it no element is selected and no element slot
        // is created.
        if (_mesh_unit_loads.gen_type[1])
        {
          elem_inds = element_selector.select(_elem_ids);
        }

        // Capacity is only an estimate; line sample points share one slot per element, so they add
        // no entries.
        List<ModelUnitLoadsItem> node_loads = new List<ModelUnitLoadsItem>(_node_pos.Count + elem_inds.Count);

        // Number of leading node_loads entries that are node slots; element slots follow them.
        int node_load_count = 0;

        // gen_type[0] enables point loads on nodes.
        if (_mesh_unit_loads.gen_type[0])
        {
          if (_node_pos.Count != 0)
          {
            //node-loads from Mesh points
            node_load_count = _node_pos.Count;

            foreach (Point3 pos in _node_pos)
            {
              // -1 means no node lies within limit_dist; the first such point aborts the whole
              // calculation before ploads or eloads are reassigned.
              int node_i = nodes_tree.snapIndex_isNear(pos.X, pos.Y, pos.Z, limit_dist);
              //error in case no node close enough to point-load
              if (node_i != -1)
              {
                tree.insert(pos.X, pos.Y, pos.Z);
                tree_ver.Add(pos);
                tree_node_ind.Add(node_loads.Count);
                node_loads.Add(new ModelUnitLoadsItem(node_i, new Vector3()));
              }
              else
              { //exception
                var message = "Could not find node at (" + pos.X.ToString() + "/" + pos.Y.ToString() + "/" + pos.Z.ToString() +
                  ") where point-load is to be attached.";
                throw new Exception(message);
              }
            }
          }
          else
          {
            //node-loads from all model-vertices
            node_load_count = nodes.Count;
            // With no mesh points given, every model node becomes a slot, and the slot stores
            // node.ind.
            foreach (Node node in nodes)
            {
              tree.insert(node.pos.X, node.pos.Y, node.pos.Z);
              tree_ver.Add(node.pos);
              tree_node_ind.Add(node_loads.Count);
              node_loads.Add(new ModelUnitLoadsItem(node.ind, new Vector3()));
            }
          }
        }

        // Sample spacing along lines is a third of the mesh's mean edge length, e.g. a mean edge
        // of 0.6 gives 0.198.
        double eload_spacing = _mesh_unit_loads.mean_edge_length * 0.33;
        double rad = eload_spacing * 0.00000001; //radius for interior puncts of a line
        foreach (int elem_i in elem_inds)
        {
          var line = elems[elem_i] as ModelElementStraightLine;
          // Selected elements that are not straight lines get no sample points and no slot, so
          // they receive no element load.
          if (line == null) continue;

          // additional nodes along straight-line-elements
          List<Point3> pts = line.pointsOnAxis(nodes, eload_spacing, rad);
          foreach (Point3 pt in pts)
          {
            tree.insert(pt.X, pt.Y, pt.Z);
            tree_ver.Add(pt);
            // Every sample point of one line maps to the slot that the next Add creates: with five
            // slots already present, all points of this line map to index 5.
            tree_node_ind.Add(node_loads.Count);
          }
          // The slot stores the element index, not a node index; the element-load pass below uses
          // it to look up the element, and the slot is added even when pts is empty.
          node_loads.Add(new ModelUnitLoadsItem(elem_i, new Vector3()));
        }
        // order is called once, after every insert and before any nearest query.
        tree.order();

        //distribute unit-loads to nodes
        foreach (MeshUnitLoadsItem mul in _mesh_unit_loads.loads_items)
        {
          // Each mesh load item is split evenly among the tree points in range, e.g. a load of 12
          // with three points in range adds 4 to each. Points of one line all add to that line's
          // slot, and an item with no point in range contributes nothing.
          VectInt connected_nodes = tree.nearest(mul.position.X, mul.position.Y, mul.position.Z, limit_dist);
          foreach (int li in connected_nodes)
          {
            node_loads[tree_node_ind[li]].load += mul.load / connected_nodes.Count;
          }
        }

        bool compute_local_loads = _mesh_unit_loads.ld_type == LoadOrientation.local;

        //build node-loads
        _ploads = new List<PointLoad>();
        if (_mesh_unit_loads.gen_type[0])
        {
          //node-loads
          for (int i = 0; i < node_load_count; i++)
          {
            var nl = node_loads[i];
            // Slots that collected no load produce no point load.
            if (nl.load.SquareLength == 0) continue;
            _ploads.Add(new Mesh_PointLoad(nl.ind, nodes[nl.ind].pos, nl.load, 0, compute_local_loads));
            _max_vertex_load = _max_vertex_load > nl.load.Length ? _max_vertex_load : nl.load.Length;
          }
        }

        //built element loads - mesh-loads
        _eloads = new List<UniformlyDistLoad>();
        // Element slots follow the node slots when node loads are generated; otherwise node_loads
        // holds only element slots, starting at 0.
        int eload_begin = 0;
        if (_mesh_unit_loads.gen_type[0])
        {
          eload_begin = node_load_count;
        }

        for (int i = eload_begin; i < node_loads.Count; i++)
        {
          var el = node_loads[i];
          if (el.load.SquareLength == 0) continue;
          // The accumulated force divided by the characteristic length gives a load per length,
          // e.g. 6 over a length of 3 gives 2; zero-length elements are skipped before the
          // division.
          double length = elems[el.ind].characteristic_length(nodes);
          if (length == 0) continue;
          var el_load = el.load / length;

          if (compute_local_loads)
          {
            //element load in local coordinates
            var st_line = elems[el.ind] as ModelElementStraightLine;
            if (st_line != null)
            {
              // Element slots come only from straight lines, so this cast succeeds. Dot products
              // with the three local axes re-express the global vector in the line's local frame.
              Vector3[] st_line_LCS = st_line.localCoSys(nodes);
              double local_X = st_line_LCS[0] * el_load;
              double local_Y = st_line_LCS[1] * el_load;
              double local_Z = st_line_LCS[2] * el_load;
              el_load = new Vector3(local_X, local_Y, local_Z);
            }
          }
          // The per-length value, not the total, takes part in the running maximum.
          _max_vertex_load = _max_vertex_load > el_load.Length ? _max_vertex_load : el_load.Length;
          if (compute_local_loads)
          {
            // The orientation tag follows ld_type, so it matches whether the components were
            // transformed above.
            _eloads.Add(new Mesh_UniformlyDistLoad(el.ind, el_load, LoadOrientation.local, 0));
          }
          else
          {
            _eloads.Add(new Mesh_UniformlyDistLoad(el.ind, el_load, LoadOrientation.global, 0));
          }
        }
        return;
      }
    }
  }//end of class ModelUnitLoads

  /// <summary>
  /// cross-codependent ploads and eloads
  /// </summary>
  [Serializable]
  public class ModelUnitLoadsNew : ModelUnitLoads
  {
    /// <summary>
    /// constructor for model unit loads
    /// </summary>
    /// <param name="node_pos">Points on the Mesh that are mapped onto the Model</param>
    /// <param name="elem_ids">the same mapping applied on lines on a Mesh</param>
    /// <param name="mesh_unit_loads">unit loads on the Mesh to be mapped on the model</param>
    public ModelUnitLoadsNew(List<Point3> node_pos, List<String> elem_ids, MeshUnitLoad mesh_unit_loads) :
      base(node_pos, elem_ids, mesh_unit_loads)
    {
    }

    /// <summary>
    /// Distibute unit loads on model vertices
    /// </summary>
    /// <param name="nodes_tree">vertex tree</param>
    /// <param name="limit_dist">search radius for vertex tree</param>
    public override void calculateModelLoads(NKDTreeDupli nodes_tree, double limit_dist, List<Node> nodes, List<ModelElement> elems,
      ItemSelector element_selector)
    {

      // Runs the same steps as the base method except the node selection block, and reads the
      // state through the protected accessors.
      limit_dist = Math.Abs(limit_dist);

      {
        NKDTree tree = new NKDTree(node_pos.Count);
        List<Point3> tree_ver = new List<Point3>();
        List<int> tree_node_ind = new List<int>();

        List<int> elem_inds = new List<int>();
        if (mesh_unit_loads.gen_type[1])
        {
          elem_inds = element_selector.select(elem_ids);
        }

        List<ModelUnitLoadsItem> node_loads = new List<ModelUnitLoadsItem>(node_pos.Count + elem_inds.Count);



        int node_load_count = 0;
        {
          // Collects distinct node indices from the snapped mesh points and from the nodes of
          // every selected element, so a node that two elements share is loaded once.
          HashSet<int> node_inds = new HashSet<int>();
          if (mesh_unit_loads.gen_type[0])
          {
            // node-loads from Mesh points
            foreach (Point3 pos in node_pos)
            {
              // An unmatched mesh point throws before any result list is replaced, as in the base
              // method.
              int node_i = nodes_tree.snapIndex_isNear(pos.X, pos.Y, pos.Z, limit_dist);
              // error in case no node close enough to point-load
              if (node_i != -1)
              {
                node_inds.Add(node_i);
              }
              else
              { //exception
                var message = "Could not find node at (" + pos.X.ToString() + "/" + pos.Y.ToString() + "/" + pos.Z.ToString() +
                  ") where point-load is to be attached.";
                throw new Exception(message);
              }
            }
            // seeking ModelElement nodes
            foreach (int elem_i in elem_inds)
            {
              // Element end nodes join the set only when node loads are enabled, since this loop
              // sits inside the gen_type[0] branch.
              foreach (int node_i in elems[elem_i].node_inds)
              {
                node_inds.Add(node_i);
              }
            }

            List<Node> nodes_tmp = new List<Node>(node_inds.Count);
            // The slot order of the nodes follows the enumeration order of the HashSet.
            foreach (int node_i in node_inds.ToList())
            {
              nodes_tmp.Add(nodes[node_i]);
            }
            // When there are no mesh points and no element nodes, every model node is loaded, as
            // in the base method.
            if (nodes_tmp.Count == 0) nodes_tmp = nodes;

            node_load_count = nodes_tmp.Count;
            foreach (Node node in nodes_tmp)
            {
              tree.insert(node.pos.X, node.pos.Y, node.pos.Z);
              tree_ver.Add(node.pos);
              tree_node_ind.Add(node_loads.Count);
              node_loads.Add(new ModelUnitLoadsItem(node.ind, new Vector3()));
            }
          }
        }

        double eload_spacing = mesh_unit_loads.mean_edge_length * 0.33;
        double rad = eload_spacing * 0.00000001; //radius for interior puncts of a line
        foreach (int elem_i in elem_inds)
        {
          var line = elems[elem_i] as ModelElementStraightLine;
          if (line == null) continue;

          // additional nodes along straight-line-elements
          List<Point3> pts = line.pointsOnAxis(nodes, eload_spacing, rad);
          foreach (Point3 pt in pts)
          {
            tree.insert(pt.X, pt.Y, pt.Z);
            tree_ver.Add(pt);
            tree_node_ind.Add(node_loads.Count);
          }
          node_loads.Add(new ModelUnitLoadsItem(elem_i, new Vector3()));
        }
        tree.order();

        //distribute unit-loads to nodes
        foreach (MeshUnitLoadsItem mul in mesh_unit_loads.loads_items)
        {
          VectInt connected_nodes = tree.nearest(mul.position.X, mul.position.Y, mul.position.Z, limit_dist);
          foreach (int li in connected_nodes)
          {
            node_loads[tree_node_ind[li]].load += mul.load / connected_nodes.Count;
          }
        }

        bool compute_local_loads = mesh_unit_loads.ld_type == LoadOrientation.local;

        //build node-loads
        _ploads = new List<PointLoad>();
        if (mesh_unit_loads.gen_type[0])
        {
          //node-loads
          for (int i = 0; i < node_load_count; i++)
          {
            var nl = node_loads[i];
            if (nl.load.SquareLength == 0) continue;
            ploads.Add(new Mesh_PointLoad(nl.ind, nodes[nl.ind].pos, nl.load, 0, compute_local_loads));
            _max_vertex_load = max_vertex_load > nl.load.Length ? max_vertex_load : nl.load.Length;
          }
        }

        //built element loads - mesh-loads
        _eloads = new List<UniformlyDistLoad>();
        int eload_begin = 0;
        if (mesh_unit_loads.gen_type[0])
        {
          eload_begin = node_load_count;
        }

        for (int i = eload_begin; i < node_loads.Count; i++)
        {
          var el = node_loads[i];
          if (el.load.SquareLength == 0) continue;
          double length = elems[el.ind].characteristic_length(nodes);
          if (length == 0) continue;
          var el_load = el.load / length;

          if (compute_local_loads)
          {
            //element load in local coordinates
            var st_line = elems[el.ind] as ModelElementStraightLine;
            if (st_line != null)
            {
              Vector3[] st_line_LCS = st_line.localCoSys(nodes);
              double local_X = st_line_LCS[0] * el_load;
              double local_Y = st_line_LCS[1] * el_load;
              double local_Z = st_line_LCS[2] * el_load;
              el_load = new Vector3(local_X, local_Y, local_Z);
            }
          }
          _max_vertex_load = max_vertex_load > el_load.Length ? max_vertex_load : el_load.Length;
          if (compute_local_loads)
          {
            eloads.Add(new Mesh_UniformlyDistLoad(el.ind, el_load, LoadOrientation.local, 0));
          }
          else
          {
            eloads.Add(new Mesh_UniformlyDistLoad(el.ind, el_load, LoadOrientation.global, 0));
          }
        }
        return;
      }
    }
  }//end of class ModelUnitLoadsNew
}

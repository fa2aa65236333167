/*
 * Describes where an element lies in one of two interchangeable forms: a list of coordinates or a
 * list of node indexes. Both forms answer the same queries. The point form turns into indexes by
 * snapping each point in the kd-tree, and the index form checks its indexes against the tree, node
 * or point count before mapping them. Any failure logs a message and returns an empty list, so
 * callers detect it by count. A form that cannot answer a query without context returns an empty
 * list or its own stored data.
 */
using System;
using System.Collections.Generic;
using Quadaria.Geometry;
using priletix;
using Node = Quadaria.Nodes.Node;
using Quadaria.Models;
using Quadaria.Nodes;
using Quadaria.Utilities;

namespace Quadaria.Elements
{

    [Serializable]
    public class BuilderElementPositionByPoints : IBuilderElementPosition
    {
        //--CONSTRUCTION
        public BuilderElementPositionByPoints(IReadOnlyList<Point3> points) { points_ = points; }

        //--QUERIES
        public bool UniqueEndpoints()
        {
            // Endpoints count as unique only with at least two entries whose first and last
            // differ, so a single point or a closed list such as [A, B, A] gives false.
            if (points_.Count > 1)
                if (points_[0] != points_[points_.Count - 1])
                    return true;
            return false;
        }
        public override string ToString()
        {
            // An empty list prints placeholders instead of indexing into it.
            if (points_.Count == 0) return "from:(?) to:(?);";
            var from_to = $"from:{points_[0]} to:{points_[points_.Count - 1]}";
            string via = "";
            for (var i = 2; i < points_.Count; i++) via += points_[i].ToString();
            if (via == "") return from_to + ";";
            return from_to + $" via:{via};";
        }

        //--INTERFACE-METHODS
        public IReadOnlyList<int> Indexes()
        {
            return new List<int>();
        }
        /// <summary>
        /// Each point is snapped with snapIndex_minConnect; a negative result means the tree holds
        /// no nodes yet. The first such point aborts the whole call and drops the indexes gathered
        /// so far, so callers see an empty list.
        /// </summary>
        public IReadOnlyList<int> Indexes(priletix.NKDTreeDupli kdtree, MessageLogger logger)
        {
            List<int> inds = new List<int>(points_.Count);
            foreach (Point3 p in points_)
            {
                int i = kdtree.snapIndex_minConnect(p.X, p.Y, p.Z);
                if (i < 0)
                {
                    logger.add("Vertex (" + p.X + "/" + p.Y + "/" + p.Z + ") is not part of the model because no nodes have been added yet.");
                    return new List<int>(); ;
                }
                inds.Add(i);
            }
            return inds;
        }
        public IReadOnlyList<Point3> Points() { return points_; }
        /// <summary>
        /// The stored coordinates are returned as they are; the supplied nodes and logger play no
        /// part.
        /// </summary>
        public IReadOnlyList<Point3> Points(IReadOnlyList<Node> nodes, MessageLogger logger) { return points_; }
        public IReadOnlyList<Point3> Points(IReadOnlyList<Point3> points, MessageLogger logger) { return points_; }
        //--FIELDS
        private readonly IReadOnlyList<Point3> points_;
    }

    // ==========================================================

    [Serializable]
    public class BuilderElementPositionByIndexes : IBuilderElementPosition
    {
        //--CONSTRUCTION
        public BuilderElementPositionByIndexes(IReadOnlyList<int> Indexes) { indexes_ = Indexes; }

        //--QUERIES
        public bool UniqueEndpoints()
        {
            if (indexes_.Count > 1)
                if (indexes_[0] != indexes_[indexes_.Count - 1])
                    return true;
            return false;
        }

        public override string ToString()
        {
            if (indexes_.Count == 0) return "from:(?) to:(?);";
            var from_to = $"from:({indexes_[0]}) to:({indexes_[indexes_.Count - 1]})";
            string via = "";
            for (var i = 2; i < indexes_.Count; i++) via += indexes_[i].ToString();
            if (via == "") return from_to + ";";
            return from_to + $" via:({via});";
        }
        //--INTERFACE-METHODS
        public IReadOnlyList<int> Indexes() { return indexes_; }
        /// <summary>
        /// Each index must lie in [0, numberOfPoints) and is then mapped through kdtree.snapIndex.
        /// With 5 tree points, index 5 or -1 logs a message and returns an empty list, even if
        /// earlier indexes were valid.
        /// </summary>
        public IReadOnlyList<int> Indexes(priletix.NKDTreeDupli kdtree, MessageLogger logger)
        {
            List<int> inds = new List<int>(indexes_.Count);
            foreach (int i in indexes_)
            {
                if (i >= kdtree.numberOfPoints() || i < 0)
                {
                    logger.add("node-index " + i + " is out of permissible range.");
                    return new List<int>(); ;
                }
                inds.Add(kdtree.snapIndex(i));
            }
            return inds;
        }
        public IReadOnlyList<Point3> Points() { return new List<Point3>(); }

        /// <summary>
        /// Looks up each node's pos by index, checking against nodes.Count; one bad index empties
        /// the whole result.
        /// </summary>
        public IReadOnlyList<Point3> Points(IReadOnlyList<Node> nodes, MessageLogger logger)
        {
            List<Point3> points = new List<Point3>(indexes_.Count);
            foreach (int i in indexes_)
            {
                if (i >= nodes.Count || i < 0)
                {
                    logger.add("node-index " + i + " is out of permissible range.");
                    return new List<Point3>();
                }
                points.Add(nodes[i].pos);
            }
            return points;
        }
        /// <summary>
        /// Same lookup against a plain point list, with the range taken from points.Count.
        /// </summary>
        public IReadOnlyList<Point3> Points(IReadOnlyList<Point3> points, MessageLogger logger)
        {
            List<Point3> out_points = new List<Point3>(indexes_.Count);
            foreach (int i in indexes_)
            {
                if (i >= points.Count || i < 0)
                {
                    logger.add("node-index " + i + " is out of permissible range.");
                    return new List<Point3>();
                }
                out_points.Add(points[i]);
            }
            return out_points;
        }
        //--FIELDS
        private readonly IReadOnlyList<int> indexes_;
    }
} // namespace Quadaria.Elements

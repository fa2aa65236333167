using System.Collections.Generic;
using Quadaria.Geometry;
using Quadaria.Utilities;
using Node = Quadaria.Nodes.Node;

namespace Quadaria.Elements
{
  /// <summary>
  /// Position of a BuilderElement: given either by points or by node indexes. Implemented by
  /// BuilderElementPosition, BuilderElementPositionByPoints and BuilderElementPositionByIndexes.
  /// </summary>
  public interface IBuilderElementPosition
  {
    /// <summary>
    /// True if there are at least two points (indexes) and the first differs from the last.
    /// </summary>
    bool UniqueEndpoints();

    /// <summary>
    /// The node indexes; empty if the position is given by points.
    /// </summary>
    IReadOnlyList<int> Indexes();

    /// <summary>
    /// The node indexes snapped against the model's kd-tree; empty on failure (logged).
    /// </summary>
    IReadOnlyList<int> Indexes(priletix.NKDTreeDupli kdtree, MessageLogger logger);

    /// <summary>
    /// The points; empty if the position is given by indexes.
    /// </summary>
    IReadOnlyList<Point3> Points();

    /// <summary>
    /// The points, with indexes resolved against the given nodes; empty on failure (logged).
    /// </summary>
    IReadOnlyList<Point3> Points(IReadOnlyList<Node> nodes, MessageLogger logger);

    /// <summary>
    /// The points, with indexes resolved against the given points; empty on failure (logged).
    /// </summary>
    IReadOnlyList<Point3> Points(IReadOnlyList<Point3> points, MessageLogger logger);
  }
}

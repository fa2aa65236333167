using System.Collections.Generic;
using Quadaria.Geometry;

namespace Quadaria.Elements
{
  /// <summary>
  /// Read access to the orientation data of a BuilderElement. Implemented by
  /// BuilderElementOrientation and its subclasses; changes go through Writer.
  /// </summary>
  public interface IBuilderElementOrientation
  {
    /// <summary>
    /// The first rotation angle about the local x-axis [rad]; 0 if none is given.
    /// </summary>
    double Alpha { get; }

    /// <summary>
    /// The rotation angles, one per segment.
    /// </summary>
    IReadOnlyList<double> AlphaList { get; }

    /// <summary>
    /// True if no alpha and no orientation vector is given.
    /// </summary>
    bool IsDefault { get; }

    /// <summary>
    /// A writer holding a copy of this orientation data; its Reader gives the changed orientation.
    /// </summary>
    IBuilderElementOrientationWriter Writer { get; }

    Vector3? XOri { get; }
    IReadOnlyList<Vector3> XOriList { get; }

    bool YOriGiven { get; }
    Vector3? YOri { get; }

    bool ZOriGiven { get; }
    Vector3? ZOri { get; }
    IReadOnlyList<Vector3> ZOriList { get; }

    /// <summary>
    /// The local x-, y- and z-axis of segment segment_ind of an element at position elem_pos.
    /// </summary>
    Vector3[] CooSys(IBuilderElementPosition elem_pos, int segment_ind = 0);
  }

  /// <summary>
  /// Write access to a copy of the orientation data of a BuilderElement; Reader turns the
  /// written data into a new orientation.
  /// </summary>
  public interface IBuilderElementOrientationWriter
  {
    double Alpha { set; }

    Vector3? XOri { set; }
    List<Vector3> XOriList { set; }

    Vector3? YOri { set; }

    Vector3? ZOri { set; }
    List<Vector3> ZOriList { set; }

    /// <summary>
    /// The orientation made from the written data.
    /// </summary>
    IBuilderElementOrientation Reader { get; }
  }
}

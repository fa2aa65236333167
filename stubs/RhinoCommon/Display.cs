// Stand-in for RhinoCommon (the CAD host's SDK): viewport drawing types; every draw call is a no-op. Not the real library.
using System.Collections.Generic;
using System.Drawing;
using Rhino.DocObjects;
using Rhino.Geometry;

namespace Rhino.Display
{
  /// <summary>Inert display pipeline: drawing does nothing.</summary>
  public class DisplayPipeline
  {
    public void DrawLine(Line line, Color color) { }
    public void DrawLine(Line line, Color color, int thickness) { }
    public void DrawLine(Point3d from, Point3d to, Color color) { }
    public void DrawArrow(Line line, Color color) { }
    public void DrawArrows(IEnumerable<Line> lines, Color color) { }
    public void DrawCircle(Circle circle, Color color, int thickness) { }
    public void DrawSphere(Sphere sphere, Color color) { }
    public void Draw2dText(string text, Color color, Point2d screenCoordinate, bool middleJustified, int height) { }
  }

  /// <summary>Inert viewport: it has no camera, so every coordinate change is the identity.</summary>
  public class RhinoViewport
  {
    public Transform GetTransform(CoordinateSystem sourceSystem, CoordinateSystem destinationSystem)
    {
      return Transform.Identity;
    }
  }
}

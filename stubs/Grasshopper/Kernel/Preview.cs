// Stand-in for Grasshopper (the host of the plug-in): viewport preview and baking interfaces and
// their argument types. Nothing is drawn or baked by the stand-in itself; not the real library.
using System;
using System.Collections.Generic;
using System.Drawing;
using Rhino;
using Rhino.Display;
using Rhino.DocObjects;
using Rhino.Geometry;

namespace Grasshopper.Kernel
{
  public interface IGH_PreviewArgs
  {
    DisplayPipeline Display { get; }
    RhinoViewport Viewport { get; }
    Color WireColour { get; }
    Color WireColour_Selected { get; }
    int DefaultCurveThickness { get; }
  }

  /// <summary>Preview arguments a test can build around the inert display of the RhinoCommon stand-in.</summary>
  public class GH_PreviewArgs : IGH_PreviewArgs
  {
    public GH_PreviewArgs() : this(new DisplayPipeline(), new RhinoViewport()) { }
    public GH_PreviewArgs(DisplayPipeline display, RhinoViewport viewport) { Display = display; Viewport = viewport; }
    public DisplayPipeline Display { get; }
    public RhinoViewport Viewport { get; }
    public Color WireColour { get; set; } = Color.FromArgb(150, 0, 0);
    public Color WireColour_Selected { get; set; } = Color.FromArgb(0, 150, 0);
    public int DefaultCurveThickness { get; set; } = 2;
  }

  public interface IGH_PreviewObject
  {
    bool Hidden { get; set; }
    bool IsPreviewCapable { get; }
    BoundingBox ClippingBox { get; }
    void DrawViewportWires(IGH_PreviewArgs args);
    void DrawViewportMeshes(IGH_PreviewArgs args);
  }

  public class GH_PreviewWireArgs
  {
    public GH_PreviewWireArgs(RhinoViewport viewport, DisplayPipeline pipeline, Color color, int thickness)
    { Viewport = viewport; Pipeline = pipeline; Color = color; Thickness = thickness; }
    public RhinoViewport Viewport { get; }
    public DisplayPipeline Pipeline { get; }
    public Color Color { get; }
    public int Thickness { get; }
  }

  public class GH_PreviewMeshArgs
  {
    public GH_PreviewMeshArgs(RhinoViewport viewport, DisplayPipeline pipeline, Color color)
    { Viewport = viewport; Pipeline = pipeline; Color = color; }
    public RhinoViewport Viewport { get; }
    public DisplayPipeline Pipeline { get; }
    public Color Color { get; }
  }

  public interface IGH_PreviewData
  {
    BoundingBox ClippingBox { get; }
    void DrawViewportWires(GH_PreviewWireArgs args);
    void DrawViewportMeshes(GH_PreviewMeshArgs args);
  }

  public interface IGH_BakeAwareObject
  {
    bool IsBakeCapable { get; }
    void BakeGeometry(RhinoDoc doc, List<Guid> obj_ids);
    void BakeGeometry(RhinoDoc doc, ObjectAttributes att, List<Guid> obj_ids);
  }

  public interface IGH_BakeAwareData
  {
    bool BakeGeometry(RhinoDoc doc, ObjectAttributes att, out Guid obj_guid);
  }
}

// Stand-in for Grasshopper (the host of the plug-in): viewport preview and baking interfaces and
// their argument types. Nothing is drawn or baked by the stand-in itself; not the real library.
using System;
using System.Collections.Generic;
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
  }

  public interface IGH_PreviewObject
  {
    bool Hidden { get; set; }
    bool IsPreviewCapable { get; }
    BoundingBox ClippingBox { get; }
    void DrawViewportWires(IGH_PreviewArgs args);
    void DrawViewportMeshes(IGH_PreviewArgs args);
  }

  /// <summary>Only named by the plug-in's IGH_PreviewData members; nothing in it is called.</summary>
  public class GH_PreviewWireArgs { }

  /// <summary>Only named by the plug-in's IGH_PreviewData members; nothing in it is called.</summary>
  public class GH_PreviewMeshArgs { }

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

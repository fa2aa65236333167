// Stand-in for Grasshopper (the host of the plug-in): canvas, attributes and drawing helpers.
// All inert: there is no canvas here; layout keeps plain rectangles and nothing is painted.
// Not the real library.
using System;
using System.Drawing;
using System.Windows.Forms;
using Grasshopper.GUI;
using Grasshopper.GUI.Canvas;
using Grasshopper.Kernel;

namespace Grasshopper.GUI.Canvas
{
  public enum GH_CanvasChannel { Groups = 0, Wires = 10, Objects = 20, Overlay = 30, First = Groups, Last = Overlay }
  public enum GH_ObjectResponse { Ignore = 0, Capture = 1, Release = 2, Handled = 3 }
  public enum GH_Palette { Normal, Hidden, Locked, Warning, Error, White, Grey, Black, Pink, Blue, Brown, Transparent, Grey_Black }

  public class GH_Viewport
  {
    public float Zoom { get; set; } = 1f;
    public float Tx { get; set; }
    public float Ty { get; set; }
    public bool IsVisible(ref RectangleF rec, float padding) => true;
  }

  /// <summary>Inert canvas (not a control: nothing is shown).</summary>
  public class GH_Canvas
  {
    public GH_Viewport Viewport { get; } = new GH_Viewport();
    public GH_Document Document { get; set; }
    public Graphics Graphics { get; set; }
    public PointF CursorCanvasPosition { get; set; }
    public bool IsDocument => Document != null;
    public void Refresh() { }
    public void Invalidate() { }
  }

  /// <summary>A rounded box with optional text; Render draws nothing.</summary>
  public class GH_Capsule : IDisposable
  {
    private GH_Capsule(RectangleF box, GH_Palette palette) { Box = box; Palette = palette; }

    public static GH_Capsule CreateCapsule(RectangleF box, GH_Palette palette) => new GH_Capsule(box, palette);
    public static GH_Capsule CreateCapsule(RectangleF box, GH_Palette palette, int radius, int highlight) => new GH_Capsule(box, palette);
    public static GH_Capsule CreateTextCapsule(RectangleF box, RectangleF textbox, GH_Palette palette, string text) =>
      new GH_Capsule(box, palette) { Text = text, TextBox = textbox };
    public static GH_Capsule CreateTextCapsule(RectangleF box, RectangleF textbox, GH_Palette palette, string text, int radius, int highlight) =>
      new GH_Capsule(box, palette) { Text = text, TextBox = textbox };
    public static GH_Capsule CreateTextCapsule(RectangleF box, RectangleF textbox, GH_Palette palette, string text, Font font, int radius, int highlight) =>
      new GH_Capsule(box, palette) { Text = text, TextBox = textbox, Font = font };

    public RectangleF Box { get; }
    public RectangleF TextBox { get; private set; }
    public GH_Palette Palette { get; set; }
    public string Text { get; set; }
    public Font Font { get; set; }

    public void Render(Graphics graphics, Color colour) { }
    public void Render(Graphics graphics, bool selected, bool locked, bool hidden) { }
    public void Dispose() { }
  }
}

namespace Grasshopper.GUI
{
  /// <summary>A mouse event on the canvas.</summary>
  public class GH_CanvasMouseEvent
  {
    public GH_CanvasMouseEvent(GH_Viewport viewport, MouseEventArgs e)
    {
      WinFormsEventArgs = e;
      Button = e.Button; Clicks = e.Clicks; ControlLocation = e.Location;
      CanvasLocation = new PointF(e.X / viewport.Zoom - viewport.Tx, e.Y / viewport.Zoom - viewport.Ty);
    }
    public GH_CanvasMouseEvent(PointF canvasLocation, MouseButtons button, int clicks)
    {
      CanvasLocation = canvasLocation; Button = button; Clicks = clicks;
      ControlLocation = Point.Round(canvasLocation);
      WinFormsEventArgs = new MouseEventArgs(button, clicks, ControlLocation.X, ControlLocation.Y, 0);
    }
    public PointF CanvasLocation { get; }
    public float CanvasX => CanvasLocation.X;
    public float CanvasY => CanvasLocation.Y;
    public Point ControlLocation { get; }
    public MouseButtons Button { get; }
    public int Clicks { get; }
    public MouseEventArgs WinFormsEventArgs { get; }
  }
}

namespace Grasshopper.Kernel
{
  public interface IGH_Attributes
  {
    IGH_DocumentObject DocObject { get; }
    IGH_Attributes Parent { get; set; }
    RectangleF Bounds { get; set; }
    PointF Pivot { get; set; }
    bool Selected { get; set; }
    bool IsTopLevel { get; }
    IGH_Attributes GetTopLevel { get; }
    Guid InstanceGuid { get; }
    bool HasInputGrip { get; }
    bool HasOutputGrip { get; }
    PointF InputGrip { get; }
    PointF OutputGrip { get; }
    void ExpireLayout();
    void PerformLayout();
    bool IsPickRegion(PointF point);
    void RenderToCanvas(GH_Canvas canvas, GH_CanvasChannel channel);
    GH_ObjectResponse RespondToMouseDown(GH_Canvas sender, GH_CanvasMouseEvent e);
    GH_ObjectResponse RespondToMouseUp(GH_Canvas sender, GH_CanvasMouseEvent e);
    GH_ObjectResponse RespondToMouseMove(GH_Canvas sender, GH_CanvasMouseEvent e);
    GH_ObjectResponse RespondToMouseDoubleClick(GH_Canvas sender, GH_CanvasMouseEvent e);
  }

  /// <summary>Base of the attributes (the canvas side of an object): layout and mouse hooks, inert.</summary>
  public class GH_Attributes<T> : IGH_Attributes where T : IGH_DocumentObject
  {
    private bool m_layoutExpired = true;

    public GH_Attributes(T owner) { Owner = owner; }

    public T Owner { get; }
    public IGH_DocumentObject DocObject => Owner;
    public IGH_Attributes Parent { get; set; }
    public virtual RectangleF Bounds { get; set; } = new RectangleF(0, 0, 100, 40);
    public virtual PointF Pivot { get; set; }
    public virtual bool Selected { get; set; }
    public bool IsTopLevel => Parent == null;
    public IGH_Attributes GetTopLevel => Parent == null ? this : Parent.GetTopLevel;
    public Guid InstanceGuid => Owner == null ? Guid.Empty : Owner.InstanceGuid;
    public virtual bool HasInputGrip => false;
    public virtual bool HasOutputGrip => false;
    public virtual PointF InputGrip => new PointF(Bounds.Left, (Bounds.Top + Bounds.Bottom) / 2);
    public virtual PointF OutputGrip => new PointF(Bounds.Right, (Bounds.Top + Bounds.Bottom) / 2);

    public virtual void ExpireLayout() => m_layoutExpired = true;
    public void PerformLayout() { if (m_layoutExpired) Layout(); m_layoutExpired = false; }
    protected virtual void Layout() { }
    public virtual bool IsPickRegion(PointF point) => Bounds.Contains(point);

    public void RenderToCanvas(GH_Canvas canvas, GH_CanvasChannel channel) => Render(canvas, canvas?.Graphics, channel);
    protected virtual void Render(GH_Canvas canvas, Graphics graphics, GH_CanvasChannel channel) { }

    public virtual GH_ObjectResponse RespondToMouseDown(GH_Canvas sender, GH_CanvasMouseEvent e) => GH_ObjectResponse.Ignore;
    public virtual GH_ObjectResponse RespondToMouseUp(GH_Canvas sender, GH_CanvasMouseEvent e) => GH_ObjectResponse.Ignore;
    public virtual GH_ObjectResponse RespondToMouseMove(GH_Canvas sender, GH_CanvasMouseEvent e) => GH_ObjectResponse.Ignore;
    public virtual GH_ObjectResponse RespondToMouseDoubleClick(GH_Canvas sender, GH_CanvasMouseEvent e) => GH_ObjectResponse.Ignore;
  }

  /// <summary>Fonts of the canvas (made on first use).</summary>
  public static class GH_FontServer
  {
    private static Font s_standard, s_large, s_small;
    public static Font Standard => s_standard ?? (s_standard = new Font(FontFamily.GenericSansSerif, 8f));
    public static Font StandardAdjusted => Standard;
    public static Font Large => s_large ?? (s_large = new Font(FontFamily.GenericSansSerif, 12f));
    public static Font LargeAdjusted => Large;
    public static Font Small => s_small ?? (s_small = new Font(FontFamily.GenericSansSerif, 6f));
    public static Font SmallAdjusted => Small;
    public static SizeF MeasureString(string text, Font font) =>
      new SizeF((text ?? "").Length * font.Size * 0.6f, font.Size * 1.4f);
  }
}

namespace Grasshopper.Kernel.Attributes
{
  using Grasshopper.Kernel;

  /// <summary>Attributes of a component: a box with the input grips left and output grips right.</summary>
  public class GH_ComponentAttributes : GH_Attributes<IGH_Component>
  {
    public GH_ComponentAttributes(IGH_Component component) : base(component) { }

    public RectangleF ContentBox { get; set; }
    public override bool HasInputGrip => false;
    public override bool HasOutputGrip => false;

    protected override void Layout()
    {
      var box = LayoutComponentBox(Owner);
      LayoutInputParams(Owner, box);
      LayoutOutputParams(Owner, box);
      ContentBox = box;
      Bounds = LayoutBounds(Owner, box);
    }

    public static RectangleF LayoutComponentBox(IGH_Component owner)
    {
      int n = Math.Max(owner.Params.Input.Count, owner.Params.Output.Count);
      return new RectangleF(0, 0, 24, Math.Max(24, 20 * n));
    }
    public static void LayoutInputParams(IGH_Component owner, RectangleF componentBox)
    {
      var ps = owner.Params.Input;
      for (int i = 0; i < ps.Count; i++)
        ps[i].Attributes.Bounds = new RectangleF(componentBox.Left - 50, componentBox.Top + 20 * i, 50, 20);
    }
    public static void LayoutOutputParams(IGH_Component owner, RectangleF componentBox)
    {
      var ps = owner.Params.Output;
      for (int i = 0; i < ps.Count; i++)
        ps[i].Attributes.Bounds = new RectangleF(componentBox.Right, componentBox.Top + 20 * i, 50, 20);
    }
    public static RectangleF LayoutBounds(IGH_Component owner, RectangleF bounds)
    {
      foreach (var p in owner.Params) bounds = RectangleF.Union(bounds, p.Attributes.Bounds);
      return bounds;
    }

    protected void RenderComponentCapsule(GH_Canvas canvas, Graphics graphics) { }
    protected void RenderComponentCapsule(GH_Canvas canvas, Graphics graphics, bool drawComponentBaseBox, bool drawComponentNameBox,
      bool drawJaggedEdges, bool drawParameterGrips, bool drawParameterNames, bool drawZuiElements) { }
  }

  /// <summary>Attributes of a param that stands on its own on the canvas.</summary>
  public class GH_FloatingParamAttributes : GH_Attributes<IGH_Param>
  {
    public GH_FloatingParamAttributes(IGH_Param owner) : base(owner) { }
    public override bool HasInputGrip => true;
    public override bool HasOutputGrip => true;
  }

  /// <summary>Attributes of a param that belongs to a component.</summary>
  public class GH_LinkedParamAttributes : GH_Attributes<IGH_Param>
  {
    public GH_LinkedParamAttributes(IGH_Param owner, IGH_Attributes parent) : base(owner) { Parent = parent; }
    public override bool Selected { get => Parent?.Selected ?? base.Selected; set => base.Selected = value; }
    public override bool HasInputGrip => Owner.Kind == GH_ParamKind.input;
    public override bool HasOutputGrip => Owner.Kind == GH_ParamKind.output;
  }
}

// Stand-in for Grasshopper (the host of the plug-in): attributes and canvas fonts. All inert: there
// is no canvas here (GH_Canvas is an empty placeholder); layout keeps plain rectangles and nothing
// is painted. Not the real library.
using System;
using System.Drawing;
using Grasshopper.Kernel;

namespace Grasshopper.GUI.Canvas
{
  /// <summary>Placeholder: the plug-in imports this namespace but calls nothing in it.</summary>
  public class GH_Canvas { }
}

namespace Grasshopper.Kernel
{
  public interface IGH_Attributes
  {
    RectangleF Bounds { get; set; }
    bool Selected { get; set; }
  }

  /// <summary>Base of the attributes (the canvas side of an object): a layout hook, inert.</summary>
  public class GH_Attributes<T> : IGH_Attributes where T : IGH_DocumentObject
  {
    public GH_Attributes(T owner) { Owner = owner; }

    public T Owner { get; }
    public IGH_Attributes Parent { get; set; }
    public virtual RectangleF Bounds { get; set; } = new RectangleF(0, 0, 100, 40);
    public virtual bool Selected { get; set; }
    protected virtual void Layout() { }
  }

  /// <summary>Fonts of the canvas (made on first use).</summary>
  public static class GH_FontServer
  {
    private static Font s_standard, s_large;
    public static Font Standard => s_standard ?? (s_standard = new Font(FontFamily.GenericSansSerif, 8f));
    public static Font StandardAdjusted => Standard;
    public static Font Large => s_large ?? (s_large = new Font(FontFamily.GenericSansSerif, 12f));
    public static Font LargeAdjusted => Large;
  }
}

namespace Grasshopper.Kernel.Attributes
{
  using Grasshopper.Kernel;

  /// <summary>Attributes of a component: a box with the input grips left and output grips right.</summary>
  public class GH_ComponentAttributes : GH_Attributes<IGH_Component>
  {
    public GH_ComponentAttributes(IGH_Component component) : base(component) { }

    protected override void Layout()
    {
      var box = LayoutComponentBox(Owner);
      LayoutInputParams(Owner, box);
      LayoutOutputParams(Owner, box);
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
  }

  /// <summary>Attributes of a param that stands on its own on the canvas.</summary>
  public class GH_FloatingParamAttributes : GH_Attributes<IGH_Param>
  {
    public GH_FloatingParamAttributes(IGH_Param owner) : base(owner) { }
  }

  /// <summary>Attributes of a param that belongs to a component.</summary>
  public class GH_LinkedParamAttributes : GH_Attributes<IGH_Param>
  {
    public GH_LinkedParamAttributes(IGH_Param owner, IGH_Attributes parent) : base(owner) { Parent = parent; }
    public override bool Selected { get => Parent?.Selected ?? base.Selected; set => base.Selected = value; }
  }
}

// Stand-in for Grasshopper (the host of the plug-in): the help-page formatter, the application
// singletons (Instances, inert) and small types for namespaces the plug-in imports without using
// anything in them; not the real library.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Text;
using Grasshopper.GUI.Canvas;
using Grasshopper.Kernel;

namespace Grasshopper.GUI.HTML
{
  /// <summary>Colour schemes of help remarks. The plug-in also names a few that the host may lack.</summary>
  public enum GH_HtmlFormatterPalette
  {
    None, Default, Black, Gray, Generic_gray, White, Red, Green, Blue, Yellow, Alert, Warning, Neutral,
    info, safe, Tip_green
  }

  /// <summary>Builds a component's help page from its description and remarks.</summary>
  public class GH_HtmlFormatter
  {
    private readonly List<Tuple<string, GH_HtmlFormatterPalette, GH_HtmlFormatterPalette>> m_remarks =
      new List<Tuple<string, GH_HtmlFormatterPalette, GH_HtmlFormatterPalette>>();

    public GH_HtmlFormatter() { }
    public GH_HtmlFormatter(IGH_InstanceDescription obj)
    {
      Object = obj;
      if (obj != null) { Title = obj.Name; Description = obj.Description; }
    }
    public GH_HtmlFormatter(IGH_InstanceDescription obj, string title, string description) : this(obj)
    {
      Title = title; Description = description;
    }

    public IGH_InstanceDescription Object { get; }
    public string Title { get; set; }
    public string Description { get; set; }
    public string ContactURI { get; set; }
    public string WebPageURI { get; set; }
    public IList<string> Remarks => m_remarks.Select(r => r.Item1).ToList();

    public void AddRemark(string remark) => AddRemark(remark, GH_HtmlFormatterPalette.Default, GH_HtmlFormatterPalette.Default);
    public void AddRemark(string remark, GH_HtmlFormatterPalette background, GH_HtmlFormatterPalette foreground) =>
      m_remarks.Add(Tuple.Create(remark, background, foreground));

    public string HtmlFormat()
    {
      string E(string s) => WebUtility.HtmlEncode(s ?? "");
      var sb = new StringBuilder();
      sb.Append("<html><head><title>").Append(E(Title)).Append("</title></head><body>");
      sb.Append("<h1>").Append(E(Title)).Append("</h1>");
      sb.Append("<p>").Append(E(Description)).Append("</p>");
      foreach (var r in m_remarks)
        sb.Append("<p class=\"remark ").Append(r.Item2).Append("\">").Append(E(r.Item1)).Append("</p>");
      if (!string.IsNullOrEmpty(WebPageURI)) sb.Append("<p><a href=\"").Append(E(WebPageURI)).Append("\">").Append(E(WebPageURI)).Append("</a></p>");
      if (!string.IsNullOrEmpty(ContactURI)) sb.Append("<p>Contact: ").Append(E(ContactURI)).Append("</p>");
      sb.Append("</body></html>");
      return sb.ToString();
    }
  }
}

namespace Grasshopper
{
  /// <summary>The host's application singletons: there is no application here, so all are empty.</summary>
  public static class Instances
  {
    public static GH_Canvas ActiveCanvas => null;
    public static void RedrawCanvas() { }
    public static void InvalidateCanvas() { }
  }
}

namespace Grasshopper.Kernel.Special
{
  /// <summary>A group of objects on the canvas (kept as a list of ids).</summary>
  public class GH_Group
  {
    public string NickName { get; set; } = "";
    public Color Colour { get; set; } = Color.FromArgb(150, 170, 135, 255);
    public List<Guid> ObjectIDs { get; } = new List<Guid>();
  }
}

namespace Grasshopper.Kernel.Undo
{
  /// <summary>An undo record (the stand-in keeps no undo history).</summary>
  public class GH_UndoRecord
  {
    public GH_UndoRecord(string name) { Name = name; }
    public string Name { get; }
  }
}

namespace Grasshopper.Kernel.Extensions
{
  using Grasshopper.Kernel.Data;
  using Grasshopper.Kernel.Types;

  /// <summary>Small helpers on data trees.</summary>
  public static class GH_StructureExtensions
  {
    public static bool IsNullOrEmpty<T>(this GH_Structure<T> tree) where T : IGH_Goo => tree == null || tree.IsEmpty;
  }
}

namespace Grasshopper.Kernel.Geometry
{
  /// <summary>A 2D node (point with a tag).</summary>
  public class Node2
  {
    public Node2() { }
    public Node2(double x, double y) { x_ = x; y_ = y; }
    public double x_ { get; set; }
    public double y_ { get; set; }
    public int tag { get; set; }
  }
}

namespace Grasshopper.Kernel.Types.Transforms
{
  /// <summary>A transformation that can yield its matrix.</summary>
  public interface ITransform
  {
    string Name { get; }
    Rhino.Geometry.Transform ToMatrix();
  }
}

namespace Grasshopper.Special
{
  /// <summary>Placeholder: the plug-in imports this namespace (which the real host does not seem to
  /// have) but uses nothing from it.</summary>
  public static class GH_SpecialPlaceholder { }
}

// Stand-in for Grasshopper (the host of the plug-in): the help-page formatter, the application
// singletons (Instances, inert) and small types for namespaces the plug-in imports without using
// anything in them; not the real library.
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using Grasshopper.Kernel;

namespace Grasshopper.GUI.HTML
{
  /// <summary>Colour schemes of help remarks. The plug-in also names a few that the host may lack.</summary>
  public enum GH_HtmlFormatterPalette
  {
    None, Default, Black, Generic_gray, Red, Alert, Warning, Neutral,
    info, safe, Tip_green
  }

  /// <summary>Builds a component's help page from its description and remarks.</summary>
  public class GH_HtmlFormatter
  {
    private readonly List<Tuple<string, GH_HtmlFormatterPalette, GH_HtmlFormatterPalette>> m_remarks =
      new List<Tuple<string, GH_HtmlFormatterPalette, GH_HtmlFormatterPalette>>();

    public GH_HtmlFormatter(IGH_InstanceDescription obj)
    {
      if (obj != null) { Title = obj.Name; Description = obj.Description; }
    }

    public string Title { get; set; }
    public string Description { get; set; }
    public string ContactURI { get; set; }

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
      if (!string.IsNullOrEmpty(ContactURI)) sb.Append("<p>Contact: ").Append(E(ContactURI)).Append("</p>");
      sb.Append("</body></html>");
      return sb.ToString();
    }
  }
}

namespace Grasshopper
{
  /// <summary>The host's application singletons: there is no application here, and nothing in it is called.</summary>
  public static class Instances { }
}

namespace Grasshopper.Kernel.Special
{
  /// <summary>A group of objects on the canvas (nothing in it is called).</summary>
  public class GH_Group { }
}

namespace Grasshopper.Kernel.Undo
{
  /// <summary>An undo record (the stand-in keeps no undo history; nothing in it is called).</summary>
  public class GH_UndoRecord { }
}

namespace Grasshopper.Kernel.Extensions
{
  /// <summary>Helpers on data trees (none is called).</summary>
  public static class GH_StructureExtensions { }
}

namespace Grasshopper.Kernel.Geometry
{
  /// <summary>A 2D node (nothing in it is called).</summary>
  public class Node2 { }
}

namespace Grasshopper.Kernel.Types.Transforms
{
  /// <summary>A transformation (nothing in it is called).</summary>
  public interface ITransform { }
}

namespace Grasshopper.Special
{
  /// <summary>Placeholder: the plug-in imports this namespace (which the real host does not seem to
  /// have) but uses nothing from it.</summary>
  public static class GH_SpecialPlaceholder { }
}

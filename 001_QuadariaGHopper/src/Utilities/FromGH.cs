/*
 * Converts Grasshopper goo wrappers from component inputs into plain values and core-library
 * objects, and provides the reverse direction through extension methods. Each FromGH.Values
 * overload walks its input once and returns a new list in input order. It skips null wrappers and,
 * for wrappers holding reference values, wrappers whose Value is null, so a result index need not
 * match its input index. Geometry overloads pass each Rhino value through Convert to reach Point3,
 * Vector3, Line3 or Mesh3, and the tree overload reuses the number-list overload once per branch.
 * ToGHExtensions forwards its calls to ToGH and Utils.blowUp.
 */
using System.Collections.Generic;
using System.Drawing;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using Quadaria.CrossSections;
using Quadaria.Elements;
using Quadaria.GHopper.CrossSections;
using Quadaria.GHopper.Elements;
using Quadaria.GHopper.Geometry;
using Quadaria.GHopper.Joints;
using Quadaria.GHopper.Loads;
using Quadaria.GHopper.Materials;
using Quadaria.GHopper.Supports;
using Quadaria.GHopper.Utilities.Mappings;
using Quadaria.Geometry;
using Quadaria.Joints;
using Quadaria.Loads;
using Quadaria.Materials;
using Quadaria.Supports;
using Quadaria.Utilities;
using Quadaria.Utilities.Mappings;

namespace Quadaria.GHopper.Utilities
{
  /// <summary>
  /// Unwraps the goo of component inputs into the core library's values; the counterpart of
  /// ToGH. Like ToGH, null items are skipped, so a result can be shorter than its input.
  /// The methods are extension methods, so callers write either FromGH.Values(list) or
  /// list.Values().
  /// </summary>
  public static class FromGH
  {
    /// <summary>
    /// Number values are structs, so only the wrapper itself is null-checked; for example, input
    /// [1.5, null, 2.0] yields the two-item list [1.5, 2.0].
    /// </summary>
    public static List<double> Values(this IEnumerable<GH_Number> in_list)
    {
      // A new list is built even for empty input, so an empty input gives an empty list rather
      // than null.
      List<double> output = new List<double>();
      // A null in_list throws here as soon as enumeration begins; only null items inside it are
      // tolerated.
      foreach (GH_Number item in in_list)
        if (item != null) output.Add(item.Value);
      return output;
    }

    public static List<int> Values(this IEnumerable<GH_Integer> in_list)
    {
      List<int> output = new List<int>();
      foreach (GH_Integer item in in_list)
        if (item != null) output.Add(item.Value);
      return output;
    }

    public static List<bool> Values(this IEnumerable<GH_Boolean> in_list)
    {
      List<bool> output = new List<bool>();
      foreach (GH_Boolean item in in_list)
        if (item != null) output.Add(item.Value);
      return output;
    }

    public static List<string> Values(this IEnumerable<GH_String> in_list)
    {
      List<string> output = new List<string>();
      foreach (GH_String item in in_list)
        if (item != null) output.Add(item.Value);
      return output;
    }

    public static List<Color> Values(this IEnumerable<GH_Colour> in_list)
    {
      List<Color> output = new List<Color>();
      foreach (GH_Colour item in in_list)
        if (item != null) output.Add(item.Value);
      return output;
    }

    public static List<Point3> Values(this IEnumerable<GH_Point> in_list)
    {
      List<Point3> output = new List<Point3>();
      // Convert maps each Rhino point to the core Point3; the point value is a struct and cannot
      // be null, so the wrapper check is enough.
      foreach (GH_Point item in in_list)
        if (item != null) output.Add(item.Value.Convert());
      return output;
    }

    public static List<Vector3> Values(this IEnumerable<GH_Vector> in_list)
    {
      List<Vector3> output = new List<Vector3>();
      foreach (GH_Vector item in in_list)
        if (item != null) output.Add(item.Value.Convert());
      return output;
    }

    /// <summary>
    /// GH_Line holds a struct line, so as with points and vectors only the wrapper needs the null
    /// check.
    /// </summary>
    public static List<Line3> Values(this IEnumerable<GH_Line> in_list)
    {
      List<Line3> output = new List<Line3>();
      foreach (GH_Line item in in_list)
        if (item != null) output.Add(item.Value.Convert());
      return output;
    }

    /// <summary>Each curve becomes the straight line from its start to its end point.</summary>
    public static List<Line3> Values(this IEnumerable<GH_Curve> in_list)
    {
      // Only the curve's end points are kept, so a bent curve collapses to its chord: an arc from
      // (0,0,0) through (1,1,0) to (2,0,0) becomes the line from (0,0,0) to (2,0,0).
      List<Line3> output = new List<Line3>();
      // The Value check matters here because a curve wrapper can hold no curve, and reading
      // PointAtStart on it would throw.
      foreach (GH_Curve item in in_list)
        if (item != null && item.Value != null)
          output.Add(new Line3(item.Value.PointAtStart.Convert(), item.Value.PointAtEnd.Convert()));
      return output;
    }

    public static List<Mesh3> Values(this IEnumerable<GH_Mesh> in_list)
    {
      List<Mesh3> output = new List<Mesh3>();
      // Empty mesh wrappers are dropped before Convert is reached.
      foreach (GH_Mesh item in in_list)
        if (item != null && item.Value != null) output.Add(item.Value.Convert());
      return output;
    }

    public static List<BuilderElement> Values(this IEnumerable<GH_Element> in_list)
    {
      List<BuilderElement> output = new List<BuilderElement>();
      // Model wrappers such as elements, supports, loads, sections, materials, joints and mappings
      // hand their Value over as it is, without conversion.
      foreach (GH_Element item in in_list)
        if (item != null && item.Value != null) output.Add(item.Value);
      return output;
    }

    public static List<ElemSet> Values(this IEnumerable<GH_ElemSet> in_list)
    {
      List<ElemSet> output = new List<ElemSet>();
      foreach (GH_ElemSet item in in_list)
        if (item != null && item.Value != null) output.Add(item.Value);
      return output;
    }

    public static List<Support> Values(this IEnumerable<GH_Support> in_list)
    {
      List<Support> output = new List<Support>();
      foreach (GH_Support item in in_list)
        if (item != null && item.Value != null) output.Add(item.Value);
      return output;
    }

    public static List<Load> Values(this IEnumerable<GH_Load> in_list)
    {
      List<Load> output = new List<Load>();
      foreach (GH_Load item in in_list)
        if (item != null && item.Value != null) output.Add(item.Value);
      return output;
    }

    public static List<CroSec> Values(this IEnumerable<GH_CrossSection> in_list)
    {
      List<CroSec> output = new List<CroSec>();
      foreach (GH_CrossSection item in in_list)
        if (item != null && item.Value != null) output.Add(item.Value);
      return output;
    }

    public static List<FemMaterial> Values(this IEnumerable<GH_FemMaterial> in_list)
    {
      List<FemMaterial> output = new List<FemMaterial>();
      foreach (GH_FemMaterial item in in_list)
        if (item != null && item.Value != null) output.Add(item.Value);
      return output;
    }

    public static List<Joint> Values(this IEnumerable<GH_Joint> in_list)
    {
      List<Joint> output = new List<Joint>();
      foreach (GH_Joint item in in_list)
        if (item != null && item.Value != null) output.Add(item.Value);
      return output;
    }

    public static List<Mapping> Values(this IEnumerable<GH_Mapping> in_list)
    {
      List<Mapping> output = new List<Mapping>();
      foreach (GH_Mapping item in in_list)
        if (item != null && item.Value != null) output.Add(item.Value);
      return output;
    }

    /// <summary>One list of numbers per branch of the tree, in the tree's branch order.</summary>
    public static List<List<double>> Values(this GH_Structure<GH_Number> in_tree)
    {
      // Each branch becomes its own inner list, so branches [1, 2] and [null, 3] give [[1, 2],
      // [3]]. An empty branch still adds an empty inner list, so the outer count equals the branch
      // count.
      List<List<double>> output = new List<List<double>>();
      foreach (List<GH_Number> branch in in_tree.Branches)
        output.Add(Values(branch));
      return output;
    }
  }

  /// <summary>
  /// The list.Values() form of ToGH for the few result lists that callers convert that way, and
  /// list.blowUp(n) for Utils.blowUp (longest list principle).
  /// </summary>
  public static class ToGHExtensions
  {
    public static List<GH_Point> Values(this List<Point3> in_list)
    {
      // Forwarding to ToGH means the list.Values() call form and the ToGH.Values call form produce
      // the same result.
      return ToGH.Values(in_list);
    }

    public static List<GH_Element> Values(this List<BuilderBeam> in_list)
    {
      return ToGH.Values(in_list);
    }

    public static List<GH_Mesh> Values(this List<IMesh> in_list)
    {
      return ToGH.Values(in_list);
    }

    public static List<GH_Curve> Values(this List<PolyLine3> in_list)
    {
      return ToGH.Values(in_list);
    }

    /// <summary>Stretches the list to n items by repeating its last item (Utils.blowUp).</summary>
    public static void blowUp<T>(this List<T> list, int n)
    {
      // The list is changed in place and nothing is returned, so callers must keep their own
      // reference to the stretched list.
      Utils.blowUp(list, n);
    }
  }
}

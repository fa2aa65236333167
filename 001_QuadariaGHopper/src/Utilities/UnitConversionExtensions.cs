/*
 * Passes each number of a Grasshopper number tree through conv.toBase into a new tree with the
 * same paths, keeping null items; the second overload only swaps the argument order.
 */
using System.Linq;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using Quadaria.Utilities;

namespace Quadaria.GHopper.Utilities
{
  /// <summary>
  /// Unit conversion of number trees, branch by branch; null items stay null.
  /// </summary>
  public static class UnitConversionExtensions
  {
    public static GH_Structure<GH_Number> toBase(this UnitConversion conv, GH_Structure<GH_Number> tree)
    {
      var res = new GH_Structure<GH_Number>();
      // Branches[i] and Paths[i] share an index, so each converted branch lands under its own
      // path; a tree with no paths gives an empty result.
      for (int i = 0; i < tree.PathCount; i++)
        res.AppendRange(tree.Branches[i].Select(n => n == null ? null : new GH_Number(conv.toBase(n.Value))), tree.Paths[i]);
      return res;
    }

    public static GH_Structure<GH_Number> toBase(this GH_Structure<GH_Number> tree, UnitConversion conv)
    {
      return conv.toBase(tree);
    }
  }
}

using Grasshopper.Kernel;
using Grasshopper.GUI.Canvas;
using Grasshopper.GUI;
using System.Windows.Forms;

namespace Quadaria.GHopper.Utilities.UIWidgets
{
  /// <summary>
  /// Documentation-only class for Quadaria.GHopper.Utilities.UIWidgets
  /// </summary>
  class NamespaceDoc
  {
    /// <summary>
    /// Holds no members; it exists only to carry the namespace summary.
    /// </summary>
    public NamespaceDoc() { }
  }
}

using Quadaria.Geometry;
using Quadaria.Elements;


namespace Quadaria.Loads
{
  /// <summary>
  /// Holds the summary text for the Quadaria.Loads namespace.
  /// </summary>
  class NamespaceDoc
  {
    /// <summary>
    /// This namespace contains the loads.
    /// </summary>
    public NamespaceDoc() { }
  }

}

namespace Quadaria.GHopper.Results {
  /// <summary>Contains Quadaria3D components for displacements analysis on 1D
  /// and 2D elements.</summary>
  internal class NamespaceDoc { }
}

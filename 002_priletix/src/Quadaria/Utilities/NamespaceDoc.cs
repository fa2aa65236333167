namespace Quadaria.Utilities
{
  /// <summary>
  /// An empty class that carries documentation for the namespace.
  /// Holds only the namespace documentation.
  /// </summary>
  [System.Runtime.CompilerServices.CompilerGenerated]
  partial class NamespaceDoc
  {
  }
}

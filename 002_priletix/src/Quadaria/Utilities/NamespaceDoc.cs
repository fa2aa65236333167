namespace Quadaria.Utilities
{
  /// <summary>
  /// An empty class that carries documentation for the namespace.
  /// </summary>
  [System.Runtime.CompilerServices.CompilerGenerated]
  partial class NamespaceDoc
  {
  }
}

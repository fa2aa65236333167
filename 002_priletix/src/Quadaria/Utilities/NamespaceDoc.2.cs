namespace Quadaria.Utilities
{
  /// <summary>
  /// Holds only the namespace documentation.
  /// </summary>
  partial class NamespaceDoc
  {
  }
}

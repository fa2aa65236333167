namespace Quadaria.Utilities.AABBTrees
{
  /// <summary>
  /// Holds the namespace documentation only; it has no members.
  /// </summary>
  class NamespaceDoc //just for the Doc
  {
  }
}

/*
 * Declares an empty class with no members inside the Quadaria.Supports namespace.
 */
namespace Quadaria.Supports
{
  class NamespaceDoc
  {
  }
}

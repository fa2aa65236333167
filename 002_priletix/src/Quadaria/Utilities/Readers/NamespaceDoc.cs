/*
 * Empty class in this namespace with no members or behaviour.
 */
namespace Quadaria.Utilities.Readers
{
  [System.Runtime.CompilerServices.CompilerGenerated]
  class NamespaceDoc
  {
  }
}

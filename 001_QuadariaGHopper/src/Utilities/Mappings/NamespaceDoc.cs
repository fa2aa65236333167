/*
 * Declares only an empty internal class, NamespaceDoc, in this namespace.
 */
namespace Quadaria.GHopper.Utilities.Mappings
{
  [System.Runtime.CompilerServices.CompilerGenerated]
    class NamespaceDoc { }
}

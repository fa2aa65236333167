/*
 * Empty internal class with no members, declared in the Deprecated models namespace.
 */
namespace Quadaria.GHopper.Models.Deprecated
{
    class NamespaceDoc
    {
    }
}

/*
 * Declares only an empty internal class, NamespaceDoc, which has no members or behaviour.
 */
namespace Quadaria.Utilities.Mappings
{
    class NamespaceDoc
    {
    }
}

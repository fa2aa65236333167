/*
 * Declares only an empty, internal class in the supports namespace.
 */
namespace Quadaria.GHopper.Supports
{
    class NamespaceDoc
    {}
}

/*
 * Declares an empty class in the deprecated cross-section components' namespace.
 */
namespace Quadaria.GHopper.CrossSections.Deprecated
{
    class NamespaceDoc
    {
    }
}

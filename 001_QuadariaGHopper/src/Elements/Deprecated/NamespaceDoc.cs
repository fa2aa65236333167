/*
 * Declares the namespace holding the hidden element modify and orientate components.
 */
namespace Quadaria.GHopper.Elements.Deprecated
{
    class NamespaceDoc {
    }
}

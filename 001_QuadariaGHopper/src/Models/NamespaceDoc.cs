/*
 * Empty internal class that only anchors the Models namespace.
 */
namespace Quadaria.GHopper.Models
{
    internal class NamespaceDoc
    {
    }
}

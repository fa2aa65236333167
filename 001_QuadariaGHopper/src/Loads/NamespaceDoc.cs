/*
 * Empty class in the loads namespace, with no members or behaviour.
 */
using Grasshopper.Kernel;
using Quadaria.Utilities;

namespace Quadaria.GHopper.Loads
{
    class NamespaceDoc
    {
    }
}

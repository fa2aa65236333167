/*
 * Declares a factory class that has no members.
 */
using Quadaria.Supports;
using Quadaria.Geometry;
using Quadaria.Elements;

namespace SynoRo.Factories
{
    public class FactoryUtilities
    {
	}
}

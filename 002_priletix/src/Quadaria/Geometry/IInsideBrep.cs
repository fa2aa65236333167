using System;
using Quadaria.Elements;

namespace Quadaria.Geometry
{
    /// <summary>
    /// Tests whether elements lie inside (or cut) a set of volumes; implemented by the plug-in.
    /// </summary>
    public interface IInsideBrep
    {
        bool IsInside(ModelElement elem);
        bool IsInside(ModelElementStraightLine elem);
    }
}

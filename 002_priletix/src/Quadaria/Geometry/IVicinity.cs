using System;

namespace Quadaria.Geometry
{
    /// <summary>
    /// Region test: whether a point lies near a geometry.
    /// </summary>
    public interface IVicinity
    {
        bool IsNear(Point3 p);
    }
}

using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Quadaria.Geometry
{
    /// <summary>
    /// Open polyline through a list of points.
    /// </summary>
    [Serializable]
    [DataContract]
    public class PolyLine3
    {
        [DataMember] private List<Point3> points_;

        /// <summary>
        /// Copies the given points.
        /// </summary>
        public PolyLine3(List<Point3> points)
        {
            points_ = points == null ? new List<Point3>() : new List<Point3>(points);
        }

        /// <summary>
        /// Polyline with the single segment from start to end.
        /// </summary>
        public PolyLine3(Point3 start, Point3 end)
        {
            points_ = new List<Point3> { start, end };
        }

        public List<Point3> Points
        {
            get { return points_; }
        }
    }
}

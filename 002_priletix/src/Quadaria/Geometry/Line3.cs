using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Quadaria.Geometry
{
    /// <summary>
    /// Straight line segment from PointAtStart to PointAtEnd (value type).
    /// </summary>
    [Serializable]
    [DataContract]
    public struct Line3
    {
        [DataMember] private Point3 from_;
        [DataMember] private Point3 to_;

        public Line3(Point3 from, Point3 to)
        {
            from_ = from;
            to_ = to;
        }

        /// <summary>
        /// Line from the first to the last point of the list; intermediate points are ignored. A
        /// single point gives a zero-length line, an empty list one at the origin.
        /// </summary>
        public Line3(IReadOnlyList<Point3> points)
        {
            if (points == null || points.Count == 0)
            {
                from_ = new Point3();
                to_ = new Point3();
                return;
            }
            from_ = points[0];
            to_ = points[points.Count - 1];
        }

        public Point3 PointAtStart
        {
            get { return from_; }
        }

        public Point3 PointAtEnd
        {
            get { return to_; }
        }

        public double Length
        {
            get { return from_.DistanceTo(to_); }
        }

        public override string ToString()
        {
            return "(" + from_.ToString() + ")-(" + to_.ToString() + ")";
        }
    }
}

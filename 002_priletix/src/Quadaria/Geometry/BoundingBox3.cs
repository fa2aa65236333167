using System;
using System.Runtime.Serialization;

namespace Quadaria.Geometry
{
    /// <summary>
    /// Axis-aligned box given by its Min and Max corners. The parameterless constructor makes an
    /// empty box: it is not valid, has Min = Max = origin and a zero Diagonal, and a Union with it
    /// yields the other box.
    /// </summary>
    [Serializable]
    [DataContract]
    public class BoundingBox3
    {
        [DataMember] private Point3 min_;
        [DataMember] private Point3 max_;
        [DataMember] private bool empty_;

        /// <summary>
        /// Empty box.
        /// </summary>
        public BoundingBox3()
        {
            min_ = new Point3(0, 0, 0);
            max_ = new Point3(0, 0, 0);
            empty_ = true;
        }

        public BoundingBox3(double minX, double minY, double minZ, double maxX, double maxY, double maxZ)
        {
            min_ = new Point3(minX, minY, minZ);
            max_ = new Point3(maxX, maxY, maxZ);
            empty_ = false;
        }

        /// <summary>
        /// Box with the given corners; they are taken as given, not sorted.
        /// </summary>
        public BoundingBox3(Point3 min, Point3 max)
        {
            min_ = min;
            max_ = max;
            empty_ = false;
        }

        public Point3 Min
        {
            get { return min_; }
        }

        public Point3 Max
        {
            get { return max_; }
        }

        /// <summary>
        /// Max - Min; zero for an empty box.
        /// </summary>
        public Vector3 Diagonal
        {
            get { return empty_ ? new Vector3(0, 0, 0) : max_ - min_; }
        }

        /// <summary>
        /// Not empty, finite, and Min ≤ Max in every coordinate.
        /// </summary>
        public bool IsValid
        {
            get
            {
                if (empty_) return false;
                return IsFinite(min_.X) && IsFinite(min_.Y) && IsFinite(min_.Z)
                    && IsFinite(max_.X) && IsFinite(max_.Y) && IsFinite(max_.Z)
                    && min_.X <= max_.X && min_.Y <= max_.Y && min_.Z <= max_.Z;
            }
        }

        /// <summary>
        /// Number of axes along which the box is flat, as RhinoCommon's BoundingBox.IsDegenerate:
        /// 0 = proper box, 1 = rectangle, 2 = line, 3 = point, 4 = not valid. An edge counts as
        /// flat if its length is ≤ tolerance; a negative tolerance means the scale-invariant
        /// tolerance (largest edge) · √ε.
        /// </summary>
        public int IsDegenerate(double tolerance)
        {
            if (!IsValid) return 4;
            Vector3 diag = max_ - min_;
            if (tolerance < 0.0)
            {
                double maxc = Math.Max(Math.Abs(diag.X), Math.Max(Math.Abs(diag.Y), Math.Abs(diag.Z)));
                tolerance = maxc * 1.490116119384766e-8;
            }
            int rc = 0;
            if (diag.X <= tolerance) rc++;
            if (diag.Y <= tolerance) rc++;
            if (diag.Z <= tolerance) rc++;
            return rc;
        }

        /// <summary>
        /// Enlarges this box to contain other. An invalid (e.g. empty) box takes part as nothing:
        /// this becomes other if this is invalid, and stays unchanged if other is.
        /// </summary>
        public void Union(BoundingBox3 other)
        {
            if (other == null || !other.IsValid) return;
            if (!IsValid)
            {
                min_ = other.min_;
                max_ = other.max_;
                empty_ = false;
                return;
            }
            min_ = new Point3(Math.Min(min_.X, other.min_.X), Math.Min(min_.Y, other.min_.Y), Math.Min(min_.Z, other.min_.Z));
            max_ = new Point3(Math.Max(max_.X, other.max_.X), Math.Max(max_.Y, other.max_.Y), Math.Max(max_.Z, other.max_.Z));
        }

        public override string ToString()
        {
            if (empty_) return "Empty";
            return "Min=" + min_.ToString() + " Max=" + max_.ToString();
        }

        private static bool IsFinite(double v)
        {
            return !double.IsNaN(v) && !double.IsInfinity(v);
        }
    }
}

/*
 * Holds a mutable double-precision 3D point that can be built from a Vector3 or a priletix.Vec3d
 * and handed back to native code through vec3d. Its operators mix with Vector3: subtracting two
 * points gives a Vector3, and adding or subtracting a Vector3 moves a point. Transform applies a
 * Transform3 matrix to the point in place. Equality, ==, != and hashing all compare the three
 * coordinates exactly.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace Quadaria.Geometry
{
    /// <summary>
    /// Mutable 3D point with double precision (value type).
    /// </summary>
    [Serializable]
    [DataContract]
    public struct Point3 : IEquatable<Point3>
    {
        [DataMember] private double x_;
        [DataMember] private double y_;
        [DataMember] private double z_;

        #region constructors
        public Point3(double x, double y, double z)
        {
            x_ = x;
            y_ = y;
            z_ = z;
        }

        public Point3(Point3 p)
        {
            x_ = p.x_;
            y_ = p.y_;
            z_ = p.z_;
        }

        /// <summary>
        /// The point at the tip of the vector placed at the origin.
        /// </summary>
        public Point3(Vector3 v)
        {
            x_ = v.X;
            y_ = v.Y;
            z_ = v.Z;
        }

        public Point3(priletix.Vec3d v)
        {
            x_ = v.x();
            y_ = v.y();
            z_ = v.z();
        }
        #endregion

        #region properties
        public double X
        {
            get { return x_; }
            set { x_ = value; }
        }

        public double Y
        {
            get { return y_; }
            set { y_ = value; }
        }

        public double Z
        {
            get { return z_; }
            set { z_ = value; }
        }

        /// <summary>
        /// A new native vector with the point's coordinates.
        /// </summary>
        public priletix.Vec3d vec3d
        {
            // Each read builds a new native object, so changing the returned vector leaves this
            // point untouched.
            get { return new priletix.Vec3d(x_, y_, z_); }
        }
        #endregion

        #region methods
        /// <summary>
        /// Euclidean distance, e.g. from (0,0,0) to (3,4,0): sqrt(9 + 16 + 0) = 5.
        /// </summary>
        public double DistanceTo(Point3 other)
        {
            double dx = x_ - other.x_;
            double dy = y_ - other.y_;
            double dz = z_ - other.z_;
            return Math.Sqrt(dx * dx + dy * dy + dz * dz);
        }

        /// <summary>
        /// Applies the 4x4 transformation (homogeneous coordinates, w = 1). The result is divided by
        /// the resulting w unless w is zero. Returns true.
        /// </summary>
        public bool Transform(Transform3 xform)
        {
            // Multiplies the matrix by (x, y, z, 1), so column 3 adds the translation. E.g. an
            // identity matrix with M03 = 2 maps (1,1,1) to (3,1,1).
            double x = xform.M00 * x_ + xform.M01 * y_ + xform.M02 * z_ + xform.M03;
            double y = xform.M10 * x_ + xform.M11 * y_ + xform.M12 * z_ + xform.M13;
            double z = xform.M20 * x_ + xform.M21 * y_ + xform.M22 * z_ + xform.M23;
            double w = xform.M30 * x_ + xform.M31 * y_ + xform.M32 * z_ + xform.M33;
            // Division is skipped when w is 1, where it would change nothing. It is also skipped
            // when w is 0, where the undivided x, y and z are stored.
            if (w != 0.0 && w != 1.0)
            {
                x /= w;
                y /= w;
                z /= w;
            }
            x_ = x;
            y_ = y;
            z_ = z;
            return true;
        }

        public override string ToString()
        {
            // Invariant culture keeps '.' as the decimal separator under any locale, e.g.
            // "1.5,2,-3".
            return string.Format(CultureInfo.InvariantCulture, "{0},{1},{2}", x_, y_, z_);
        }

        public bool Equals(Point3 other)
        {
            // No tolerance is applied, so 0.1 + 0.2 does not equal 0.3, and a NaN coordinate makes
            // a point unequal even to itself.
            return x_ == other.x_ && y_ == other.y_ && z_ == other.z_;
        }

        public override bool Equals(object obj)
        {
            return obj is Point3 && Equals((Point3)obj);
        }

        public override int GetHashCode()
        {
            // Mixes the three coordinate hashes with a multiplier and XOR, so points that are
            // Equals give the same hash.
            int hash = x_.GetHashCode();
            hash = (hash * 397) ^ y_.GetHashCode();
            hash = (hash * 397) ^ z_.GetHashCode();
            return hash;
        }
        #endregion

        #region operators
        /// <summary>
        /// Gives the vector pointing from b to a.
        /// </summary>
        public static Vector3 operator -(Point3 a, Point3 b)
        {
            return new Vector3(a.x_ - b.x_, a.y_ - b.y_, a.z_ - b.z_);
        }

        public static Point3 operator +(Point3 p, Vector3 v)
        {
            return new Point3(p.x_ + v.X, p.y_ + v.Y, p.z_ + v.Z);
        }

        public static Point3 operator -(Point3 p, Vector3 v)
        {
            return new Point3(p.x_ - v.X, p.y_ - v.Y, p.z_ - v.Z);
        }

        /// <summary>
        /// Coordinate-wise sum, e.g. for averaging points.
        /// </summary>
        public static Point3 operator +(Point3 a, Point3 b)
        {
            return new Point3(a.x_ + b.x_, a.y_ + b.y_, a.z_ + b.z_);
        }

        public static Point3 operator *(Point3 p, double f)
        {
            return new Point3(p.x_ * f, p.y_ * f, p.z_ * f);
        }

        public static Point3 operator *(double f, Point3 p)
        {
            return new Point3(p.x_ * f, p.y_ * f, p.z_ * f);
        }

        /// <summary>
        /// These are double divisions, so dividing by zero gives infinite or NaN coordinates and
        /// does not throw.
        /// </summary>
        public static Point3 operator /(Point3 p, double f)
        {
            return new Point3(p.x_ / f, p.y_ / f, p.z_ / f);
        }

        public static bool operator ==(Point3 a, Point3 b)
        {
            return a.Equals(b);
        }

        public static bool operator !=(Point3 a, Point3 b)
        {
            return !a.Equals(b);
        }
        #endregion
    }
}

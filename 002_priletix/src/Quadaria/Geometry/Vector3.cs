using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.Serialization;

namespace Quadaria.Geometry
{
    /// <summary>
    /// Mutable 3D vector with double precision (value type).
    /// </summary>
    [Serializable]
    [DataContract]
    public struct Vector3 : IEquatable<Vector3>
    {
        [DataMember] private double x_;
        [DataMember] private double y_;
        [DataMember] private double z_;

        #region constructors
        public Vector3(double x, double y, double z)
        {
            x_ = x;
            y_ = y;
            z_ = z;
        }

        public Vector3(Vector3 v)
        {
            x_ = v.x_;
            y_ = v.y_;
            z_ = v.z_;
        }

        /// <summary>
        /// The vector from the origin to the point.
        /// </summary>
        public Vector3(Point3 p)
        {
            x_ = p.X;
            y_ = p.Y;
            z_ = p.Z;
        }

        public Vector3(priletix.Vec3d v)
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
        /// Component by index: 0 = X, 1 = Y, 2 = Z; other indexes throw.
        /// </summary>
        public double this[int index]
        {
            get
            {
                switch (index)
                {
                    case 0: return x_;
                    case 1: return y_;
                    case 2: return z_;
                }
                throw new IndexOutOfRangeException("Vector3 index must be 0, 1 or 2.");
            }
            set
            {
                switch (index)
                {
                    case 0: x_ = value; return;
                    case 1: y_ = value; return;
                    case 2: z_ = value; return;
                }
                throw new IndexOutOfRangeException("Vector3 index must be 0, 1 or 2.");
            }
        }

        public double Length
        {
            get { return Math.Sqrt(x_ * x_ + y_ * y_ + z_ * z_); }
        }

        public double SquareLength
        {
            get { return x_ * x_ + y_ * y_ + z_ * z_; }
        }

        /// <summary>
        /// True if all three components are exactly zero.
        /// </summary>
        public bool IsZero
        {
            get { return x_ == 0.0 && y_ == 0.0 && z_ == 0.0; }
        }

        /// <summary>
        /// The global x-axis (1,0,0).
        /// </summary>
        public static Vector3 XAxis
        {
            get { return new Vector3(1, 0, 0); }
        }
        #endregion

        #region methods
        /// <summary>
        /// True if the absolute value of every component is at most tolerance.
        /// </summary>
        public bool IsTiny(double tolerance)
        {
            return Math.Abs(x_) <= tolerance && Math.Abs(y_) <= tolerance && Math.Abs(z_) <= tolerance;
        }

        /// <summary>
        /// Scales the vector to unit length. A zero (or non-finite) vector is left unchanged and
        /// false is returned.
        /// </summary>
        public bool Unitize()
        {
            double len = Length;
            if (!(len > 0.0) || double.IsInfinity(len)) return false;
            x_ /= len;
            y_ /= len;
            z_ /= len;
            return true;
        }

        /// <summary>
        /// Negates all components.
        /// </summary>
        public bool Reverse()
        {
            x_ = -x_;
            y_ = -y_;
            z_ = -z_;
            return true;
        }

        /// <summary>
        /// Rotates the vector by angleRadians about rotationAxis (right-hand rule, Rodrigues'
        /// formula). Returns false and leaves the vector unchanged if the axis has zero length.
        /// </summary>
        public bool Rotate(double angleRadians, Vector3 rotationAxis)
        {
            Vector3 k = rotationAxis;
            if (!k.Unitize()) return false;
            double c = Math.Cos(angleRadians);
            double s = Math.Sin(angleRadians);
            Vector3 v = this;
            Vector3 r = v * c + CrossProduct(k, v) * s + k * (DotProduct(k, v) * (1.0 - c));
            x_ = r.x_;
            y_ = r.y_;
            z_ = r.z_;
            return true;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "{0},{1},{2}", x_, y_, z_);
        }

        public bool Equals(Vector3 other)
        {
            return x_ == other.x_ && y_ == other.y_ && z_ == other.z_;
        }

        public override bool Equals(object obj)
        {
            return obj is Vector3 && Equals((Vector3)obj);
        }

        public override int GetHashCode()
        {
            int hash = x_.GetHashCode();
            hash = (hash * 397) ^ y_.GetHashCode();
            hash = (hash * 397) ^ z_.GetHashCode();
            return hash;
        }
        #endregion

        #region static methods
        public static Vector3 CrossProduct(Vector3 a, Vector3 b)
        {
            return new Vector3(a.y_ * b.z_ - a.z_ * b.y_,
                               a.z_ * b.x_ - a.x_ * b.z_,
                               a.x_ * b.y_ - a.y_ * b.x_);
        }

        public static double DotProduct(Vector3 a, Vector3 b)
        {
            return a.x_ * b.x_ + a.y_ * b.y_ + a.z_ * b.z_;
        }

        /// <summary>
        /// Scalar (dot) product, as RhinoCommon's Vector3d.Multiply(Vector3d, Vector3d).
        /// </summary>
        public static double Multiply(Vector3 a, Vector3 b)
        {
            return DotProduct(a, b);
        }

        /// <summary>
        /// Angle between a and b in radians, in [0, π]. Returns 0 if either vector has zero length.
        /// </summary>
        public static double VectorAngle(Vector3 a, Vector3 b)
        {
            double la = a.Length;
            double lb = b.Length;
            if (la == 0.0 || lb == 0.0) return 0.0;
            // atan2 of |a×b| and a·b is accurate also for nearly parallel vectors.
            return Math.Atan2(CrossProduct(a, b).Length, DotProduct(a, b));
        }

        /// <summary>
        /// New list with each vector multiplied by factor.
        /// </summary>
        public static List<Vector3> ScaleVectors(List<Vector3> vectors, double factor)
        {
            var res = new List<Vector3>(vectors.Count);
            foreach (Vector3 v in vectors) res.Add(v * factor);
            return res;
        }

        /// <summary>
        /// Mean of the squared lengths; 0 for an empty list. E.g. (3,0,0) and (0,4,0) give 12.5.
        /// </summary>
        public static double meanSquaredLength(List<Vector3> vectors)
        {
            if (vectors == null || vectors.Count == 0) return 0.0;
            double sum = 0.0;
            foreach (Vector3 v in vectors) sum += v.SquareLength;
            return sum / vectors.Count;
        }
        #endregion

        #region operators
        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x_ + b.x_, a.y_ + b.y_, a.z_ + b.z_);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x_ - b.x_, a.y_ - b.y_, a.z_ - b.z_);
        }

        public static Vector3 operator -(Vector3 a)
        {
            return new Vector3(-a.x_, -a.y_, -a.z_);
        }

        public static Vector3 operator *(Vector3 a, double f)
        {
            return new Vector3(a.x_ * f, a.y_ * f, a.z_ * f);
        }

        public static Vector3 operator *(double f, Vector3 a)
        {
            return new Vector3(a.x_ * f, a.y_ * f, a.z_ * f);
        }

        public static Vector3 operator /(Vector3 a, double f)
        {
            return new Vector3(a.x_ / f, a.y_ / f, a.z_ / f);
        }

        /// <summary>
        /// Scalar (dot) product.
        /// </summary>
        public static double operator *(Vector3 a, Vector3 b)
        {
            return a.x_ * b.x_ + a.y_ * b.y_ + a.z_ * b.z_;
        }

        public static bool operator ==(Vector3 a, Vector3 b)
        {
            return a.Equals(b);
        }

        public static bool operator !=(Vector3 a, Vector3 b)
        {
            return !a.Equals(b);
        }
        #endregion
    }

    /// <summary>
    /// Conversions from priletix types to Quadaria geometry.
    /// </summary>
    public static class Vec3dExtensions
    {
        public static Vector3 Convert(this priletix.Vec3d v)
        {
            return new Vector3(v.x(), v.y(), v.z());
        }
    }
}

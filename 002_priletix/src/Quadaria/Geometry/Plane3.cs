using System;
using System.Runtime.Serialization;

namespace Quadaria.Geometry
{
    /// <summary>
    /// Plane / local coordinate system: an origin and a right-handed orthonormal triad (XAxis,
    /// YAxis, ZAxis = XAxis × YAxis). Immutable.
    /// </summary>
    [Serializable]
    [DataContract]
    public class Plane3 : IEquatable<Plane3>
    {
        [DataMember] private Point3 origin_;
        [DataMember] private Vector3 x_axis_;
        [DataMember] private Vector3 y_axis_;
        [DataMember] private Vector3 z_axis_;

        /// <summary>
        /// Plane through origin: XAxis is xDirection unitized, YAxis is the part of yDirection
        /// perpendicular to it, unitized. A zero xDirection falls back to the global x-axis, a
        /// yDirection parallel to it to an arbitrary perpendicular direction.
        /// </summary>
        public Plane3(Point3 origin, Vector3 xDirection, Vector3 yDirection)
        {
            origin_ = origin;
            Vector3 x = xDirection;
            if (!x.Unitize()) x = new Vector3(1, 0, 0);
            Vector3 z = Vector3.CrossProduct(x, yDirection);
            if (!z.Unitize())
            {
                // yDirection is zero or parallel to x: use the global axis least parallel to x.
                Vector3 helper = Math.Abs(x.X) < 0.9 ? new Vector3(1, 0, 0) : new Vector3(0, 1, 0);
                z = Vector3.CrossProduct(x, helper);
                z.Unitize();
            }
            Vector3 y = Vector3.CrossProduct(z, x);
            y.Unitize();
            x_axis_ = x;
            y_axis_ = y;
            z_axis_ = z;
        }

        /// <summary>
        /// The global XY plane at the origin (a new instance on each call).
        /// </summary>
        public static Plane3 Default
        {
            get { return new Plane3(new Point3(0, 0, 0), new Vector3(1, 0, 0), new Vector3(0, 1, 0)); }
        }

        public Point3 Origin
        {
            get { return origin_; }
        }

        public Vector3 XAxis
        {
            get { return x_axis_; }
        }

        public Vector3 YAxis
        {
            get { return y_axis_; }
        }

        public Vector3 ZAxis
        {
            get { return z_axis_; }
        }

        /// <summary>
        /// Converts a vector given in the plane's local components (along XAxis, YAxis, ZAxis) to
        /// global components.
        /// </summary>
        public Vector3 transformToGlobal(Vector3 v)
        {
            return x_axis_ * v.X + y_axis_ * v.Y + z_axis_ * v.Z;
        }

        /// <summary>
        /// Rotation angles in degrees (X: a, Y: b, Z: c) about the fixed global axes, applied in the
        /// order X, Y, Z, that turn the global axes into the plane's axes: R = Rz(c)·Ry(b)·Rx(a),
        /// where the columns of R are XAxis, YAxis, ZAxis. b lies in [-90, 90]; at b = ±90 the
        /// angle c is set to 0.
        /// </summary>
        public Vector3 globalRotationsDeg()
        {
            // R[row, col]: column j is the j-th local axis in global components.
            double r00 = x_axis_.X, r10 = x_axis_.Y, r20 = x_axis_.Z;
            double r11 = y_axis_.Y, r21 = y_axis_.Z;
            double r12 = z_axis_.Y, r22 = z_axis_.Z;

            double a, b, c;
            double cb = Math.Sqrt(r00 * r00 + r10 * r10);
            b = Math.Atan2(-r20, cb);
            if (cb > 1e-12)
            {
                a = Math.Atan2(r21, r22);
                c = Math.Atan2(r10, r00);
            }
            else
            {
                // gimbal lock: only a ± c is determined, so c is taken as 0
                a = Math.Atan2(-r12, r11);
                c = 0.0;
            }
            return new Vector3(ToDeg(a), ToDeg(b), ToDeg(c));
        }

        /// <summary>
        /// Euler angles in degrees (X: a, Y: b, Z: c) of the successive rotations about the
        /// co-rotating axes x, then y', then z'' that turn the global axes into the plane's axes:
        /// R = Rx(a)·Ry(b)·Rz(c), where the columns of R are XAxis, YAxis, ZAxis. b lies in
        /// [-90, 90]; at b = ±90 the angle c is set to 0.
        /// </summary>
        public Vector3 eulerRotationsDeg()
        {
            double r00 = x_axis_.X, r10 = x_axis_.Y;
            double r01 = y_axis_.X, r11 = y_axis_.Y, r21 = y_axis_.Z;
            double r02 = z_axis_.X, r12 = z_axis_.Y, r22 = z_axis_.Z;

            double a, b, c;
            double cb = Math.Sqrt(r00 * r00 + r01 * r01);
            b = Math.Atan2(r02, cb);
            if (cb > 1e-12)
            {
                a = Math.Atan2(-r12, r22);
                c = Math.Atan2(-r01, r00);
            }
            else
            {
                // gimbal lock: only a ± c is determined, so c is taken as 0
                a = Math.Atan2(r21, r11);
                c = 0.0;
            }
            return new Vector3(ToDeg(a), ToDeg(b), ToDeg(c));
        }

        private static double ToDeg(double rad)
        {
            return rad * 180.0 / Math.PI;
        }

        /// <summary>
        /// Equal if origin and axes are exactly equal.
        /// </summary>
        public bool Equals(Plane3 other)
        {
            if (ReferenceEquals(other, null)) return false;
            return origin_ == other.origin_ && x_axis_ == other.x_axis_
                && y_axis_ == other.y_axis_ && z_axis_ == other.z_axis_;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as Plane3);
        }

        public override int GetHashCode()
        {
            int hash = origin_.GetHashCode();
            hash = (hash * 397) ^ x_axis_.GetHashCode();
            hash = (hash * 397) ^ y_axis_.GetHashCode();
            return hash;
        }

        public override string ToString()
        {
            return "Origin=" + origin_.ToString() + " XAxis=" + x_axis_.ToString()
                + " YAxis=" + y_axis_.ToString() + " ZAxis=" + z_axis_.ToString();
        }
    }
}

using System;
using System.Runtime.Serialization;

namespace Quadaria.Geometry
{
    /// <summary>
    /// 4x4 transformation matrix acting on homogeneous coordinates; Mrc is row r, column c. The
    /// translation sits in column 3 (M03, M13, M23), the projective part in row 3.
    /// </summary>
    [Serializable]
    [DataContract]
    public struct Transform3
    {
        [DataMember] public double M00, M01, M02, M03;
        [DataMember] public double M10, M11, M12, M13;
        [DataMember] public double M20, M21, M22, M23;
        [DataMember] public double M30, M31, M32, M33;

        /// <summary>
        /// Builds the matrix from 16 values in row-major order (as RhinoCommon's
        /// Transform.ToFloatArray(true) delivers them).
        /// </summary>
        public Transform3(float[] m)
        {
            if (m == null) throw new ArgumentNullException("m");
            if (m.Length < 16) throw new ArgumentException("A transformation needs 16 values.", "m");
            M00 = m[0]; M01 = m[1]; M02 = m[2]; M03 = m[3];
            M10 = m[4]; M11 = m[5]; M12 = m[6]; M13 = m[7];
            M20 = m[8]; M21 = m[9]; M22 = m[10]; M23 = m[11];
            M30 = m[12]; M31 = m[13]; M32 = m[14]; M33 = m[15];
        }
    }
}

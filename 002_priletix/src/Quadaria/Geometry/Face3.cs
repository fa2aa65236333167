using System;
using System.Runtime.Serialization;

namespace Quadaria.Geometry
{
    /// <summary>
    /// Mesh face given by vertex indexes A, B, C, D. A triangle has D == C (as in RhinoCommon's
    /// MeshFace); a quad has four distinct corners, ordered around its boundary.
    /// </summary>
    [Serializable]
    [DataContract]
    public struct Face3 : IEquatable<Face3>
    {
        [DataMember] public int A;
        [DataMember] public int B;
        [DataMember] public int C;
        [DataMember] public int D;

        /// <summary>
        /// Triangle; D is set to C.
        /// </summary>
        public Face3(int a, int b, int c)
        {
            A = a;
            B = b;
            C = c;
            D = c;
        }

        /// <summary>
        /// Quad, or triangle if d == c.
        /// </summary>
        public Face3(int a, int b, int c, int d)
        {
            A = a;
            B = b;
            C = c;
            D = d;
        }

        public bool IsTriangle
        {
            get { return C == D; }
        }

        public bool IsQuad
        {
            get { return C != D; }
        }

        /// <summary>
        /// Corner index by position: 0 = A, 1 = B, 2 = C, 3 = D; other positions throw.
        /// </summary>
        public int this[int corner]
        {
            get
            {
                switch (corner)
                {
                    case 0: return A;
                    case 1: return B;
                    case 2: return C;
                    case 3: return D;
                }
                throw new IndexOutOfRangeException("Face3 corner must be 0 to 3.");
            }
        }

        public bool Equals(Face3 other)
        {
            return A == other.A && B == other.B && C == other.C && D == other.D;
        }

        public override bool Equals(object obj)
        {
            return obj is Face3 && Equals((Face3)obj);
        }

        public override int GetHashCode()
        {
            return ((A * 397 ^ B) * 397 ^ C) * 397 ^ D;
        }

        public override string ToString()
        {
            if (IsTriangle) return "T(" + A + "," + B + "," + C + ")";
            return "Q(" + A + "," + B + "," + C + "," + D + ")";
        }
    }
}

/*
 * Copies a native priletix mesh into managed lists of vertex positions and index-based faces. It
 * then builds two lookups over them: a dictionary from vertex index to the faces that use it, and
 * a priletix.NKDTree for radius searches. updateGeometry makes both lookups and is the last step
 * of the copying constructor; the parameterless constructor leaves them null, so rNearestVertices
 * and vertToFaceInds need init first. Face stores indices into Mesh.Vertices plus per-face values,
 * and derives its centroid, area, normal and volume from Vec3d arithmetic. Vec3d is a mutable
 * reference type, and Vertex hands out its stored instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Quadaria.Utilities.KMesh
{
    /// <summary>
    /// Triangle mesh copied from a priletix.Mesh, with a vertex-to-face lookup and a k-d tree over
    /// vertex positions.
    /// </summary>
    public class Mesh
    {
        /// <summary>
        /// Faces refer to vertices by position in this list, so its order has to stay fixed once
        /// faces are built.
        /// </summary>
        protected List<Vertex> vertices_ = new List<Vertex>();
        protected List<Face> faces_ = new List<Face>();

        // utility data

        protected Dictionary<int /* mesh vertex ind */, List<int> /* face inds */> vert_to_face_inds_;
        /// <summary>
        /// Filled in Vertices order by updateGeometry and queried by rNearestVertices.
        /// </summary>
        protected priletix.NKDTree kdtree_vertexes_;

        // properties

        public List<Vertex> Vertices
        {
            get { return vertices_; }
        }

        public List<Face> Faces
        {
            get { return faces_; }
        }

        // construction

        public Mesh() { } 

        public Mesh(priletix.Mesh in_mesh)
        {
            init(in_mesh);
        }

        /// <summary>
        /// Replaces both lists. Each face corner's ind() is converted through in_mesh.meshInd so
        /// that face entries index vertices_, and every native face is read as exactly three
        /// corners.
        /// </summary>
        protected void init(priletix.Mesh in_mesh)
        {
            // copy vertexes

            vertices_ = new List<Vertex>(in_mesh.numberOfVertexes());

            // Coordinates are copied into new Vec3d values, so later changes to the native mesh do
            // not reach this copy.
            for (int i = 0; i < in_mesh.numberOfVertexes(); i++)
            {
                priletix.Vertex fvert = in_mesh.vertex(i);
                vertices_.Add(
                        new Vertex(new Vec3d(fvert.pos().x(), fvert.pos().y(), fvert.pos().z()))
                    );
            }

            // copy faces

            faces_ = new List<Face>(in_mesh.numberOfFaces());

            for (int fi = 0; fi < in_mesh.numberOfFaces(); fi++)
            {
                priletix.VertexSet ffaceverts = in_mesh.face(fi);
                int[] vinds = new int[3];
                for (int i = 0; i < 3; i++)
                {
                    vinds[i] = in_mesh.meshInd(ffaceverts.vertex(i).ind());
                }
                faces_.Add(new Face(vinds));
            }

            updateGeometry();
        }

        /// <summary>
        /// Rebuilds both lookups from scratch. A vertex that no face uses gets no dictionary entry,
        /// and a face listing the same vertex twice is added to that vertex's list twice.
        /// </summary>
        protected void updateGeometry()
        {
            // face per vertex relation

            vert_to_face_inds_ = new Dictionary<int, List<int>>();
            for (int faind = 0; faind < faces_.Count; faind++)
            {
                foreach (var vind in faces_[faind].vert_inds)
                {
                    List<int> faceinds;
                    if (vert_to_face_inds_.TryGetValue(vind, out faceinds))
                    {
                        faceinds.Add(faind);
                    }
                    else
                    {
                        faceinds = new List<int>();
                        faceinds.Add(faind);
                        vert_to_face_inds_[vind] = faceinds;
                    }
                }
            }

            // kdtree for finding nearest vertexes

            kdtree_vertexes_ = new priletix.NKDTree(Vertices.Count);
            foreach (var v in Vertices)
            {
                kdtree_vertexes_.insert(v.pos.X, v.pos.Y, v.pos.Z);
            }
            // order() runs once, after every point is inserted and before any rNearest query.
            kdtree_vertexes_.order();
        }

        /// <summary>
        /// Returns the indices the k-d tree reports within radius r of pos, copied from the native
        /// VectInt into a new managed list.
        /// </summary>
        public List<int> rNearestVertices(Vec3d pos, double r)
        {
            priletix.VectInt inds = kdtree_vertexes_.rNearest(pos.X, pos.Y, pos.Z, r);
            return new List<int>(inds);
        }

        /// <summary>
        /// Throws KeyNotFoundException for a vertex no face uses. The list returned is the stored
        /// one, so editing it changes the lookup.
        /// </summary>
        public List<int> vertToFaceInds(int vert_ind)
        {
            return vert_to_face_inds_[vert_ind];
        }
    }

    /// <summary>
    /// Faces are ordered by sensitivity, highest first: CompareTo returns -1 when this face's value
    /// is larger, so List.Sort puts high-sensitivity faces at the front.
    /// </summary>
    public class Face : IComparable
    {
        /// <summary>
        /// Both constructors give exactly three entries; center and faceArea loop over whatever
        /// count it holds.
        /// </summary>
        internal List<int> vert_inds_;

        public int A { get { return vert_inds_[0]; } }
        public int B { get { return vert_inds_[1]; } }
        public int C { get { return vert_inds_[2]; } }

        protected double sensitivity_ = 0.0;
        protected double characteristic_value_ = 0.0;
        protected bool solid_ = true;
        protected double height_ = 0.0;

        public List<int> vert_inds
        {
            get { return vert_inds_; }
        }

        public double sensitivity
        {
            get { return sensitivity_; }
        }

        public double characteristicValue {
            get { return characteristic_value_; }
        }

        public bool solid
        {
            get { return solid_; }
            set { solid_ = value; }
        }

        public double height
        {
            get { return height_; }
            set { height_ = value; }
        }

        public Face(int a, int b, int c)
        {
            vert_inds_ = new List<int>(3);
            vert_inds_.Add(a);
            vert_inds_.Add(b);
            vert_inds_.Add(c);
        }

        public Face(int[] v)
        {
            if (v.Length != 3)
                throw new Exception("Number of node indexes for creating a face must be three.");

            // The array is copied into a new list, so later writes to v do not change the face.
            vert_inds_ = new List<int>(v);
        }

        /// <summary>
        /// computes the center of mesh triangle or quad
        /// </summary>
        /// <param name="mesh">the relevant mesh</param>
        /// <returns>center</returns>
        public Vec3d center(Mesh mesh)
        {
            // Averages the corner positions: corners (0,0,0), (3,0,0) and (0,3,0) give (1,1,0).
            Vec3d center = new Vec3d();
            foreach (var vind in vert_inds_)
            {
                center = center + mesh.Vertices[vind].pos;
            }
            center = center / vert_inds_.Count;
            return center;
        }

        /// <summary>
        /// Sums the cross products of consecutive corner positions, wrapping back to the first
        /// corner through k % Count. Half the length of the sum is the area, and its direction,
        /// scaled to unit length in n, follows the corner winding. For (0,0,0), (1,0,0), (0,1,0)
        /// only (1,0,0) x (0,1,0) = (0,0,1) is nonzero, giving area 0.5 and n = (0,0,1). A
        /// degenerate face gives area 0 and NaN components in n.
        /// </summary>
        public double faceArea(Mesh mesh, out Vec3d n)
        {
            n = new Vec3d(0.0, 0.0, 0.0);
            double a = 0.0;

            Vec3d p1 = mesh.Vertices[vert_inds[0]].pos;

            for (int k = 1; k <= vert_inds.Count; k++)
            {
                Vec3d p2 = mesh.Vertices[vert_inds[k % vert_inds.Count]].pos;
                n = n + Vec3d.CrossProduct(p1, p2);
                p1 = p2;
            }

            // final calculation
            a = n.Length() / 2.0;
            n.Unitize();
            return a;
        }

        /// <summary>
        /// Same sum as faceArea, but the area is multiplied by height, which starts at 0, so the
        /// result is 0 until height is set.
        /// </summary>
        public double faceVolume(Mesh mesh, out Vec3d n)
        {
            n = new Vec3d(0.0, 0.0, 0.0);
            double a = 0.0;

            Vec3d p1 = mesh.Vertices[vert_inds[0]].pos;

            for (int k = 1; k <= vert_inds.Count; k++)
            {
                Vec3d p2 = mesh.Vertices[vert_inds[k % vert_inds.Count]].pos;
                n = n + Vec3d.CrossProduct(p1, p2);
                p1 = p2;
            }

            // final calculation
            a = n.Length() / 2.0 * height;
            n.Unitize();
            return a;
        }

        /// <summary>
        /// Averages the stored value with the new one, so older inputs lose half their weight on
        /// each call: from 0, updates of 4 and then 4 give 2, then 3.
        /// </summary>
        public void updateSensititivy(double s)
        {
            sensitivity_ += s;
            sensitivity_ /= 2.0;
        }

        public void updateCharacteristicValue(double v)
        {
            characteristic_value_ = v;
        }

        /// <summary>
        /// A non-Face argument throws InvalidCastException and null throws NullReferenceException;
        /// equal sensitivities compare as 0.
        /// </summary>
        public int CompareTo(object that)
        {
            Face f = (Face)that;
            if (sensitivity_ > f.sensitivity_)
                return -1;
            else if (sensitivity_ == f.sensitivity_)
                return 0;
            else
                return 1;
        }
    }

    public class Vertex
    {
        internal Vec3d pos_;

        /// <summary>
        /// Returns the stored Vec3d itself, so setting its X, Y or Z moves the vertex in place.
        /// </summary>
        public Vec3d pos
        {
            get { return pos_; }
        }

        public Vertex(Vec3d pos)
        {
            pos_ = pos;
        }
    }

    /// <summary>
    /// 3d vector class
    /// </summary>
    public class Vec3d
    {
        internal double x_;
        internal double y_;
        internal double z_;

        public Vec3d(double x, double y, double z)
        {
            x_ = x;
            y_ = y;
            z_ = z;
        }

        public Vec3d()
        {
            x_ = 0.0;
            y_ = 0.0;
            z_ = 0.0;
        }

        // properties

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

        // member functions / operators

        public override int GetHashCode()
        {
            return x_.GetHashCode() ^ y_.GetHashCode() ^ z_.GetHashCode();
        }

        // static functions / operators

        public static Vec3d operator + (Vec3d v1, Vec3d v2)
        {
            // The operators return new instances and leave their operands unchanged; only the
            // property setters and Unitize mutate a vector.
            return new Vec3d(v1.x_ + v2.x_, v1.y_ + v2.y_, v1.z_ + v2.z_);
        }

        public static Vec3d operator - (Vec3d v1, Vec3d v2)
        {
            return new Vec3d(v1.x_ - v2.x_, v1.y_ - v2.y_, v1.z_ - v2.z_);
        }

        public static Vec3d operator *(Vec3d vector, double t)
        {
            return new Vec3d(vector.x_ * t, vector.y_ * t, vector.z_ * t);
        }

        public static Vec3d operator /(Vec3d v, double s)
        {
            // Division by zero follows IEEE rules and gives infinities or NaN instead of throwing.
            return new Vec3d(v.X/s, v.Y/s, v.Z/s);
        }

        /// <summary>
        /// euklidean vector norm
        /// </summary>
        /// <returns>length</returns>
        public double Length()
        {
            return Math.Sqrt(x_ * x_ + y_ * y_ + z_ * z_);
        }

        /// <summary>
        /// implements the cross product of two vectors
        /// </summary>
        /// <param name="u">vector 1</param>
        /// <param name="v">vector 2</param>
        /// <returns>cross produkt u x v</returns>
        public static Vec3d CrossProduct(Vec3d u, Vec3d v)
        {
            Vec3d product = new Vec3d();

            product.X = u.Y * v.Z - u.Z * v.Y;
            product.Y = u.Z * v.X - u.X * v.Z;
            product.Z = u.X * v.Y - u.Y * v.X;

            return product;
        }

        /// <summary>
        /// the normalisation of the vector
        /// </summary>
        public void Unitize()
        {
            // Scales in place; a zero vector divides by zero and every component becomes NaN.
            double len = Length();
            x_ = x_/len;
            y_ = y_/len;
            z_ = z_/len;
        }
    }
}

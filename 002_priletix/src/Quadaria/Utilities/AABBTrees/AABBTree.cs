/*
 * Builds and queries a hierarchy of axis-aligned boxes over triangles. build2 computes triangle
 * centroids. build_int_2 then recursively splits the half-open index range [l, r): Selection
 * partitions the triangles in place by centroid along the box's longest axis, and each range is
 * wrapped in an AABBTreeNode whose box spans every corner in it. intersect walks down from root,
 * entering only boxes the ray segment crosses, and collects the valid hits reported for leaf
 * triangles. root stays null until build2 has run, so intersect and getNodes must come after it.
 * The flat-array path, build, works on packed coordinates and does not set root.
 */
using System.Collections.Generic;

namespace Quadaria.Utilities.AABBTrees
{
    public class AABBTree
    {
        /// <summary>
        /// Top of the hierarchy; only build2 assigns it, so it is null before that.
        /// </summary>
        public AABBTreeNode root;

        public AABBTree()
        {

        }

        /* build tree */
        public void build(double[] triangles)
        {
            // triangles holds nine doubles per triangle (three x,y,z corners), so centers gets
            // three per triangle: for i = 9, the second triangle, the centroid lands in
            // centers[3..5].
            double[] centers = new double[triangles.Length / 3];

            for (int i = 0; i < triangles.Length; i += 9)
            {
                centers[i / 3] = (triangles[i] + triangles[i + 3] + triangles[i + 6]) / 3.0;
                centers[i / 3 + 1] = (triangles[i + 1] + triangles[i + 4] + triangles[i + 7]) / 3.0;
                centers[i / 3 + 2] = (triangles[i + 2] + triangles[i + 5] + triangles[i + 8]) / 3.0;
            }

            build_int(triangles, centers);
        }

        /* build tree node */
        private void build_int(double[] triangles, double[] centers)
        {
            double[] bbox = new double[6];
            // bbox holds min x, y, z in slots 0..2 and max x, y, z in slots 3..5; bounding_box
            // reads triangles as a flat run of x,y,z points.
            bounding_box(triangles, ref bbox);

            /* compute length of each side of the box */
            double x = bbox[3] - bbox[0];
            // The strict comparisons below pick the split axis: x wins only when it is longer than
            // both others, and a tie between y and z goes to z; extents 2, 2, 1 choose y.
            double y = bbox[4] - bbox[1];
            double z = bbox[5] - bbox[2];

            /* split the longest axis using the spatial median */
            if (x > y && x > z)
            {
                /* x is the longest */
                double key = bbox[0] + x / 2.0;

                // Centers are walked one x,y,z triple at a time, and each x is compared against
                // the box midpoint key.
                for (int i = 0; i < centers.Length; i += 3)
                {
                    if (centers[i] < key)
                    {

                    }
                    else
                    {

                    }
                }
            }
            else if (y > z)
            {
                /* y is the longest */
                return;
            }
            else
            {
                /* z is the longest */
                return;
            }
        }

        /// <summary>
        /// Scans the flat coordinate array as consecutive x,y,z points and writes the extremes into
        /// the caller's six-slot bbox in place.
        /// </summary>
        private static void bounding_box(double[] triangles, ref double[] bbox)
        {
            double minx = 0.0, miny = 0.0, minz = 0.0;
            double maxx = 0.0, maxy = 0.0, maxz = 0.0;

            for (int i = 0; i < triangles.Length; i += 3)
            {
                double xi = triangles[i];
                double yi = triangles[i + 1];
                double zi = triangles[i + 2];

                if (xi < minx)
                    minx = xi;
                else if (xi > maxx)
                    maxx = xi;

                if (yi < miny)
                    miny = yi;
                else if (yi > maxy)
                    maxy = yi;

                if (zi < minz)
                    minz = zi;
                else if (zi > maxz)
                    maxz = zi;
            }

            bbox[0] = minx;
            bbox[1] = miny;
            bbox[2] = minz;

            bbox[3] = maxx;
            bbox[4] = maxy;
            bbox[5] = maxz;

        }

        /* AABB tree traversal */

        public List<AABBVertex> intersect(Ray ray)
        {
            // Collects every valid triangle hit along the segment from origin to origin +
            // direction. The list is in depth-first order, left subtree before right, and is not
            // sorted by distance. It is empty when the segment misses the root box.
            List<AABBVertex> nodes = new List<AABBVertex>();

            // the recursion
            traverse(this.root, ray, ref nodes);

            return nodes;
        }

        /// <summary>
        /// Skips any subtree whose box the segment misses. A node counts as a leaf only when both
        /// children are null. A null node throws on its first line, which is why root must be built
        /// first.
        /// </summary>
        private void traverse(AABBTreeNode node, Ray ray, ref List<AABBVertex> nodes)
        {
            if (node.intersect(ray))
            {
                // leaf node
                if (node.left == null && node.right == null)
                {
                    for (int i = 0; i < node.tris.Count; i++)
                    {
                        // Only results with valid set are kept, so a triangle signals a miss by
                        // returning an AABBVertex whose valid is false.
                        AABBVertex v = node.tris[i].intersect(ray);
                        if (v.valid)
                        {
                            nodes.Add(v);
                        }
                    }

                }
                else
                {
                    // Both children are visited independently, so a segment crossing two
                    // overlapping child boxes can gather hits from both.
                    if (node.left != null)
                    {
                        traverse(node.left, ray, ref nodes);
                    }

                    if (node.right != null)
                    {
                        traverse(node.right, ray, ref nodes);
                    }
                }
            }
        }

        /* build tree */
        public void build2(Triangle[] triangles)
        {
            /* center may already exist */
            for (int i = 0; i < triangles.Length; i++)
            {
                // cen is assigned the mean of the three corners: corners (0,0,0), (3,0,0) and
                // (0,3,0) give (1,1,0). The Selection routines order triangles by these cen
                // values.
                Triangle t = triangles[i];
                t.cen.x = (t.a.x + t.b.x + t.c.x) / 3.0;
                t.cen.y = (t.a.y + t.b.y + t.c.y) / 3.0;
                t.cen.z = (t.a.z + t.b.z + t.c.z) / 3.0;
            }

            // The whole array is the first range [0, Length). For an empty array the selection
            // call ends up reading a[0] and throws IndexOutOfRangeException.
            this.root = build_int_2(ref triangles, 0, triangles.Length);
        }

        /// <summary>
        /// Builds the subtree for triangles[l..r-1] and returns its top node. A single triangle
        /// becomes a leaf. Larger ranges are first reordered in place around their middle by
        /// centroid on the longest box axis. The left call then gets the indices below median,
        /// whose centroids are no greater than those from median onward, and the right call gets
        /// the rest.
        /// </summary>
        private AABBTreeNode build_int_2(ref Triangle[] triangles, int l, int r)
        {
            /* this type of recursion is not wanted for it is not parallel */

            double[] bbox = new double[6];
            // The node box covers every corner of every triangle in the range, not only their
            // centroids.
            bounding_box2(triangles, l, r, ref bbox);

            /* compute length of each side of the box */
            double x = bbox[3] - bbox[0];
            double y = bbox[4] - bbox[1];
            double z = bbox[5] - bbox[2];

            /* leaf node */
            if ((r - l) == 1)
            {
                AABBTreeNode leafnode = new AABBTreeNode(bbox[0], bbox[1], bbox[2], bbox[3], bbox[4], bbox[5]);
                leafnode.tris.Add(triangles[l]);
                return leafnode;
            }

            // median is an absolute index: for l = 4 and r = 9 it is 6, the same position the
            // Selection range overloads use as their key.
            int median = l + ((r - l) >> 1);

            /* split the longest axis using the spatial median */
            if (x > y && x > z)
            {
                /* x is the longest */
                Triangle key = Selection.qsTx(triangles, l, r);
            }
            else if (y > z)
            {
                /* y is the longest */
                Triangle key = Selection.qsTy(triangles, l, r);
            }
            else
            {
                /* z is the longest */
                Triangle key = Selection.qsTz(triangles, l, r);
            }

            // creat internal node
            AABBTreeNode node = new AABBTreeNode(bbox[0], bbox[1], bbox[2], bbox[3], bbox[4], bbox[5]);

            // check child for geq 2
            // left child
            if (median != 0)
            {
                // 2 or 1 children
                if ((median + 1) == (r - l))
                {
                    // [. . . . a . . . x]
                    // [a | x]
                    AABBTreeNode leftleftnode = new AABBTreeNode(bbox[0], bbox[1], bbox[2], bbox[3], bbox[4], bbox[5]);

                    // In this branch the whole range goes into one childless node. The test
                    // compares median + 1 with the range size r - l. With l = 0 and r = 2, median
                    // is 1 and 1 + 1 equals the size 2, so both triangles share this node. With l
                    // = 5 and r = 7, median is 6 and 7 is not 2, so that range is split instead.
                    for (int i = l; i < r; i++)
                        leftleftnode.tris.Add(triangles[i]);

                    return leftleftnode;


                }

                // 3 or more children, continue recursion
                node.left = build_int_2(ref triangles, l, median);
            }


            // check child for geq 2
            // right child
            if ((r - l - median) == (r - l))
            {
                // [. . . . a . . . x]
                AABBTreeNode rightleftnode = new AABBTreeNode(bbox[0], bbox[1], bbox[2], bbox[3], bbox[4], bbox[5]);

                // (r - l - median) == (r - l) reduces to median == 0; when it holds, the whole
                // range again goes into a single node without children.
                for (int i = l; i < r; i++)
                    rightleftnode.tris.Add(triangles[i]);

                return rightleftnode;

            }

            // 2 or more children, continue recursion & return internal node
            node.right = build_int_2(ref triangles, median, r);
            // node carries the range's box, with its left child set above whenever median was
            // nonzero.
            return node;

        }


        /// <summary>
        /// Returns every node in pre-order: parent, then left subtree, then right. root must be
        /// set, since getNodes_int adds its argument and reads its children without a null check.
        /// </summary>
        public List<AABBTreeNode> getNodes()
        {
            List<AABBTreeNode> nodes = new List<AABBTreeNode>();
            this.getNodes_int(this.root, ref nodes);

            return nodes;
        }

        private void getNodes_int(AABBTreeNode node, ref List<AABBTreeNode> nodes)
        {
            nodes.Add(node);

            if (node.left != null)
            {
                getNodes_int(node.left, ref nodes);
            }

            if (node.right != null)
            {
                getNodes_int(node.right, ref nodes);
            }

        }

        /// <summary>
        /// The extremes start at the opposite double limits, so the first corner seen sets them.
        /// Each triangle contributes its a, b and c corners. For an empty range (l &gt;= r) nothing
        /// updates, and bbox ends with min = double.MaxValue and max = double.MinValue.
        /// </summary>
        public static void bounding_box2(Triangle[] triangles, int l, int r, ref double[] bbox)
        {
            double minx = double.MaxValue, miny = double.MaxValue, minz = double.MaxValue;
            double maxx = double.MinValue, maxy = double.MinValue, maxz = double.MinValue;

            for (int i = l; i < r; i++)
            {
                Triangle t = triangles[i];
                double ix = t.a.x;
                double iy = t.a.y;
                double iz = t.a.z;

                if (ix < minx)
                    minx = ix;

                if (ix > maxx)
                    maxx = ix;

                if (iy < miny)
                    miny = iy;

                if (iy > maxy)
                    maxy = iy;

                if (iz < minz)
                    minz = iz;

                if (iz > maxz)
                    maxz = iz;

                ix = t.b.x;
                iy = t.b.y;
                iz = t.b.z;

                if (ix < minx)
                    minx = ix;

                if (ix > maxx)
                    maxx = ix;

                if (iy < miny)
                    miny = iy;

                if (iy > maxy)
                    maxy = iy;

                if (iz < minz)
                    minz = iz;

                if (iz > maxz)
                    maxz = iz;

                ix = t.c.x;
                iy = t.c.y;
                iz = t.c.z;

                if (ix < minx)
                    minx = ix;

                if (ix > maxx)
                    maxx = ix;

                if (iy < miny)
                    miny = iy;

                if (iy > maxy)
                    maxy = iy;

                if (iz < minz)
                    minz = iz;

                if (iz > maxz)
                    maxz = iz;
            }

            bbox[0] = minx;
            bbox[1] = miny;
            bbox[2] = minz;

            bbox[3] = maxx;
            bbox[4] = maxy;
            bbox[5] = maxz;
        }

    }

    // auxiliary classes

    public class AABBTreeNode
    {
        /// <summary>
        /// Lower box corner (min x, y, z); ux, uy and uz on the next line hold the upper corner.
        /// </summary>
        public double lx, ly, lz;
        public double ux, uy, uz;
        /// <summary>
        /// Both are null for leaves; traverse uses that as its leaf test.
        /// </summary>
        public AABBTreeNode left, right;
        /// <summary>
        /// Triangles tested when this node is a leaf; build_int_2 fills it only for nodes it
        /// returns without children.
        /// </summary>
        public List<Triangle> tris;

        public AABBTreeNode(double lx, double ly, double lz, double ux, double uy, double uz)
        {
            this.lx = lx;
            this.ly = ly;
            this.lz = lz;

            this.ux = ux;
            this.uy = uy;
            this.uz = uz;

            this.tris = new List<Triangle>();
        }

        /// <summary>
        /// Slab test. For each axis it computes the t values at which origin + t * direction meets
        /// the two faces, swapping the faces when the direction component is negative so that the
        /// entry comes first. It then shrinks [t1, t2] to the overlap. For box [0,1]^3, origin (-1,
        /// 0.5, 0.5) and direction (2, 0, 0), x gives [0.5, 1]. The zero y and z components divide
        /// to -Infinity and +Infinity, so those axes leave the interval alone, and the result is
        /// true.
        /// </summary>
        public bool intersect(Ray r)
        {
            /* intersection interval */
            double tmin = 0.0;
            // Only t between 0 (the origin) and 1 (origin + direction) counts, so a box beyond
            // that reach is reported as missed even when the infinite ray would hit it.
            double tmax = 1.0;

            /* x-coordinate */
            double t1;
            double t2;

            if (r.direction.x >= 0.0)
            {
                t1 = (this.lx - r.origin.x) / (r.direction.x);
                t2 = (this.ux - r.origin.x) / (r.direction.x);
            }
            else
            { 
                t1 = (ux - r.origin.x) / (r.direction.x);
                t2 = (this.lx - r.origin.x) / (r.direction.x);
            }

            double temp_min;
            double temp_max;

            /* y-coordinate */
            if (r.direction.y >= 0.0)
            {
                temp_min = (this.ly - r.origin.y) / (r.direction.y);
                temp_max = (this.uy - r.origin.y) / (r.direction.y);
            }
            else
            { 
                temp_min = (uy - r.origin.y) / (r.direction.y);
                temp_max = (this.ly - r.origin.y) / (r.direction.y);
            }

            /* interval aufdatieren */
            if(t1 > temp_max || temp_min > t2)
                return false;

            // Disjoint per-axis intervals already meant a miss above; otherwise the later entry
            // and the earlier exit are kept.
            if (temp_min > t1)
                t1 = temp_min;

            if (temp_max < t2)
                t2 = temp_max;

            /* z-coordinate */
            if (r.direction.z >= 0.0)
            {
                temp_min = (this.lz - r.origin.z) / (r.direction.z);
                temp_max = (this.uz - r.origin.z) / (r.direction.z);
            }
            else
            {
                temp_min = (uz - r.origin.z) / (r.direction.z);
                temp_max = (this.lz - r.origin.z) / (r.direction.z);
            }

            /* interval aufdatieren */
            if(t1 > temp_max || temp_min > t2)
                return false;

            if (temp_min > t1)
                t1 = temp_min;

            if (temp_max < t2)
                t2 = temp_max;

            // The overlap must start before t = 1 and end after t = 0; a box wholly behind the
            // origin has t2 <= 0 and fails.
            return (t1 < tmax) && (t2 > tmin);
        }
    }

    public struct AABBVertex
    {
        public double x;
        public double y;
        public double z;
        /// <summary>
        /// False in default(AABBVertex) and new AABBVertex(); only the three-argument constructor
        /// sets it true.
        /// </summary>
        public bool valid;

        public AABBVertex(double x, double y, double z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.valid = true;
        }
    }

    /// <summary>
    /// direction is not normalised: its length sets how far AABBTreeNode.intersect looks, since
    /// only t in [0, 1] counts.
    /// </summary>
    public struct Ray
    {
        public AABBVertex origin;
        public AABBVertex direction;

        public Ray(AABBVertex o, AABBVertex dir)
        {
            this.origin = o;
            this.direction = dir;
        }
    }

}

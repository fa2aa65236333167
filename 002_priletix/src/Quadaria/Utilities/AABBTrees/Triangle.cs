/*
 * Holds the three vertices of a triangle and tests a ray against it. intersect first finds where
 * the ray meets the triangle's plane. It then expresses that point in edge coordinates to decide
 * whether it lies inside, and the returned vertex carries the point together with a valid flag.
 */
using Quadaria.Geometry;

namespace Quadaria.Utilities.AABBTrees
{
    public struct Triangle
    {
      public AABBVertex a;
      public AABBVertex b;
      public AABBVertex c;
      public AABBVertex cen;

      public Triangle(AABBVertex a, AABBVertex b,AABBVertex c)
      {
        this.a = a;
        this.b = b;
        this.c = c;
        this.cen = a;
      }
      public AABBVertex intersect(Ray ray)
      {
        double E1x = b.x - a.x;
        double E1y = b.y - a.y;
        double E1z = b.z - a.z;

        double E2x = c.x - a.x;
        double E2y = c.y - a.y;
        double E2z = c.z - a.z;

        double Px = E1y * E2z - E1z * E2y;
        double Py = E1z * E2x - E1x * E2z;
        double Pz = E1x * E2y - E1y * E2x;

        double TVx = a.x - ray.origin.x;
        double TVy = a.y - ray.origin.y;
        double TVz = a.z - ray.origin.z;

        AABBVertex intersect = new AABBVertex(0, 0, 0);
        intersect.valid = false;
        double det = dotProd(Px, Py, Pz, ray.direction.x, ray.direction.y, ray.direction.z);

        // A zero determinant means the ray runs parallel to the plane; the vertex returned is then
        // (0,0,0) with valid set to false.
        if (det == 0) return intersect;

        double det_u = dotProd(Px, Py, Pz, TVx, TVy, TVz) / det;

        double intersect_x = ray.origin.x + det_u * ray.direction.x;
        double intersect_y = ray.origin.y + det_u * ray.direction.y;
        double intersect_z = ray.origin.z + det_u * ray.direction.z;

        intersect.x = intersect_x;
        intersect.y = intersect_y;
        intersect.z = intersect_z;

        // det_u is the ray parameter measured in units of ray.direction; a negative value means
        // the plane lies behind the ray origin, and the point is returned with valid false.
        if (det_u < 0) return intersect;

        //now we have to determine whether the intersect point really lies within the triangle or not

        double N_x = intersect_x - a.x;
        double N_y = intersect_y - a.y;
        double N_z = intersect_z - a.z;

        double d01 = dotProd(E2x, E2y, E2z, E1x, E1y, E1z);
        double d02 = dotProd(N_x, N_y, N_z, E1x, E1y, E1z);
        double d03 = dotProd(N_x, N_y, N_z, E2x, E2y, E2z);
        double d11 = dotProd(E2x, E2y, E2z, E2x, E2y, E2z);
        double d00 = dotProd(E1x, E1y, E1z, E1x, E1y, E1z);

        double det2 = d01 * d01 - d11 * d00;

        double det_v = (d01 * d02 - d00 * d03) / det2;
        double det_w = (d01 * d03 - d11 * d02) / det2;

        // det_w weights edge a->b and det_v weights edge a->c; the point counts as inside, edges
        // included, when both are non-negative and their sum is at most 1. For example, a=(0,0,0),
        // b=(1,0,0), c=(0,1,0) and a ray from (0.2,0.3,1) along (0,0,-1) give det_u = 1, point
        // (0.2,0.3,0), det_v = 0.3 and det_w = 0.2, so the result is valid.
        intersect.valid = true;
        if (det_v < 0) intersect.valid = false;
        else if (det_w < 0) intersect.valid = false;
        else if (det_w + det_v > 1) intersect.valid = false;
       
        return intersect;
      }
      private double dotProd(double ax, double ay, double az, double bx, double by, double bz)
      {
        return ax * bx + ay * by + az * bz;
      }
    }
}

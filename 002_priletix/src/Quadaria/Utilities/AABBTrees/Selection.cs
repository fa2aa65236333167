/*
 * Quickselect with three-way partitioning. It reorders a range in place until the element at index
 * key is the one sorted order would put there, with nothing larger before it and nothing smaller
 * after it, and returns that element. The double version compares values. The qsTx, qsTy and qsTz
 * families compare triangles by cen.x, cen.y or cen.z, using the same loop. build_int_2 calls the
 * range overloads with an exclusive r to split triangles around the middle of [l, r). Callers see
 * their own array reordered.
 */
using System;

namespace Quadaria.Utilities.AABBTrees
{
    public class Selection
    {
        // doubles

        public static double qs(double[] array)
        {
            // For even lengths this picks the upper middle: for length 4 the key is 2, the third
            // smallest. An empty array gives r = -1, so the immediate return of a[0] throws
            // IndexOutOfRangeException.
            return quickselect(array, 0, array.Length - 1, array.Length / 2);
        }

        /// <summary>
        /// l and r are inclusive, and key must lie in [l, r]. Each pass takes the middle element as
        /// pivot, partitions, groups the pivot-equal values around the pivot's final slot, then
        /// narrows to the side holding key. Trace for {3, 1, 2} with key 1: pivot 1 gives {1, 2, 3}
        /// and l becomes 1; pivot 2 then settles at index 1, r becomes 0, and 2 is returned.
        /// </summary>
        public static double quickselect(double[] a, int l, int r, int key)
        {
            while (true)
            {
                int gap = r - l;

                // A one-element range, or an empty one after the last narrowing, ends the search
                // and returns whatever sits at key.
                if (gap <= 0)
                    return a[key];

                int median = l + (gap >> 1);
                double pivot = a[median];
                // Parking the pivot at r gives the left-to-right scan a stopping point without a
                // bounds check.
                a[median] = a[r];
                a[r] = pivot;

                int i = l - 1;    // left to right index
                int j = r;        // right to left index

                // p and q grow inward from the two ends and mark blocks of pivot-equal values met
                // during the scan, at l..p and q..r-1.
                int p = i;        // left to left index
                int q = j;        // right to right index

                for (; ; )
                {
                    while (a[++i] < pivot) ;
                    // The right-to-left scan has no sentinel at the left end, so it stops
                    // explicitly at l.
                    while (a[--j] > pivot)
                        if (j == l)
                            break;

                    // Once the indices cross, nothing before i is greater than the pivot and
                    // nothing after j is smaller.
                    if (i >= j)
                        break;

                    exchange(a, i, j);

                    // After the swap, values equal to the pivot are pushed out to the edge blocks
                    // so they can be gathered next to the pivot later.
                    if (a[i] == pivot)
                    {
                        p++;
                        exchange(a, p, i);
                    }

                    if (a[j] == pivot)
                    {
                        q--;
                        exchange(a, q, j);
                    }
                }

                // i is the first slot not below the pivot, and a larger value there trades places
                // with the pivot parked at r.
                if (a[i] > pivot)
                {
                    a[r] = a[i];
                    a[i] = pivot;
                }

                // Starting just outside the pivot slot, the two loops swap the edge blocks inward
                // so that all pivot-equal values lie together in j+1..i-1. The search then
                // continues in l..j if that block starts after key is reached (i > key), or in
                // i..r otherwise.
                j = i - 1;
                ++i;

                for (int k = l; k <= p; k++, j--)
                    exchange(a, k, j);

                for (int k = r - 1; k >= q; k--, i++)
                    exchange(a, k, i);

                // arrange edges
                if (i > key)
                    r = j;
                else 
                    l = i;
            }
        }

        // triangles

        /* computes the (sub-)median along the x-axis using quickselect */
        public static Triangle qsTx(Triangle[] array)
        {
            return quickselectTx(array, 0, array.Length - 1, array.Length / 2);
        }

        public static Triangle qsTx(Triangle[] array, int l, int r)
        {
            // r is exclusive here and becomes the inclusive bound r - 1: for l = 4 and r = 9 the
            // search covers 4..8 with key 6, the index build_int_2 calls median.
            return quickselectTx(array, l, r - 1, l + ((r - l) >> 1));
        }

        /// <summary>
        /// Same algorithm as quickselect, keyed on cen.x. Whole Triangle references are moved, so
        /// cen must be filled in before the call.
        /// </summary>
        public static Triangle quickselectTx(Triangle[] a, int l, int r, int key)
        {
            while (true)
            {
                /* array contains only one element */
                int gap = r - l;

                if (gap <= 0)
                    return a[key];

                /* find median (pivot element) and switch right-end */
                int median = l + (gap >> 1);
                Triangle pivot = a[median];      // pivot element
                // pivotx is read once from the chosen triangle and used for every comparison in
                // this pass.
                double pivotx = pivot.cen.x;      // pivot value
                a[median] = a[r];
                a[r] = pivot;

                int i = l - 1;    // left to right index
                int j = r;        // right to left index

                int p = i;        // left to left index
                int q = j;        // right to right index

                // partition array
                for (; ; )
                {
                    while (a[++i].cen.x < pivotx) ;
                    while (a[--j].cen.x > pivotx)
                        if (j == l)
                            break;

                    if (i >= j)
                        break;

                    exchangeT(a, i, j);

                    if (a[i].cen.x == pivotx)
                    {
                        p++;
                        exchangeT(a, p, i);
                    }

                    if (a[j].cen.x == pivotx)
                    {
                        q--;
                        exchangeT(a, q, j);
                    }
                }

                // collect all elements equal to pivot value around pivot
                if (a[i].cen.x > pivotx)
                {
                    // Assigning pivot instead of swapping is enough, because a[r] still holds the
                    // pivot triangle here: neither the scans nor the q block ever write to index
                    // r.
                    a[r] = a[i];
                    a[i] = pivot;
                }

                j = i - 1;
                ++i;

                // reposition elements equal to pivot value
                for (int k = l; k <= p; k++, j--)
                    exchangeT(a, k, j);

                for (int k = r - 1; k >= q; k--, i++)
                    exchangeT(a, k, i);

                // arrange edges
                if (i > key)
                    r = j;
                else
                    l = i;
            }
        }

        public static Triangle qsTy(Triangle[] array)
        {
            return quickselectTy(array, 0, array.Length - 1, array.Length / 2);
        }

        public static Triangle qsTy(Triangle[] array, int l, int r)
        {
            return quickselectTy(array, l, r - 1, l + ((r - l) >> 1));
        }

        /// <summary>
        /// Same as quickselectTx, keyed on cen.y.
        /// </summary>
        public static Triangle quickselectTy(Triangle[] a, int l, int r, int key)
        {
            while (true)
            {
                /* array contains only one element */
                int gap = r - l;

                if (gap <= 0)
                    return a[key];

                /* find median (pivot element) and switch right-end */
                int median = l + (gap >> 1);
                Triangle pivot = a[median];      // pivot element
                double pivoty = pivot.cen.y;      // pivot value
                a[median] = a[r];
                a[r] = pivot;

                int i = l - 1;    // left to right index
                int j = r;        // right to left index

                int p = i;        // left to left index
                int q = j;        // right to right index

                // partition array
                for (; ; )
                {
                    while (a[++i].cen.y < pivoty) ;
                    while (a[--j].cen.y > pivoty)
                        if (j == l)
                            break;

                    if (i >= j)
                        break;

                    exchangeT(a, i, j);

                    if (a[i].cen.y == pivoty)
                    {
                        p++;
                        exchangeT(a, p, i);
                    }

                    if (a[j].cen.y == pivoty)
                    {
                        q--;
                        exchangeT(a, q, j);
                    }
                }

                // collect all elements equal to pivot value around pivot
                if (a[i].cen.y > pivoty)
                {
                    a[r] = a[i];
                    a[i] = pivot;
                }

                j = i - 1;
                ++i;

                // reposition elements equal to pivot value
                for (int k = l; k <= p; k++, j--)
                    exchangeT(a, k, j);

                for (int k = r - 1; k >= q; k--, i++)
                    exchangeT(a, k, i);

                // arrange edges
                if (i > key)
                    r = j;
                else
                    l = i;
            }
        }

        public static Triangle qsTz(Triangle[] array)
        {
            return quickselectTz(array, 0, array.Length - 1, array.Length / 2);
        }

        public static Triangle qsTz(Triangle[] array, int l, int r)
        {
            return quickselectTz(array, l, r - 1, l + ((r - l) >> 1));
        }

        /// <summary>
        /// Same as quickselectTx, keyed on cen.z.
        /// </summary>
        public static Triangle quickselectTz(Triangle[] a, int l, int r, int key)
        {
            while (true)
            {
                /* array contains only one element */
                int gap = r - l;

                if (gap <= 0)
                    return a[key];

                /* find median (pivot element) and switch right-end */
                int median = l + (gap >> 1);
                Triangle pivot = a[median];      // pivot element
                double pivotz = pivot.cen.z;      // pivot value
                a[median] = a[r];
                a[r] = pivot;

                int i = l - 1;    // left to right index
                int j = r;        // right to left index

                int p = i;        // left to left index
                int q = j;        // right to right index

                // partition array
                for (; ; )
                {
                    while (a[++i].cen.z < pivotz) ;
                    while (a[--j].cen.z > pivotz)
                        if (j == l)
                            break;

                    if (i >= j)
                        break;

                    exchangeT(a, i, j);

                    if (a[i].cen.z == pivotz)
                    {
                        p++;
                        exchangeT(a, p, i);
                    }

                    if (a[j].cen.z == pivotz)
                    {
                        q--;
                        exchangeT(a, q, j);
                    }
                }

                // collect all elements equal to pivot value around pivot
                if (a[i].cen.z > pivotz)
                {
                    a[r] = a[i];
                    a[i] = pivot;
                }

                j = i - 1;
                ++i;

                // reposition elements equal to pivot value
                for (int k = l; k <= p; k++, j--)
                    exchangeT(a, k, j);

                for (int k = r - 1; k >= q; k--, i++)
                    exchangeT(a, k, i);

                // arrange edges
                if (i > key)
                    r = j;
                else
                    l = i;
            }
        }

        // helpers / utils

        private static void exchange(double[] a, int i, int j)
        {
            double tmp = a[i];
            a[i] = a[j];
            a[j] = tmp;
        }

        private static void exchangeT(Triangle[] a, int i, int j)
        {
            Triangle tmp = a[i];
            a[i] = a[j];
            a[j] = tmp;
        }

        public static void main(string[] args)
        {
            testMedian();
        }

        /// <summary>
        /// Prints the array before and after qs; with the single element 1.0, qs returns at once
        /// and the array is unchanged.
        /// </summary>
        public static void testMedian()
        {
            double[] array = { 1.0 };

            for (int i = 0; i < array.Length; i++)
                Console.WriteLine(array[i] + " ");
            Console.WriteLine();

            double test = Selection.qs(array);

            for (int i = 0; i < array.Length; i++)
                Console.WriteLine(array[i] + " ");
            Console.WriteLine();
        }
    }
}

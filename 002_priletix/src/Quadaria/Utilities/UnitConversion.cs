/*
 * Converts scalars, lists, arrays, vectors, points and meshes between a display unit and base
 * units using one factor. toBase multiplies by the factor and toUnit divides by it. The factor is
 * therefore the number of base units in one display unit, for example 0.001 for a millimetre
 * against metres. Each overload returns a new value and leaves its input as it was. unit and unitB
 * expose the unit's label for display.
 */
using Quadaria.Geometry;
using System;
using System.Collections.Generic;


namespace Quadaria.Utilities
{
    /// <summary>
    /// Conversions between units (mm,cm,whatever...) and the base units (m).
    /// </summary>
    public class UnitConversion
    {
        /// <summary>
        /// Example: factor 0.001 with "mm" gives toUnit(2.0) = 2000 and toBase(500) = 0.5.
        /// </summary>
        public UnitConversion(double conversion_factor, string unit)
        {
            _conversion_factor = conversion_factor;
            _unit=unit;
        }

        /// <summary>
        /// A factor of 1 makes every conversion return the same numbers, with only the label set.
        /// </summary>
        public UnitConversion(string unit="")
        {
            _conversion_factor = 1.0;
            _unit = unit;
        }

        // Conversions
        #region conversions

        // Scalars
        public double toUnit(double num)
        {
            return (num / _conversion_factor);
        }
        public List<double> toUnit(List<double> nums)
        {
            List<double> res = new List<double>();
            foreach (double n in nums)
            {
                res.Add(n / _conversion_factor);
            }
            return res;
        }
        /// <summary>
        /// Converts each inner list through the list overload, so the nesting is kept.
        /// </summary>
        public List<List<double>> toUnit(List<List<double>> llnums)
        {
            List<List<double>> res = new List<List<double>>();
            foreach (List<double> lnum in llnums)
            {
                res.Add(toUnit(lnum));
            }
            return res;
        }

        // Vectors
        public Vector3 toUnit(Vector3 vec)
        {
            return vec / _conversion_factor;
        }
        // Points
        public Point3 toUnit(Point3 poi)
        {
            return poi / _conversion_factor;
        }
        // Arrays
        public double[] toUnit(double[] arr)
        {
            double[] res = new double[arr.Length];
            for (int i = 0; i < arr.Length; ++i)
                res[i] = arr[i] / _conversion_factor;
            return res;
        }
        //Vectors
        public List<Vector3> toUnit(List<Vector3> vecs)
        {
            List<Vector3> res = new List<Vector3>(vecs.Count);
            foreach (Vector3 vec in vecs)
                res.Add(toUnit(vec));
            return res;
           
        }

        // Scalars
        public double toBase(double num)
        {
            return (num * _conversion_factor);
        }
        public List<double> toBase(List<double> nums)
        {
            List<double> res = new List<double>();
            foreach (double n in nums)
            {
                res.Add(n * _conversion_factor);
            }
            return res;
        }
        // Vectors
        public Vector3 toBase(Vector3 vec)
        {
            return vec * _conversion_factor;
        }
        //Vectors
        public List<Vector3> toBase(List<Vector3> vecs)
        {
            List<Vector3> res = new List<Vector3>();
            foreach (Vector3 vec in vecs)
                res.Add(toBase(vec));
            return res;
        }
        // Points
        public Point3 toBase(Point3 poi)
        {
            return poi * _conversion_factor;
        }

        /// <summary>
        /// Works on a copy made by Copy, so the caller's mesh keeps its coordinates.
        /// </summary>
        public T toBaseMesh<T>(T m) where T : Quadaria.Geometry.IMesh
        {
            T m_copy = (T)m.Copy();
            int i = 0 ;
            
            // Vertices are stored as floats, so the factor is narrowed to float; when it is
            // exactly 1 the copy is returned without rescaling.
            var f = (float)_conversion_factor;
            if (f!=1.0)
                foreach (Point3 p in m.Vertices) 
                    m_copy.SetVertex(i++, new Point3(p.X*f, p.Y*f, p.Z*f));
            return m_copy;
        }

        // Arrays
        public double[] toBase(double[] arr)
        {
            double[] res = new double[arr.Length];
            for (int i = 0; i < arr.Length; ++i)
                res[i] = arr[i] * _conversion_factor;
            return res;
        }
        #endregion conversions


        #region properties

        public string unit { get { return _unit; } }
        /// <summary>
        /// Bracketed label for axis or legend text, for example "[mm]".
        /// </summary>
        public string unitB { get { return "["+_unit+"]"; } }
        #endregion

        #region members
        private double _conversion_factor = 1.0;
        private string _unit;
        #endregion // members
    }
}

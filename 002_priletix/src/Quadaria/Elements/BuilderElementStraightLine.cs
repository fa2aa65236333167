/*
 * Abstract base for elements that run straight between two nodes. The constructors give the
 * position either as two node indexes or as two points, and every constructor installs a default
 * straight-line orientation. Buckling lengths sit in a three-slot nullable list indexed by
 * BucklingDir; a non-negative value is a user value and a negative one an estimate. snapElement
 * turns the position into kd-tree indexes and deactivates elements of zero length, and
 * disassembleElement exports orientation, zg in centimetres and the three buckling lengths.
 */
using System;
using System.Collections.Generic;
using Quadaria.Geometry;
using Quadaria.CrossSections;
using Quadaria.Utilities;
using Quadaria.Materials;
using Quadaria.Models;
using Quadaria.Nodes;
using priletix;
using Quadaria.Loads;

namespace Quadaria.Elements
{
    //-----------------------------------------------------------------------
    // Elements, node descriptions
    //-----------------------------------------------------------------------
    [Serializable]
    [System.Runtime.Serialization.DataContractAttribute()]
    public abstract class BuilderElementStraightLine : BuilderElement
    {
        //--CONSTRUCTION
        public BuilderElementStraightLine() { Initialize(); }
        public BuilderElementStraightLine(int vtx1, int vtx2)
        {
            Initialize();
            _position = new BuilderElementPositionByIndexes(new List<int>() { vtx1, vtx2 });
        }
        public BuilderElementStraightLine(Point3 p1, Point3 p2)
        {
            Initialize();
            _position = new BuilderElementPositionByPoints(new List<Point3>() { p1, p2 });
        }
        /// <summary>
        /// Shared by all constructors, so an element always has an orientation before a position is
        /// set.
        /// </summary>
        private void Initialize()
        {
            _orientation = new BuilderElementStraightLineOrientation();
        }
        /// <summary>
        /// Copying from itself is ignored. The buckling list is copied into a new list, so the two
        /// elements do not share slots; the remaining state is left to base.Copy.
        /// </summary>
        public void Copy(BuilderElementStraightLine other)
        {
            if (this == other) return;
            base.Copy(other);
            _buckling_length = new List<double?>(other._buckling_length);
            _zg = other._zg;
        }
        public override bool accepts(CroSec crosec)
        {
            if (crosec is CroSec_Shell) return false;
            return true;
        }
        /// <summary>
        /// A default position is invalid. Index positions need distinct endpoints. When Indexes()
        /// is empty, as for a point position, a spring cross section is valid even with coincident
        /// endpoints, and any other cross section again needs distinct endpoints.
        /// </summary>
        public override bool is_valid
        {
            get
            {
                if (Pos == BuilderElementPosition.Default) return false;
                var inds = Pos.Indexes();
                if (inds.Count != 0) return Pos.UniqueEndpoints();
                if (crosec is CroSec_Spring) return true;
                return Pos.UniqueEndpoints();
            }
        }

        /// <summary>
        /// The numeric values are the slot positions in _buckling_length, so they must stay 0, 1
        /// and 2.
        /// </summary>
        public enum BucklingDir
        {
            bklY = 0,
            bklZ = 1,
            bklLT = 2
        }

        /// <summary>
        /// An unset slot gives 0, and estimates come back negative: an estimate of 3.0 is stored
        /// and returned as -3.0.
        /// </summary>
        public virtual double BucklingLength(BucklingDir dir)
        {
            return _buckling_length[(int)dir].GetValueOrDefault();
        }
        /// <summary>
        /// A null value is ignored, so this cannot clear a slot.
        /// </summary>
        public virtual void BucklingLength_Set(BucklingDir dir, double? value)
        {
            if (value != null) _buckling_length[(int)dir] = value;
        }
        /// <summary>
        /// An estimate never overwrites a user value and is stored negated. SetEstimate(bklY, 2.5)
        /// on an empty slot stores -2.5, while a slot holding 4.0 keeps 4.0.
        /// </summary>
        public void BucklingLength_SetEstimate(BucklingDir dir, double value)
        {
            if (BucklingLength_IsUserValue(dir) == false)
                _buckling_length[(int)dir] = -Math.Abs(value);
        }
        /// <summary>
        /// Zero counts as a user value because the test is d &gt;= 0.
        /// </summary>
        public bool BucklingLength_IsUserValue(BucklingDir dir)
        {
            double? d = _buckling_length[(int)dir];
            return (d != null && d >= 0);
        }

        public virtual double zg
        {
            get { return _zg; }
            set { _zg = value; }
        }

        /// <summary>
        /// The position is replaced by the snapped indexes even when snapping failed and the list
        /// is empty. Fewer than two indexes then throws. Equal first and second indexes deactivate
        /// the element, and the method returns true only in that case.
        /// </summary>
        public override bool snapElement(List<Point3> nodes, priletix.NKDTreeDupli kdtree, MessageLogger logger)
        {
            IReadOnlyList<int> inds = Pos.Indexes(kdtree, logger);
            Pos = new BuilderElementPositionByIndexes(inds);
            if (inds.Count < 2)
            {
                string msg = "has only " + inds.Count + " node.";
                throw new Exception(msg);
            }
            if (inds[0] == inds[1])
            {
                is_active = false;
                return true;
            }
            return false;
        }
        // --Serialization
        public override void disassembleElement(out IReadOnlyList<Point3> out_points, out Line3 out_axis, out CroSec out_crosec, out List<double> out_joint, out FemMaterial out_material, out Vector3 out_ecce_loc, out Vector3 out_ecce_glo, out Plane3 out_localPlane, out Vector3? out_x_ori, out Vector3? out_y_ori, out Vector3? out_z_ori, out double out_alpha, out double out_bklLenY, out double out_bklLenZ, out double out_bklLenLt, out double out_zg, out Vector3? out_nII, MessageLogger logger)
        {
            base.disassembleElement(out out_points, out out_axis, out out_crosec, out out_joint, out out_material, out out_ecce_loc, out out_ecce_glo, out out_localPlane, out out_x_ori, out out_y_ori, out out_z_ori, out out_alpha, out out_bklLenY, out out_bklLenZ, out out_bklLenLt, out out_zg, out out_nII, logger);
            // Only zg goes through the centimetre conversion; the buckling lengths are exported as
            // stored, so unset slots give 0 and estimates give negative values.
            var units = UnitsConversionFactories.Conv();
            UnitConversion cm = units.cm();
            out_x_ori = Ori.XOri;
            out_y_ori = Ori.YOri;
            out_z_ori = Ori.ZOri;
            out_alpha = Ori.Alpha;
            out_zg = cm.toUnit(zg);
            out_bklLenY = BucklingLength(BucklingDir.bklY);
            out_bklLenZ = BucklingLength(BucklingDir.bklZ);
            out_bklLenLt = BucklingLength(BucklingDir.bklLT);
        }

        //--FIELDS
        [System.Runtime.Serialization.DataMember]
        private List<double?> _buckling_length = new List<double?>() { null, null, null };
        [System.Runtime.Serialization.DataMember]
        private double _zg = 0;
    } // end of class BuilderElementStraightLine
} // end of namespace

/*
 * Builds one straight-line model element that is reported as a beam or, when bending_stiff is
 * false, as a truss. The crosec property only accepts beam or spring sections. ToString writes a
 * semicolon-separated summary with values converted to display units. disassembleElement uses the
 * base class decomposition and then replaces the joint output with plain doubles taken from the
 * attached joint.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Quadaria.Utilities;
using Quadaria.CrossSections;
using Quadaria.Geometry;
using Quadaria.Supports;
using Quadaria.Loads;
using Quadaria.Materials;
using Quadaria.Algorithms;
using Quadaria.Joints;

namespace Quadaria.Elements
{
	/// <summary>
	/// Serialized both by the Serializable mechanism and as a data contract; in the data-contract
	/// form only members marked DataMember, such as joint and crosec_, are written.
	/// </summary>
	[Serializable]
	[DataContract]
	public class BuilderBeam : BuilderElementStraightLine
	{
		/// <summary>
		/// joint of the beam
		/// </summary>
		[DataMember]
		public Joint joint = null;

		/// <summary>
		/// Cross section of the beam
		/// </summary>
		[DataMember]
		protected CroSec crosec_ = CroSec_Default.Instance().beam;
		/// <summary>
		/// The getter returns the stored section, which starts as CroSec_Default.Instance().beam;
		/// the setter keeps the value only if it is a CroSec_Beam or a CroSec_Spring.
		/// </summary>
		public override CroSec crosec {
			get { return crosec_; }
			set {
				// The as-cast yields null instead of throwing when value is not a beam section, so
				// the spring check can follow.
				CroSec c = value as CroSec_Beam;

				if (c == null)
					c = value as CroSec_Spring;

				// A null value, or a section of any other kind, reaches the exception and leaves
				// crosec_ unchanged.
				if (c != null) {
					crosec_ = c;
				}
				else
					throw new Exception ("The provided cross section is not a beam cross section.");
			}
		}

		public BuilderBeam ()
			: base ()
		{
		}

		public BuilderBeam (int vtx1, int vtx2)
			: base (vtx1, vtx2)
		{ }

		public BuilderBeam (Point3 p1, Point3 p2)
			: base (p1, p2)
		{ }

		/******************************************
		 *  Common Methods in Quadaria related stuff
		 ******************************************/

		/// <summary>
		/// Makes a cheap copy
		/// </summary>
		/// <returns></returns>
		public override BuilderElement Clone ()
		{
			// MemberwiseClone copies fields shallowly, so the copy shares the same joint and
			// cross-section objects with the original, and changing the joint's values through
			// either one affects both.
			return (BuilderElement)this.MemberwiseClone ();
		}

		/// <summary>
		/// String representation of a BuilderBeam
		/// </summary>
		/// <returns></returns>
		public override string ToString ()
		{
			// Section lengths are printed in centimetres, buckling lengths in metres and the force
			// nII in kilonewtons, each followed by its unit label.
			UnitsConversionFactory unit = Utilities.UnitsConversionFactories.Conv ();
			UnitConversion cm = unit.cm ();
			UnitConversion m = unit.m ();
			UnitConversion kN = unit.kN ();
			string str = "";
			// bending_stiff picks the label, so an element without bending stiffness is reported
			// as a truss.
			if (bending_stiff)
				str += "Beam ";
			else
				str += "Truss ";
			str += "'" + id + "';";

			str += _position.ToString ();

			str += "crosec:" + this.crosec.name + ";";
			str += "mod.height:";
			// A modified height or thickness of zero or less counts as not set and prints as '-'.
			if (modified_height > 0) {
				str += cm.toUnit (modified_height) + cm.unitB + ";";
			}
			else {
				str += "-;";
			}
			str += "mod.thickness:";
			if (modified_thick > 0) {
				str += cm.toUnit (modified_thick) + cm.unitB + ";";
			}
			else {
				str += "-;";
			}

			if (is_active)
				str += "active;";
			else
				str += "inactive;";

			if (is_valid) {
				str += "valid;";
			}
			else {
				str += "invalid;";
			}

			str += "ecce-loc:";
			str += "(" + cm.toUnit (ecce_loc.X) + "/" +
			cm.toUnit (ecce_loc.Y) + "/" + cm.toUnit (ecce_loc.Z) + ")" + cm.unitB + ";";

			str += "ecce-glo:";
			str += "(" + cm.toUnit (ecce_glo.X) + "/" +
			cm.toUnit (ecce_glo.Y) + "/" + cm.toUnit (ecce_glo.Z) + ")" + cm.unitB + ";";

			str += "Buckling:";
			if (canBuckle)
				str += "on;";
			else
				str += "off;";
			// Buckling lengths for all three directions are printed even when canBuckle is off.
			str += "BklLenY:" + m.toUnit (BucklingLength (BuilderElementStraightLine.BucklingDir.bklY)) + m.unitB + ";";
			str += "BklLenZ:" + m.toUnit (BucklingLength (BuilderElementStraightLine.BucklingDir.bklZ)) + m.unitB + ";";
			str += "BklLenLt:" + m.toUnit (BucklingLength (BuilderElementStraightLine.BucklingDir.bklLT)) + m.unitB + ";";

			str += "nII:" + kN.toUnit (nII) + kN.unitB + ";";

			str += Ori;
			return str;
		}

		public override void disassembleElement (
					out IReadOnlyList<Point3> out_points,
		            out Line3 out_axis,
		            out CroSec out_crosec,
					out List<double> out_joint,
		            out FemMaterial out_material,
		            out Vector3 out_ecce_loc,
		            out Vector3 out_ecce_glo,
		            out Plane3 out_localPlane,
		            out Vector3? out_x_ori,
		            out Vector3? out_y_ori,
		            out Vector3? out_z_ori,
		            out double out_alpha,
		            out double out_bklLenY,
		            out double out_bklLenZ,
		            out double out_bklLenLt,
		            out double out_zg,
					out Vector3? out_nII,
					MessageLogger logger)
		{
			// The base fills every output, and then all twelve joint entries are written over the
			// returned list. This requires joint to be set and the list to hold at least twelve
			// entries.
			base.disassembleElement (out out_points,
							out out_axis,
							out out_crosec,
							out out_joint, // IGNORE JOINT
							out out_material,
							out out_ecce_loc,
							out out_ecce_glo,
							out out_localPlane,
							out out_x_ori,
							out out_y_ori,
							out out_z_ori,
							out out_alpha,
							out out_bklLenY,
							out out_bklLenZ,
							out out_bklLenLt,
							out out_zg,
							out out_nII,
							logger);

			// transform Different joint data types to vanilla double
			for (int i = 0; i < 12; ++i)
				out_joint [i] = joint.c [i] ?? -1.0; // Null => free
		}
	}
}

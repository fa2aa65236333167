using System.Collections.Generic;
using System.Drawing;
using Quadaria.Elements;
using Quadaria.CrossSections;
using Quadaria.Geometry;
using Quadaria.Supports;
using Quadaria.Utilities;
using Quadaria.Materials;

namespace SynoRo.Factories
{
	public class FactoryPart
	{
		/// <summary>
		/// Default node merge tolerance, passed on as limitDist when the caller gives none.
		/// </summary>
		private const double limitDistanceDefault = 0.005;

		//=====*****===============================================*****=====
		//=====*****                         Factory function             *****=====
		//=====*****===============================================*****=====

		public virtual List<BuilderBeam> LineToBeam(
		    List<Quadaria.Geometry.Line3> curves, 
		    List<string> identifiers, 
		    List<CroSec> crosecs,
		    MessageLogger info,
			out List<Point3> outNodes,
		    bool bending = true,
		    double limitDist = limitDistanceDefault,
			List<Vector3> zOris = null,
			List<Color> colors = null,
			List<Point3> points = null,
			bool newNodes = true,
			bool removeDup = true)
		{
			// /*=== defaults for  optional parameters ===*/
			identifiers = identifiers ?? new List<string>() { "" };
			// Null optional lists become empty lists so the solver never receives null;
			// identifiers instead defaults to one empty string.
			zOris = zOris ?? new List<Vector3>();
			colors = colors ?? new List<Color>();
			points = points ?? new List<Point3>();
			crosecs = crosecs ?? new List<CroSec>();

			List <BuilderBeam> results;
			string msg;
			// Solver results and its message come back through out parameters; the message is
			// appended to the caller's logger.
			Quadaria.Elements.LineToBeam.solve(points, curves, newNodes, removeDup, limitDist, zOris, identifiers, colors, crosecs, bending, out outNodes, out results, out msg);
			info.add(msg);
			return results;
		}

		public virtual BuilderBeam IndexToBeam(
			int in_ind_a, 
			int in_ind_b,
		    string identifier,
			CroSec crosec = null,
			Vector3? zOri = null, 
			Color? color = null)
		{
			BuilderBeam res;
			Quadaria.Elements.IndexToBeam.solve(in_ind_a, in_ind_b, zOri, color, identifier, crosec, out res);
			return res;
		}

		public virtual List<BuilderShell> MeshToShell(
			List<Mesh3> meshes, 
			List<string> identifiers, 
			List<CroSec> crosecs,
			MessageLogger info,
			out List<Point3> outNodes,
			double limitDist = limitDistanceDefault,
			List<Color> colors = null,
			List<Point3> points = null)
		{
			// /*=== defaults for  optional parameters ===*/
			identifiers = identifiers ?? new List<string>() { "" };
			// Null optional lists become empty lists before the solver call, as in LineToBeam.
			crosecs   = crosecs   ?? new List<CroSec>();
			colors    = colors    ?? new List<Color>();
			points    = points    ?? new List<Point3>();

			List <BuilderShell> results;
			MessageLogger msgs;

			// The solver's messages come back in its own logger and are appended to the caller's.
			Quadaria.Elements.MeshToShell.solve(points, meshes, limitDist, identifiers, colors, crosecs, out outNodes, out results, out msgs);
			info.add(msgs);
			return results;
		}

		public virtual BuilderBeam OrientateBeam(
			string elemId,
			Vector3? xOri = null,
			Vector3? yOri = null,
			Vector3? zOri = null,
			double dalpha = 0.0
			)
		{
			// Builds a new ModifierBeam that carries only the id and orientation, not a full copy
			// of a beam.
			var res = new ModifierBeam();
			res.id = elemId;

			// Orientation is changed through its writer and then stored back as a reader; all
			// three axes and the angle are overwritten, so a null argument clears that axis.
			IBuilderElementOrientationWriter temp = res.Ori.Writer;
			temp.XOri = xOri;
			temp.YOri = yOri;
			temp.ZOri = zOri;
			temp.Alpha = dalpha;
			res.Ori = temp.Reader;

			return res;
		}
		

		public virtual BuilderBeam OrientateBeam(
			BuilderBeam beam,
			Vector3? xOri = null,
			Vector3? yOri = null,
			Vector3? zOri = null,
			double dalpha = 0.0
			)
		{
			// Works on a clone so the passed beam stays unchanged; the result is cast back to
			// BuilderBeam.
			BuilderElement res = beam.Clone();

			IBuilderElementOrientationWriter temp = res.Ori.Writer;
			temp.XOri = xOri;
			temp.YOri = yOri;
			temp.ZOri = zOri;
			temp.Alpha = dalpha;
			res.Ori = temp.Reader;

			return (BuilderBeam)res;
		}
		

		/// <summary>
		/// Gives back informations of the selected element
		/// </summary>
		/// <param name="elem">Input element to report about</param>
		/// 
		/// <param name="points">Location of end points of beam</param>
		/// <param name="mainAxis">Main axis of beam</param>
		/// <param name="crosec">Cross section of beam</param>
		/// <param name="jointConditions">Pins at ends of beam</param>
		/// <param name="bklLenY">Buckling length (Y axis) of beam</param>
		/// <param name="bklLenZ">Buckling length (Z axis) of beam</param>
		/// <param name="bklLenLt">Buckling length (for lateral torsional buckling) of beam</param>
		/// <param name="material">Material of beam</param>
		/// <param name="zg">Vertical eccentricity of beam</param>
		/// <param name="ecceLoc">Eccentricity of beam perpendicular to local x axis</param>
		/// <param name="localPlane">Plane defined by location of beam and local axis</param>
		/// <param name="x_ori">Orientation (local x axis) of beam in global coordinate system</param>
		/// <param name="z_ori">Orientation (local z axis) of beam in global coordinate system</param>
		/// <param name="alpha">Turning angle (around local x axis) of beam</param>
		public virtual void DisassembleElement(
			BuilderElement elem,
			out IReadOnlyList<Point3> points,
			out Line3 mainAxis,
			out CroSec crosec,
			out List<double> jointConditions,
			out FemMaterial material,
			out Vector3 ecceLoc,
			out Vector3 ecceGlo,
			out Plane3 localPlane,
			out double bklLenY,
			out double bklLenZ,
			out double bklLenLt,
			
			out double zg,
			out Vector3? x_ori,
			out Vector3? z_ori,
			out double alpha
			)
		{
			// Lengths are reported in cm: ecce_loc, ecce_glo and zg go through unit_x.
			var unit = UnitsConversionFactories.Conv();
			var unit_x = unit.cm();
			var unit_y = unit.m();
			var unit_z = unit.kN();

			points = elem.Pos.Points();
			mainAxis = new Line3(points);
			crosec = elem.crosec;

			// initialize pinConditions
			jointConditions = new List<double>();
			// Twelve slots, one per joint degree of freedom; -1 marks an entry with no condition
			// set.
			for (int i = 0; i < 12; i++)
			{
				jointConditions.Add(-1);
			} // end for

			var beam = elem as BuilderBeam;
			if (beam != null)
			{
				if (beam.joint != null)
				{
					// Null joint entries stay -1, so -1 always means no condition.
					for (int i = 0; i < 12; i++)
						jointConditions[i] = beam.joint.c[i] ?? -1;
				} // end if
			} // end if

			material = elem.crosec.material;
			ecceLoc = unit_x.toUnit(elem.ecce_loc);
			ecceGlo = unit_x.toUnit(elem.ecce_glo);


			var coordsys = elem.Ori.CooSys(elem.Pos, 0);
			Vector3 xAxis = coordsys[0];
			Vector3 yAxis = coordsys[1];
			// With no points there is no origin for the plane, so localPlane is null.
			if (points.Count > 0)
			{
				localPlane = new Plane3(points[0], xAxis, yAxis);
			}
			else
			{
				localPlane = null;
			}

			// Zero buckling lengths, zg and alpha, and null axes, are what a non-straight-line
			// element reports.
			bklLenY = 0;
			bklLenZ = 0;
			bklLenLt = 0;

			// elements with orientation abilities only
			zg = 0;
			x_ori = null;
			z_ori = null;
			alpha = 0;

			var sb = elem as BuilderElementStraightLine;

			// Only straight-line elements carry zg, orientation and buckling lengths.
			if (sb == null) return;

			zg = unit_x.toUnit(sb.zg);
			x_ori = sb.Ori.XOri;
			z_ori = sb.Ori.ZOri;
			alpha = sb.Ori.Alpha;

			bklLenY = sb.BucklingLength(BuilderElementStraightLine.BucklingDir.bklY);
			bklLenZ = sb.BucklingLength(BuilderElementStraightLine.BucklingDir.bklZ);
			bklLenLt = sb.BucklingLength(BuilderElementStraightLine.BucklingDir.bklLT);
		}
	}/*end of class FactoryPart*/
}/*end of namespace*/

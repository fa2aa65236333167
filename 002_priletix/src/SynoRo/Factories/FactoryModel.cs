using System.Collections.Generic;

using Quadaria.Models;
using Quadaria.Elements;
using Quadaria.Utilities;
using Quadaria.CrossSections;
using Quadaria.Joints;
using Quadaria.Geometry;
using Quadaria.Supports;
using Quadaria.Loads;
using Quadaria.Materials;

namespace SynoRo.Factories
{
	public class FactoryModel
	{
		/// <summary>
		/// Default node merge distance used when no limitDist is given.
		/// </summary>
		private const double limitDistanceDefault = 0.005;

		//=====*****===========================================*****=====
		//=====*****                         Factory function         *****=====
		//=====*****===========================================*****=====

		/// <summary>
		/// Assemble an analysis model.
		/// </summary>
		/// <param name="elems">list of beams and shells</param>
		/// <param name="supports">list of supports. Defines the static scheme together with the joint conditions in Beams.</param>
		/// <param name="loads">List of loads to be applied to the model in the analysis run</param>
		/// <param name="joints">list of joints. Joint at node i defines release conditions at that node for all beams framing to that node.
		/// To model release conditions at one end of a beam element in particular, define a joint at one end of the beam at a location where no further beams
		/// intersect.</param>
		/// <param name="info">report of possible errors</param>
		/// <param name="mass">Total Mass of the structure system</param>
		/// <param name="points">list of additional nodes of the structure. Beam end points and mesh vertices should not be added this</param>
		/// <param name="beamsets">list of ElemSet which can be used to assign identifiers to subsets of beam elements. Identifiers can be arbitrary strings.</param>
		/// <param name="limitDist">distance below which two node are considered identical.</param>
		/// <param name="crosecs">List of cross sections (CrossSections.cs). This list is used to construct the cross section table of the model.</param>
		/// <param name="materials">list of materials (Material.cs)</param>
		public virtual Model AssembleModel(
			IReadOnlyList<BuilderElement> elems,
			IReadOnlyList<Support> supports,
			List<Load> loads,
			out string info,
		    out double mass,
		    out Point3 cog,
		    out string msg,
		    out bool runtimeWarning,
			IReadOnlyList<Joint> joints = null,
			IReadOnlyList<Point3> points = null,
			IReadOnlyList<ElemSet> beamsets = null,
			double limitDist = limitDistanceDefault,
			IReadOnlyList<CroSec> crosecs = null,
			IReadOnlyList<FemMaterial> materials = null)
		{
			/*=== defaults for optional parameters ===*/
			elems      = elems      ?? new List<BuilderElement>();
			// Nulls become empty lists so the assembler always receives collections.
			supports   = supports   ?? new List<Support>();
			loads      = loads      ?? new List<Load>();
			crosecs    = crosecs    ?? new List<CroSec>();
			materials  = materials  ?? new List<FemMaterial>();
			points     = points     ?? new List<Point3>();
			beamsets   = beamsets   ?? new List<ElemSet>();
			joints     = joints     ?? new List<Joint>();

			Model outmodel;
			// Argument order differs from the parameters here; points come first.
			Quadaria.Models.AssembleModel.solve(
				points,
				elems,
				supports,
				loads,
				crosecs,
				materials,
				beamsets,
				joints,
				limitDist,
				out outmodel,
				out info,
			    out mass,
			    out cog,
			    out msg,
			    out runtimeWarning
			);
			return outmodel;
		}


		/// <summary>
		/// Get informations of the created model
		/// </summary>
		/// <param name="model">Model to report</param>
		/// <param name="logger">Watch list</param>
		/// 
		/// <param name="points">Location of all nodes</param>
		/// <param name="lines">Location of all curves</param>
		/// <param name="meshes">Location of all edges</param>
		/// <param name="beams">List of all beams in model</param>
		/// <param name="shells">List of all shells in model</param>
		/// <param name="supports">List of supports of model</param>
		/// <param name="loads">List of loads in model</param>
		/// <param name="materials">List of materials in model</param>
		/// <param name="crosecs">List of cross sections in model</param>
		/// <param name="joints">List of joints in model</param>
		public virtual void Disassemble(
			Model model,
		    MessageLogger logger,
			out List<Point3> points,
			out List<Line3> lines,
			out List<IMesh> meshes,
			out List<BuilderBeam> beams,
			out List<BuilderShell> shells,
			out List<Support> supports,
			out List<Load> loads,
			out List<FemMaterial> materials,
			out List<CroSec> crosecs,
			out List<Joint> joints
		)
		{
			// The model's messages come back in its own logger and are appended to the caller's.
			MessageLogger msgs;
			model.Disassemble(
				out points,
				out lines,
				out meshes,
				out beams,
				out shells,
				out supports,
				out loads,
				out materials,
				out crosecs,
				out joints,
				out msgs);
			logger.add(msgs);
		}
	}
}

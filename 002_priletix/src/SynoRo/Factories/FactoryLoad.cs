/*
 * Thin factory methods that build loads: a mesh load whose unit loads are set up on a given mesh,
 * and point loads placed either at a position or at a node index.
 */
using System.Collections.Generic;
using Quadaria.Models;
using Quadaria.Loads;
using Quadaria.Supports;
using Quadaria.Geometry;

namespace SynoRo.Factories
{
    public class FactoryLoad
    {

		public virtual MeshLoad MeshLoad(
			List<Vector3> loadVecs,
			Mesh3 mesh,
			LoadOrientation ori = LoadOrientation.global,
		    bool generatePointLoads = true,
		    bool generateLineLoads = true,
			List<Point3> loadPoints = null,
			List<string> elemIDs = null,
		    Dictionary<MeshUnitLoad, MeshUnitLoad> meshUnitLoadsBuffer = null
		)
		{
			// Null optional arguments become empty collections, so InitUnitLoads never receives
			// null.
			loadPoints = loadPoints ?? new List<Point3>();
			elemIDs = elemIDs ?? new List<string>();
		    meshUnitLoadsBuffer = meshUnitLoadsBuffer ?? new Dictionary<MeshUnitLoad, MeshUnitLoad>();

			// The mesh load is always created for load case 0.
			var load = new MeshLoad(loadVecs, 0);
		    // The two flags are passed as a two-element list, with point loads first and line
		    // loads second.
		    load.InitUnitLoads(meshUnitLoadsBuffer, mesh, ori, new List<bool>{ generatePointLoads, generateLineLoads }, loadPoints, elemIDs);
			return load;
		}//end MeshLoadFactory

		public virtual PointLoad PointLoad(
			Point3 pos, 
			Vector3 force, 
			Vector3 moment = new Vector3(),
			int loadCase=0,
			bool local=false)
		{
			return new PointLoad(pos, force, moment, loadCase, local);
		}

		public virtual PointLoad PointLoad(int ind, Vector3 force, Vector3 moment = new Vector3(), int loadCase = 0, bool local = false)
		{
			return new PointLoad(ind, force, moment, loadCase, local);
		}
    }
}

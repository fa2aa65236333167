/*
 * Computes utilization values from the priletix model's member forces, nested by load case, then
 * element, then values. A Deform and Response are built over the native model and member forces
 * are updated. An elastic or plastic dimensioning object is then chosen: beams get one value from
 * it, and shells compute their own list.
 */
using System;
using System.Collections.Generic;
using Quadaria.Models;
using Quadaria.Elements;
using Quadaria.Results.Deprecated;
using priletix;
using Model = Quadaria.Models.Model;

namespace Quadaria.Results.Deprecated
{
	public class Component_Utilization_depr
	{
		public static void solve(
			Model model, int res_num, bool elast_design,
			out List<List<List<double>>> model_util)
		{
			model.check_results_availability();

			priletix.Deform model_def = new Deform(model.febmodel);
			priletix.Response resp = new Response(model_def);
			resp.updateMemberForces();

			model_util = new List<List<List<double>>>(model.numLC);
			// If forces are unavailable, the result is returned empty but not null.
			if (!model.febmodel.memberForcesReady())
				return;

			priletix.ElemSLDimElastic dims;
			if (elast_design)
				dims = new ElemSLDimElastic(resp, 0, 0, (double)res_num);
			else
				dims = new ElemSLDimPlastic(resp, 0, 0, (double)res_num);

			for (int lc = 0; lc < model.numLC; ++lc)
			{
				List<List<double>> lc_util = new List<List<double>>(model.elems.Count);
				for (int e = 0; e < model.elems.Count; ++e)
				{
					List<double> util = new List<double>();
					// Elements that are neither beams nor shells get an empty list, so positions
					// still match element indices.
					if (model.elems[e] is ModelBeam)
					{
						util.Add(dims.utilization(model.elems[e].fe_id, model.elems[e].canBuckle, lc));
					}

					else if (model.elems[e] is ModelShell)
					{
						util = (model.elems[e] as ModelShell).utilization(model, lc);
					}

					lc_util.Add(util);
				}

				model_util.Add(lc_util);
			}

			// This keeps the managed wrappers reachable until here, so their finalizers cannot
			// release native objects during the loops.
			GC.KeepAlive(dims);
			GC.KeepAlive(resp);
			GC.KeepAlive(model_def);
		}
	}

	internal class NamespaceDoc
	{
	}
}

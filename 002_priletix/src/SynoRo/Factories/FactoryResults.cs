/*
 * Passes a request for the local shell forces of one load case to the solver. The results come
 * back as eight nested lists, one for each force component.
 */
using System.Collections.Generic;
using Quadaria.Models;
using Quadaria.Geometry;
using Quadaria.Results;
using Quadaria.Utilities;


namespace SynoRo.Factories
{
    public class FactoryResults
    {
        public virtual void ShellForcesLocal(
            Model model,
            List<string> elem_ids,
            int lc_num,
            out List<List<double>> nxx,
            out List<List<double>> nyy,
            out List<List<double>> nxy,

            out List<List<double>> mxx,
            out List<List<double>> myy,
            out List<List<double>> mxy,

            out List<List<double>> vx,
            out List<List<double>> vy)
        {
            // A null id list becomes a list holding one empty string, not an empty list, before it
            // reaches the solver.
            elem_ids = elem_ids ?? new List<string>() { "" };

            Quadaria.Results.ShellForcesLocal.solve(model, elem_ids, lc_num, out nxx, out nyy, out nxy, out mxx, out myy, out mxy, out vx, out vy);
        }
    }
}

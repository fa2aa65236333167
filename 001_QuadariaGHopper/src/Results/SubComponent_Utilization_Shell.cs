/*
 * Shell unit of the utilization switcher: it adds no inputs or outputs of its own and uses only
 * the shared model, element-id and result-case inputs. SolveInstance clones the model, calls
 * fe2model on the clone, runs Utilization_Shell.solve and turns the per-entry lists it returns
 * into a tree with one branch per entry. Errors and solver messages go back through msg and level,
 * as in the beam unit.
 */
using Eto.Forms;
using Rhino.Geometry;
using System;
using System.Collections.Generic;
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;

using Quadaria.GHopper.Models;
using Quadaria.Models;
using Quadaria.Utilities;
using Quadaria.Loads;
using Quadaria.Results;
using Quadaria.Elements;
using Quadaria.Materials;
using Quadaria.CrossSections;
using Quadaria.GHopper.Geometry;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;

namespace Quadaria.GHopper.Results
{
    public class SubComponent_Utilization_Shell : SubComponent
    {
        // default parameters:
        private static int default_loadcase = -1;
        private static string default_elemId = "";

        /// <summary>
        /// Must equal the unit name, because the switcher finds this sub-component by comparing
        /// names.
        /// </summary>
        public override string name()
        { return "Shells"; }

        public override string display_name()
        { return "Shells"; }

        public override void registerEvaluationUnits(EvaluationUnitManager mngr)
        {
            var unit = new EvaluationUnit(
                 name(),
                 display_name(),
                 "Returns for shells the ratio between Van Mises Stress and yield stress for each face is returned. " +
                 "Buckling is not considered. '1' means 100%",
                 null);
            unit.Icon = Properties.Resources.Utilisation;

            // Only the unit itself is registered, so this mode exposes just the switcher's three
            // inputs and two outputs.
            mngr.RegisterUnit(unit);
        }

        /// <summary>
        /// Outputs one branch per selected active shell with the utilization of each of its faces.
        /// </summary>
        public override void SolveInstance(IGH_DataAccess DA, out string msg, out GH_RuntimeMessageLevel level)
        {
            msg = "";
            level = GH_RuntimeMessageLevel.Blank;

            GH_Model ghModel = null;
            if (!DA.GetData(0, ref ghModel)) return;
            Model model = ghModel.Value.Clone();
            model.fe2model();

            List<IGH_Goo> gh_ids = new List<IGH_Goo>();
            // The read result is ignored because the ids input is optional; an unconnected input
            // leaves gh_ids empty.
            DA.GetDataList(1, gh_ids);
            int lc = default_loadcase;
            DA.GetData(2, ref lc);

            UtilizationResults_Shell util;
            try
            {
                List<string> elem_ids;
                GHUtils.readElementIDs(gh_ids, out elem_ids, true);
                // The solver gets only the ids and the result case; there are no safety factors or
                // sample counts as in the beam unit.
                Utilization_Shell.solve(model, elem_ids, lc, out util, out msg);
            }
            catch (Exception ex)
            {
                msg = "Model of iteration #" + DA.Iteration + ": " + ex.Message;
                level = GH_RuntimeMessageLevel.Error;
                return;
            }
            if (msg != "") level = GH_RuntimeMessageLevel.Warning;

            DataTree<double> utilTree = new DataTree<double>();
            GH_Path pth = DA.ParameterTargetPath(0);
            // Entry i of util.util becomes branch {target path; i}; for example, lists of 4, 4 and
            // 6 values give three branches ending in 0, 1 and 2 with those counts.
            for (int i = 0; i < util.util.Count; ++i)
                utilTree.AddRange(util.util[i], pth.AppendElement(i));

            DA.SetData(0, new GH_Model(model));
            // The Util output receives a tree here, whereas the beam unit sets a flat list on the
            // same output.
            DA.SetDataTree(1, utilTree);
        }
    }
}

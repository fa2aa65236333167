using Eto.Forms;
using Rhino.Geometry;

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
    /// <summary>
    /// The "Shells" unit registers no inputs or outputs of its own, so it relies only on the shared
    /// Model, ElemIds and ResCase inputs and the Util output.
    /// </summary>
    public class SubComponent_Utilization_Shell : SubComponent
    {
        // default parameters:
        private static int default_loadcase = -1;
        private static string default_elemId = "";

        /// <summary>
        /// This name is used both for the registered unit and for the match in
        /// Component_Utilization.SolveInstance, so the two always agree.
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

            mngr.RegisterUnit(unit);
        }
    }
}

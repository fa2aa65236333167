/*
 * Sub-component that adds a temperature evaluation unit to a switcher-style component. It
 * registers a temperature change input, an optional element identifier and an optional load case.
 * SolveInstance reads these by index, converts the change to base units and outputs one
 * temperature load. It always reports an empty remark.
 */
using System;

using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;

using Quadaria.Loads;
using Quadaria.Geometry;

using Quadaria.Utilities;

namespace Quadaria.GHopper.Loads.Deprecated
{
    /// <summary>
    /// Supplies the name, symbol label, inputs and solve logic of the temperature evaluation unit.
    /// </summary>
    public class SubComponent_Temperature_Depr_3 : GHopper.Utilities.UIWidgets.SubComponent
    {
        public override string name()
        {
            return "Temperature";
        }

        public override string display_name()
        {
            // The display name is the ΔT symbol, while name() returns the plain word used as the
            // unit's identifier.
            return "ΔT";
        }

        public override void registerEvaluationUnits(EvaluationUnitManager mngr)
        {
            string description = "Sets temperature strains on elements.";

            EvaluationUnit unit = new EvaluationUnit(name(),
                display_name(),
                description);
            unit.Icon = Properties.Resources.TemperatureLoad;
            mngr.RegisterUnit(unit);

            UnitConversion ucon = UnitsConversionFactories.Conv().dT();
            // Input 0 is the temperature change in the displayed unit, read first by
            // SolveInstance.
            unit.RegisterInputParam(new Param_Number(), "Change of Temperature", "ΔT", "Temperature change " + ucon.unitB + " relative to temperature at time of construction.", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_String(), "Element Identifier(s)", "Elem Id", "Identifier of elements to which the pretension applies", GH_ParamAccess.item);
            // Inputs[1] is the identifier registered just above, so this line depends on the
            // registration order.
            unit.Inputs[1].Parameter.Optional = true;
            unit.RegisterInputParam(new Param_Integer(), "LCase", "LCase", "Index of loadcase", GH_ParamAccess.item, new GH_Integer(default_loadcase));
            unit.Inputs[2].Parameter.Optional = true;
        }

        public override void SolveInstance(IGH_DataAccess DA, out string msg, out GH_RuntimeMessageLevel level)
        {
            msg = "";
            // The message and level are set before any return, so callers always receive an empty
            // remark.
            level = GH_RuntimeMessageLevel.Remark;
            double dtemp = 0;
            // No temperature change means no load is output.
            if (!DA.GetData(0, ref dtemp)) return;
            dtemp = UnitsConversionFactories.Conv().dT().toBase(dtemp);

            GH_String beam_id = new GH_String(default_beam_id);
            // If nothing is connected, GetData leaves the empty default identifier.
            DA.GetData(1, ref beam_id);

            GH_Integer lcase = new GH_Integer(default_loadcase);
            DA.GetData(2, ref lcase);
            // The converted change is passed unchanged in sign as a scalar, and the vector
            // argument keeps its default value.
            DA.SetData(0, new GH_Load(new TemperatureLoad(beam_id.Value, dtemp, new Vector3(), lcase.Value)));
        }
              
        #region misc

        /// <summary>
        /// These values apply when the identifier or LCase inputs receive no data.
        /// </summary>
        private static int default_loadcase = 0;
        private static string default_beam_id = "";

        #endregion
    }
}

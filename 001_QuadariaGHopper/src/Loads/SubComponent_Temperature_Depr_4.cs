/*
 * Sub-component that provides a temperature change load inside the switcher load components. Its
 * unit takes a required temperature change, an optional list of element identifiers and an
 * optional load case, and SolveInstance reads them by the same indices 0 to 2. The change is
 * converted to base units and passed to TemperatureLoad as a scalar, together with the identifiers
 * and a default Vector3.
 */
using System;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Quadaria.GHopper.Geometry;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Loads;
using Quadaria.GHopper.Utilities;
using Quadaria.Utilities;

namespace Quadaria.GHopper.Loads
{
    public class SubComponent_Temperature_Depr_4 : SubComponent
    {
        private static int default_loadcase = 0;
        private static string default_beam_id = "";

        public override string name() { return "Temperature"; }
        /// <summary>
        /// The display name is shorter than the name, and SolveInstance in the hosting switchers
        /// matches on name(), not this one.
        /// </summary>
        public override string display_name() { return "T"; }

        public override void registerEvaluationUnits(EvaluationUnitManager mngr)
        {
            EvaluationUnit eu = new EvaluationUnit(
                GH_name: name(),
                GH_displayname: display_name(),
                description: "Sets temperature strains on elements.");
            eu.Icon = Quadaria.Properties.Resources.TemperatureLoad;
            mngr.RegisterUnit(eu);

            UnitConversion convLoad = UnitsConversionFactories.Conv().dT();

            // The temperature change is required and has no default, so a load is produced only
            // once it is connected.
            eu.RegisterInputParam(
                new Param_Number(),
                "Change of Temperature",
                "T",
                $"Temperature change {convLoad.unitB} relative to temperature at time of construction.",
                GH_ParamAccess.item);

            // List access lets one unit apply the same change to several elements.
            eu.RegisterInputParam(
                new Param_String(),
                "Element Identifiers",
                "ElemIds",
                "Identifier of elements to which the pretension applies",
                GH_ParamAccess.list,
                new GH_String(default_beam_id));
            eu.Inputs[1].Parameter.Optional = true;

            eu.RegisterInputParam(
                new Param_Integer(),
                "LCase",
                "LCase",
                "Index of loadcase",
                GH_ParamAccess.item, 
                new GH_Integer(default_loadcase));
            eu.Inputs[2].Parameter.Optional = true;
        }

        public override void SolveInstance(IGH_DataAccess DA, out string msg, out GH_RuntimeMessageLevel level)
        {
            msg = "";
            level = GH_RuntimeMessageLevel.Remark;
            double dtemp = 0;
            // Without a value the method returns before setting the output, with msg left empty.
            if (!DA.GetData(0, ref dtemp)) return;
            // The conversion at registration only built the label; this call converts the value.
            dtemp = UnitsConversionFactories.Conv().dT().toBase(dtemp);

            var elem_ids = new System.Collections.Generic.List<string>();
            // If the optional list gives no data, elem_ids stays empty.
            DA.GetDataList(1, elem_ids);

            GH_Integer lcase = new GH_Integer(default_loadcase);
            DA.GetData(2, ref lcase);
            // Output 0 receives the scalar change in base units, the identifiers, a default
            // Vector3 and the load case.
            DA.SetData(0, new GH_Load(new TemperatureLoad(elem_ids, dtemp, new Quadaria.Geometry.Vector3(), lcase.Value)));
        }
    }
}

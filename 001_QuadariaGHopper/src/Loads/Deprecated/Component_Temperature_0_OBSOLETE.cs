/*
 * Grasshopper component that turns a temperature change, an optional element identifier and an
 * optional load case index into a single temperature load on its one output. SolveInstance reads
 * the inputs back by index 0, 1 and 2, so their registration order must stay as it is. The
 * temperature change is converted from the displayed unit to the base unit and passed on as a
 * single scalar, without a change of sign.
 */
using System;
using System.Linq;
using Quadaria.GHopper.Utilities;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Quadaria.Utilities;
using Quadaria.GHopper.Geometry;

namespace Quadaria.GHopper.Loads.Deprecated
{
    // derived from GH_Component
    public class Component_Temperature_0_OBSOLETE : GH_Component
    {
        #region members
        /// <summary>
        /// Load case used when LCase receives no data; it is also given as that input's registered
        /// default.
        /// </summary>
        private static int default_loadcase = 0;
        /// <summary>
        /// Identifier kept when Elem Id receives no data, so the load is built with an empty
        /// identifier.
        /// </summary>
        private static string default_beam_id = "";
        #endregion

        public Component_Temperature_0_OBSOLETE()
            : base("Temperature-Load (Quadaria3D)", "ΔT",
                "Sets temperature strains on elements.",
                CategoryName.name(), SubCategoryName.load())
        { }

        // this component's GUID
        #region registration
        public override Guid ComponentGuid
        {
            // Fixed identity under which saved definitions refer to this component; changing it
            // would detach instances already placed in documents.
            get { return new Guid("{FB60ADBF-5402-404A-B7AC-91D0D91D6907}"); }
        }

        public override GH_Exposure Exposure
        {
            // Hidden exposure leaves the component out of the toolbar, but existing documents can
            // still load it.
            get { return GH_Exposure.hidden; }
        }
        #endregion registration

        #region inputs

        // register the inputs

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            UnitConversion ucon = UnitsConversionFactories.Conv().dT();
            pManager.AddNumberParameter("Change of Temperature", "ΔT", "Temperature change " + ucon.unitB + " relative to temperature at time of construction.", GH_ParamAccess.item);
            pManager.AddTextParameter("Element Identifier(s)", "Elem Id", "Identifier of elements to which it applies", GH_ParamAccess.item);
            // Index 1 is the identifier input registered just before, so this line depends on the
            // order of the calls above.
            Params.Input[1].Optional = true;
            pManager.AddIntegerParameter("LCase", "LCase", "Index of loadcase", GH_ParamAccess.item, default_loadcase);
            Params.Input[2].Optional = true;
        }

        #endregion component inputs

        #region outputs

        // register the outputs

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.RegisterParam(
                new Param_Load(), "Temperature load", "ΔTLoad", "Temperature load");
        }

        #endregion component outputs

        #region compute

        // compute this component

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            UnitConversion ucon = UnitsConversionFactories.Conv().dT();
            double dtemp = 0;
            // A missing temperature change ends the solve early, and no load is output.
            if (!DA.GetData(0, ref dtemp)) return;
            dtemp = ucon.toBase(dtemp);

            GH_String beam_id = new GH_String(default_beam_id);
            // If nothing is connected, the preset empty identifier survives the GetData call.
            DA.GetData(1, ref beam_id);
         
            GH_Integer lcase = new GH_Integer(default_loadcase);
            DA.GetData(2, ref lcase);
            // The converted change is passed as it is, so 20 in the input unit arrives as its
            // base-unit equivalent. The vector argument keeps its default value.
            DA.SetData(0, new GH_Load(new Quadaria.Loads.TemperatureLoad(
                beam_id.Value, dtemp, new Quadaria.Geometry.Vector3(), lcase.Value)));
        }

        #endregion compute

        #region misc
        protected override System.Drawing.Bitmap Icon
        {
            get
            {
                return Properties.Resources.TemperatureLoad;
            }
        }
        #endregion misc
    }
}

/*
 * Grasshopper component that turns a pretension strain, an optional element identifier and an
 * optional load case index into a single strain load on its one output. SolveInstance reads the
 * inputs back by index 0, 1 and 2, so their registration order must stay as it is. The strain is
 * converted from the displayed strain unit to the base unit and then negated before it is placed
 * in the load.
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
    public class Component_Pretension_0_OBSOLETE : GH_Component
    {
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

        public Component_Pretension_0_OBSOLETE()
            : base("Pretension-Load (Quadaria3D)", "PreTen",
                "Sets pretension loads on elements.",
                CategoryName.name(), SubCategoryName.load())
        { }

        // this component's GUID
        #region registration
        public override Guid ComponentGuid
        {
            // Fixed identity under which Grasshopper saves and finds this component in
            // definitions; changing it would detach instances already placed in documents.
            get { return new Guid("{91D3AEEB-35BA-4E6B-AC50-316E6BF39916}"); }
        }

        public override GH_Exposure Exposure
        {
            // Hidden exposure keeps the component off the toolbar, while documents that already
            // contain it still load it.
            get { return GH_Exposure.hidden; }
        }
        #endregion registration

        // input parameters
        #region component inputs

        // register the inputs

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            UnitConversion ucon = UnitsConversionFactories.Conv().mystrain();
            pManager.AddNumberParameter("EpsP", "EpsP", "Pretensioning strain "+ucon.unitB+". Elongation is positive.", GH_ParamAccess.item);
            pManager.AddTextParameter("Element Identifier(s)", "Elem Id", "Identifier of elements to which it applies", GH_ParamAccess.item);
            // Index 1 is the identifier input added on the line above, so this line must follow
            // that AddTextParameter call.
            Params.Input[1].Optional = true;
            pManager.AddIntegerParameter("LCase", "LCase", "Index of loadcase", GH_ParamAccess.item, default_loadcase);
            Params.Input[2].Optional = true;
        }

        #endregion component inputs

        // output parameters
        #region outputs
        // register the outputs

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.RegisterParam(new Param_Load(), "Pretension", "PreTen", "Pretensioning load");
        }

        #endregion component outputs

        // main routine
        #region compute
        // compute this component

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            UnitConversion ucon = UnitsConversionFactories.Conv().mystrain();
            double EpsP = 0;
            // Without a strain value no load is built and the output stays empty.
            if (!DA.GetData(0, ref EpsP))
                return;
            EpsP = ucon.toBase(EpsP);

            GH_String beam_id = new GH_String(default_beam_id);
            // When nothing is connected, GetData leaves the preset GH_String in place, so the
            // identifier stays empty.
            DA.GetData(1, ref beam_id);

            GH_Integer lcase = new GH_Integer(default_loadcase);
            DA.GetData(2, ref lcase);
            // The negated base strain goes into both of the first two vector components: a base
            // value of 0.002 gives (-0.002, -0.002, 0). The second vector keeps its default value.
            DA.SetData(0, new GH_Load(new Quadaria.Loads.StrainLoad(beam_id.Value, new Quadaria.Geometry.Vector3(-EpsP,-EpsP,0), new Quadaria.Geometry.Vector3(), lcase.Value)));
        }

        #endregion compute

        #region misc
        protected override System.Drawing.Bitmap Icon
        {
            get
            {
                return Properties.Resources.PreTen;
            }
        }

        #endregion misc
    }
}

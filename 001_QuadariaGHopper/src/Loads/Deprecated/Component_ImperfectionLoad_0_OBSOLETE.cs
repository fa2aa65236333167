/*
 * Grasshopper component that turns up to four optional inputs into one imperfection load on its
 * single output: an inclination vector, a curvature vector, a beam identifier and a load case
 * number. RegisterInputParams adds the inputs by index, and SolveInstance reads them back by the
 * same indices 0 to 3, so both methods must change together. Only the curvature is unit-converted;
 * the inclination is passed on as entered. The component is hidden from the toolbar, and its fixed
 * GUID is what saved definitions use to find it.
 */
using System;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Quadaria.GHopper.Geometry;
using Quadaria.Loads;
using Rhino.Geometry;
using Quadaria.GHopper.Utilities;
using Quadaria.Geometry;
using Quadaria.Utilities;

namespace Quadaria.GHopper.Loads.Deprecated
{
    public class Component_ImperfectionLoad_0_OBSOLETE : GH_Component
    {
        public Component_ImperfectionLoad_0_OBSOLETE()
            : base(
                  "Imperfection-Load (Quadaria3D)", 
                  "Imperfection",
                  "Defines geometric imperfections (inclination, curvature) on beams and trusses.",
                  Quadaria.GHopper.Utilities.CategoryName.name(),
                  Quadaria.GHopper.Utilities.SubCategoryName.load())
        { }

        protected override void RegisterInputParams(
            GH_Component.GH_InputParamManager pManager)
        {
            // The conversion is built here only to put its unit label into the kappa0 description;
            // SolveInstance repeats the same factory call for the actual conversion.
            UnitConversion convLengthInv = Quadaria.Utilities.UnitsConversionFactories.Conv()._m();

            pManager.AddVectorParameter(
               "psi0", 
               "psi0",
               "Vector of initial inclinations of the element axis [] about the local element axes.",
               GH_ParamAccess.item);
            // Params.Input[n] refers to the parameter added just above, so each Optional line must
            // stay directly after its own Add call.
            Params.Input[0].Optional = true;

            pManager.AddVectorParameter(
                "kappa0",
                "kappa0",
                $"Vector of initial curvatures of the element axis {convLengthInv.unitB} about the local element axes.",
                GH_ParamAccess.item);
            Params.Input[1].Optional = true;

            pManager.AddTextParameter(
                "Beam Identifier",
                "BeamId",
                $"Identifier of beams on which the load is to be applied.",
                GH_ParamAccess.item);
            Params.Input[2].Optional = true;


            // default_loadcase is read at registration, so LCase falls back to 0 when nothing is
            // connected.
            pManager.AddIntegerParameter("LCase", "LCase", 
                "Number of loadcase", GH_ParamAccess.item, default_loadcase);
            Params.Input[3].Optional = true;
        }


        protected override void RegisterOutputParams(
            GH_Component.GH_OutputParamManager pManager)
        {
            pManager.RegisterParam(
                new Param_Load(), "Imperfection", "Imp",
                "Geometric imperfections of beams or trusses.");
        }

        /// <summary>
        /// Static, so these fallbacks are shared by every instance of this component.
        /// </summary>
        private static int default_loadcase = 0;
        private static string default_beam_id = "";

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            UnitConversion convLengthInv = Quadaria.Utilities.UnitsConversionFactories.Conv()._m();

            // When the optional input gives no data, GetData returns false and leaves this freshly
            // created GH_Vector in place.
            GH_Vector vpsi = new GH_Vector();
            DA.GetData(0, ref vpsi);
            Vector3 psi = vpsi.Value.Convert();

            GH_Vector vkappa = new GH_Vector();
            DA.GetData(1, ref vkappa);
            // Curvature is converted from the user inverse length unit to base units before building
            // the load.
            Vector3 kappa = convLengthInv.toBase(vkappa.Value.Convert());

            GH_String beamid = new GH_String(default_beam_id);
            DA.GetData(2, ref beamid);

            // Seeding with the defaults means a missing BeamId yields the empty string and a
            // missing LCase yields 0.
            GH_Integer lcase = new GH_Integer(default_loadcase);
            DA.GetData(3, ref lcase);

            // The arguments are, in order: identifier, inclination, curvature in base units, load
            // case.
            Quadaria.Loads.Imperfection b = new Quadaria.Loads.Imperfection(beamid.Value, psi, kappa, lcase.Value);
            DA.SetData(0, new GH_Load(b));
        }

        public override Guid ComponentGuid
        {
            get { return new Guid("{9DD2E0ED-78BB-4361-A09B-DCAA83992EF0}"); }
        }

        public override GH_Exposure Exposure
        {
            get { return GH_Exposure.hidden; }
        }

        protected override System.Drawing.Bitmap Icon
        {
            get
            {
                return Quadaria.Properties.Resources.Imperfection;
            }
        }
    }
} // end of namespace

/*
 * Sub-component for the switcher load components; it registers one evaluation unit with four
 * optional inputs and builds one imperfection load from them. registerEvaluationUnits declares
 * psi0, kappa0, BeamId and LCase in that order, and SolveInstance reads them back by the same
 * indices 0 to 3, so both lists must stay aligned. SolveInstance always leaves msg empty, so the
 * hosting component never adds a runtime message for this unit.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;
using Quadaria.GHopper.Geometry;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Loads;
using Rhino.Geometry;
using Quadaria.GHopper.Utilities;
using Quadaria.Utilities;

namespace Quadaria.GHopper.Loads.Deprecated
{
    public class SubComponent_Imperfection_Depr_3 : SubComponent
    {
        /// <summary>
        /// The defaults are used twice: as the persistent parameter values at registration and as
        /// fallbacks in SolveInstance. Changing a field affects both uses.
        /// </summary>
        private static int default_loadcase = 0;
        private static string default_beam_id = "";
        private static Vector3d default_psi = new Vector3d(0, 0, 0);
        private static Vector3d default_kappa = new Vector3d(0, 0, 0);

        public override string name() { return "Imperfection"; }
        public override string display_name() { return "Imperfection"; }

        public override void registerEvaluationUnits(EvaluationUnitManager mngr)
        {
            EvaluationUnit eu = new EvaluationUnit(
                GH_name: name(),
                GH_displayname: display_name(),
                description: "Defines geometric imperfections (inclination, curvature) on beams and trusses.");
            eu.Icon = Quadaria.Properties.Resources.Imperfection;
            mngr.RegisterUnit(eu);

            // Used here only to put a unit label into the kappa0 description.
            UnitConversion convLengthInv = UnitsConversionFactories.Conv().m();
            
            eu.RegisterInputParam(
                new Param_Vector(),
                "psi0",
                "psi0",
                "Vector of initial inclinations of the element axis [] about the local element axes.",
                GH_ParamAccess.item, 
                new GH_Vector(default_psi));
            // eu.Inputs[i] is indexed by registration order, so each Optional line applies to the
            // parameter registered just above it.
            eu.Inputs[0].Parameter.Optional = true;
            
            eu.RegisterInputParam(
                new Param_Vector(),
                "kappa0",
                "kappa0",
                $"Vector of initial curvatures of the element axis 1/{convLengthInv.unitB} about the local element axes.",
                GH_ParamAccess.item,
                new GH_Vector(default_kappa));
            eu.Inputs[1].Parameter.Optional = true;

            eu.RegisterInputParam(
                new Param_String(),
                "Beam Identifier",
                "BeamId",
                $"Identifier of beams on which the load is to be applied.",
                GH_ParamAccess.item,
                new GH_String(default_beam_id));
            eu.Inputs[2].Parameter.Optional = true;

            eu.RegisterInputParam(
                new Param_Integer(),
                "LCase",
                "LCase",
                "Number of loadcase",
                GH_ParamAccess.item,
                new GH_Integer(default_loadcase));
            eu.Inputs[3].Parameter.Optional = true;
        }

        public override void SolveInstance(IGH_DataAccess DA, out string msg, out GH_RuntimeMessageLevel level)
        {
            msg = "";
            level = GH_RuntimeMessageLevel.Remark;
            // Only the curvature is converted, through this factory; psi0 is passed on as entered.
            UnitConversion convLengthInv = UnitsConversionFactories.Conv()._m();

            // GetData leaves these defaults in place when an input gives no data. A bare unit
            // therefore yields zero vectors, an empty identifier and load case 0.
            GH_Vector vpsi = new GH_Vector(default_psi);
            DA.GetData(0, ref vpsi);
            GH_Vector vkappa = new GH_Vector(default_kappa);
            DA.GetData(1, ref vkappa);
            GH_String beamid = new GH_String(default_beam_id);
            DA.GetData(2, ref beamid);
            GH_Integer lcase = new GH_Integer(default_loadcase);
            DA.GetData(3, ref lcase);

            // Index 0 is the hosting switcher's single Load output.
            DA.SetData(0, new GH_Load(new Imperfection(beamid.Value, vpsi.Value.Convert(),
                convLengthInv.toBase(vkappa.Value.Convert()), lcase.Value)));
        }
    }
} // end of namespace

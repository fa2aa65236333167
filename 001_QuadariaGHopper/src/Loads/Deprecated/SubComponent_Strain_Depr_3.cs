/*
 * Sub-component that adds an "InitialStrain" evaluation unit to a switcher-style component.
 * registerEvaluationUnits declares an axial strain input, an optional element identifier and an
 * optional load case. SolveInstance reads these by index, converts the strain to base units and
 * outputs one strain load in which the sign is kept. This differs from the pretension unit, which
 * negates the value.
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
    /// Holds the labels, input layout and solve logic of the initial-strain evaluation unit.
    /// </summary>
    public class SubComponent_Strain_Depr_3 : GHopper.Utilities.UIWidgets.SubComponent
    {
        public override string name()
        {
            return "InitialStrain";
        }

        public override string display_name()
        {
            return "InitialStrain";
        }

        public override void registerEvaluationUnits(EvaluationUnitManager mngr)
        {
            string description = "Sets strain loads on elements.";

            EvaluationUnit unit = new EvaluationUnit(name(),
                display_name(),
                description);
            unit.Icon = Properties.Resources.PreTen;
            mngr.RegisterUnit(unit);
            
            UnitConversion ucon = UnitsConversionFactories.Conv().mystrain(); 
            // Input 0 takes the strain in the displayed strain unit, with elongation entered as a
            // positive value.
            unit.RegisterInputParam(new Param_Number(), "Eps0", "Eps0", 
                "Initial axial strain "+ucon.unitB + " imposed on element. Elongation is positive.", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_String(), "Element Identifier(s)", "Elem Id", 
                "Identifier of elements to which the pretension applies", GH_ParamAccess.item);
            // Inputs[1] is the identifier registered just above, so the index relies on the
            // registration order.
            unit.Inputs[1].Parameter.Optional = true;
            // The load case input receives DefaultLoadcase as its preset value.
            unit.RegisterInputParam(new Param_Integer(), "LCase", "LCase", "Index of loadcase", 
                GH_ParamAccess.item, new GH_Integer(DefaultLoadcase));
            unit.Inputs[2].Parameter.Optional = true;
        }

        public override void SolveInstance(IGH_DataAccess DA, out string msg, out GH_RuntimeMessageLevel level)
        {
            msg = "";
            // An empty remark is set before any early return, so the out parameters are always
            // assigned.
            level = GH_RuntimeMessageLevel.Remark;
            double eps = 0;
            // A missing strain ends the solve, and no load is output.
            if (!DA.GetData(0, ref eps)) return;
            eps = UnitsConversionFactories.Conv().mystrain().toBase(eps);

            GH_String beam_id = new GH_String(DefaultBeamId);
            // When nothing is connected, DefaultBeamId remains in place, so the identifier is
            // empty.
            DA.GetData(1, ref beam_id);

            GH_Integer lcase = new GH_Integer(DefaultLoadcase);
            DA.GetData(2, ref lcase);
            // The strain is kept positive in both of the first two components: a base value of
            // 0.001 gives (0.001, 0.001, 0).
            DA.SetData(0, new GH_Load(new StrainLoad(beam_id.Value, new Vector3(eps, eps, 0), new Vector3(), lcase.Value)));
        }
             
        #region misc

        /// <summary>
        /// These fallbacks are readonly, so they cannot be reassigned after type initialisation.
        /// </summary>
        private static readonly int DefaultLoadcase = 0;
        private static readonly string DefaultBeamId = "";

        #endregion
    }
}

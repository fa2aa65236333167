/*
 * Sub-component that adds a "Pretension" evaluation unit to a switcher-style component.
 * registerEvaluationUnits declares the strain, identifier and load case inputs. SolveInstance
 * later reads them back by index and outputs one strain load, in which the strain is converted to
 * base units and negated. It always reports an empty remark.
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
    /// Gives the name and display name that label the evaluation unit, plus its input layout and
    /// solve logic.
    /// </summary>
    public class SubComponent_Pretension_Depr_3 : GHopper.Utilities.UIWidgets.SubComponent
    {

        public override string name()
        {
            return "Pretension";
        }

        public override string display_name()
        {
            return "Pretension";
        }

        public override void registerEvaluationUnits(EvaluationUnitManager mngr)
        {
            string description = "Sets pretension loads on elements.";

            // The unit is labelled with this class's name and display name, and it is registered
            // before its inputs are added to it.
            EvaluationUnit unit = new EvaluationUnit(name(),
                display_name(),
                description);
            unit.Icon = Properties.Resources.PreTen;
            mngr.RegisterUnit(unit);              

            UnitConversion ucon = UnitsConversionFactories.Conv().mystrain();
            // Input 0 is the strain given in the displayed strain unit; SolveInstance reads it
            // first.
            unit.RegisterInputParam(new Param_Number(),  "EpsP", "EpsP", "Pretensioning strain " + ucon.unitB + ". Elongation is positive.", GH_ParamAccess.item);
            unit.RegisterInputParam(new Param_String(), "Element Identifier(s)", "Elem Id", "Identifier of elements to which the pretension applies", GH_ParamAccess.item);
            // Inputs[1] is the identifier parameter registered on the line above, so this depends
            // on the registration order.
            unit.Inputs[1].Parameter.Optional = true;
            // The load case input receives default_loadcase as its preset value.
            unit.RegisterInputParam(new Param_Integer(), "LCase", "LCase", "Index of loadcase", GH_ParamAccess.item, new GH_Integer(default_loadcase));
            unit.Inputs[2].Parameter.Optional = true;
        }

        public override void SolveInstance(IGH_DataAccess DA, out string msg, out GH_RuntimeMessageLevel level)
        {
            msg = "";
            // The message and level are set first, so every path, including an early return,
            // reports an empty remark.
            level = GH_RuntimeMessageLevel.Remark;
            double EpsP = 0;
            // Without a strain value the solve stops and no load is output.
            if (!DA.GetData(0, ref EpsP)) return;
            EpsP = UnitsConversionFactories.Conv().mystrain().toBase(EpsP);

            GH_String beam_id = new GH_String(default_beam_id);
            DA.GetData(1, ref beam_id);

            GH_Integer lcase = new GH_Integer(default_loadcase);
            DA.GetData(2, ref lcase);
            // The converted strain is negated and placed in the first two components: a base value
            // of 0.001 gives (-0.001, -0.001, 0).
            DA.SetData(0, new GH_Load(new StrainLoad(beam_id.Value, new Vector3(-EpsP, -EpsP, 0), new Vector3(), lcase.Value)));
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

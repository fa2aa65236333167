using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Parameters;
using Quadaria.GHopper.Geometry;
using Quadaria.Geometry;
using Quadaria.Models;
using Quadaria.Results;
using Quadaria.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;

namespace Quadaria.GHopper.Results
{
    /// <summary>
    /// Evaluation unit for principal stress directions and values at one position through the shell
    /// thickness.
    /// </summary>
    public class SubComponent_PrincipalStressDirs : SubComponent
    {
        /// <summary>
        /// 0 is the mid-surface; -1 is the lower and +1 the upper side of the shell.
        /// </summary>
        private static int default_layer_pos = 0;

        public override string name() => "PrincStress";
        public override string display_name() => "PrincStress";
        public override void registerEvaluationUnits(
            EvaluationUnitManager mngr
            )
        {
            // Stress results are labelled in kN/cm² through this conversion's unit text.
            UnitConversion uc_stress = Quadaria.Utilities.UnitsConversionFactories.Conv().kN_cm2();

            EvaluationUnit unit = new EvaluationUnit(
                name(), display_name(),
                    "Calculates principal stress directions at given layer for each shell. " +
                    "The considered loadcase is that set at the nearest upstream ModelView-component. " +
                    "The setting of 'Result Threshold' limits the generated strains according to their size. " +
                    "Load-cases get superimposed as defined in the nearest upstream ModelView-component.",
                    null);
            unit.Icon = Properties.Resources.ShellVecResults_Stress;
            mngr.RegisterUnit(unit);

            unit.RegisterInputParam(new Param_Number(), "Layer Position", "LayerPos",
                "Position on layer '0' for which stresses/strains shall be calculated. -1 designates the lower, " +
                "+1 the upper side of the shell.",
                GH_ParamAccess.item, new GH_Number(default_layer_pos));
            // With nothing connected, stresses are taken at the mid-surface.
            unit.Inputs[0].Parameter.Optional = true;
            // Vector and value outputs share the Layer/Element path layout, so items match across
            // all four.
            unit.RegisterOutputParam(new Param_Vector(),
                "First principal stress vector " + uc_stress.unitB, "Sig1-Vec",
                "First principal stress direction in global coordinates on the deformed structure. " +
                "Path-structure: Layer/Element/{cx, cy, cz} " +
                uc_stress.unitB + ".");
            unit.RegisterOutputParam(new Param_Vector(),
                "Second principal stress vector " + uc_stress.unitB, "Sig2-Vec",
                "Second principal stress direction in global coordinates on the deformed structure. " +
                "Path-structure: Layer/Element/{cx, cy, cz} " +
                uc_stress.unitB + ".");
            unit.RegisterOutputParam(new Param_Number(),
                "First principal stress value " + uc_stress.unitB, "Sig1-Val",
                "First principal stress value. " +
                "Path-structure: Layer/Element/Sig1 " +
                uc_stress.unitB + ".");
            unit.RegisterOutputParam(new Param_Number(),
                "Second principal stress value " + uc_stress.unitB, "Sig2-Val",
                "Second principal stress value. " +
                "Path-structure: Layer/Element/Sig2 " +
                uc_stress.unitB + ".");
        }
    }
}

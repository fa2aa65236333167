using System.Collections.Generic;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Parameters;
using Quadaria.GHopper.Geometry;
using Quadaria.Geometry;
using Quadaria.Models;
using Quadaria.Results;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Utilities;

namespace Quadaria.GHopper.Results
{
    /// <summary>
    /// Evaluation unit for principal stress lines traced from line or point sources at a chosen
    /// layer position.
    /// </summary>
    public class SubComponent_PrincipalStressLines : SubComponent
    {
        private static int default_layer_pos = 0;
        private static double default_dLtol = 0.5;
        private static double default_dAtol = 5.0;

        /// <summary>
        /// It shares the name "PrincStress" with the stress-direction unit.
        /// </summary>
        public override string name() => "PrincStress";
        public override string display_name() => "PrincStress";

        public override void registerEvaluationUnits(
            EvaluationUnitManager mngr
            )
        {
            EvaluationUnit unit = new EvaluationUnit(
                name(), display_name(),
                    "Returns principal stress lines at intersection point of given line with shell. " +
                    "Load-cases get superimposed as defined in the nearest upstream ModelView-component.",
                    null);
            unit.Icon = Properties.Resources.PrincipalShellStressStrainLines;
            mngr.RegisterUnit (unit);

            UnitConversion uc = Quadaria.Utilities.UnitsConversionFactories.Conv().m();

            // Input 0 is the layer position, so here Sources is index 1 and the optional Seg-L and
            // dA are indices 2 and 3.
            unit.RegisterInputParam(new Param_Number(), "Layer Position", "LayerPos",
                "Position on layer '0' for which stresses/strains shall be calculated. -1 designates the lower, " +
                "+1 the upper side of the shell.",
                GH_ParamAccess.item, new GH_Number(default_layer_pos));
            unit.Inputs[0].Parameter.Optional = true;
            unit.RegisterInputParam(new Param_GenericObject(),
                "List of sources of principal stress lines (Lines|Points)", "Sources",
                "List of lines that intersect the shell or points close to it that define the source of a principal stress line.",
                GH_ParamAccess.list);
            // Per the description, a negative Seg-L caps the count: -3 draws only three segments.
            unit.RegisterInputParam(new Param_Number(), "Segment Length " + uc.unitB, "Seg-L",
                "Approximate length of the segments of the stream lines " +
                uc.unitB + ". A negative value means that only INT(-'Seg-L') segments are drawn.",
                GH_ParamAccess.item, new GH_Number(default_dLtol));
            unit.Inputs[2].Parameter.Optional = true;
            unit.RegisterInputParam(new Param_Number(), "dA [deg]", "dA",
                "Approximate maximum angle between the segments of the stream lines [deg].",
                GH_ParamAccess.item, new GH_Number(default_dAtol));
            unit.Inputs[3].Parameter.Optional = true;
            // Output lines come in pairs that meet at the source's intersection point, one set per
            // principal direction.
            unit.RegisterOutputParam(new Param_Line(), "Lines1", "Lines1",
                "Pairs of lines tangent to the first principal direction. " +
                "They meet pairwise at the intersection point.");
            unit.RegisterOutputParam(new Param_Line(), "Lines2", "Lines2",
                "Pairs of lines tangent to the second principal direction." +
                "They meet pairwise at the intersection point.");
        }
    }
}

/*
 * Provides principal moment lines as an evaluation unit of a host component.
 * RegisterEvaluationUnits declares the unit's inputs and outputs. SolveInstance reads the model at
 * index 0 and the unit's Sources, Seg-L and dA at indices 1 to 3, then calls
 * PrincipalMomentLines.solve with the model's superposition factors. Source conversion and the
 * output tree layout reuse readSources and linesTree from SubComponent_PrincipalStressLines, so
 * moment and stress lines follow the same rules. Problems are handed back through msg and level
 * instead of being added as messages directly.
 */
using System;
using System.Collections.Generic;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Utilities;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Parameters;
using Quadaria.GHopper.Geometry;
using Quadaria.GHopper.Models;
using Quadaria.Geometry;
using Quadaria.Models;
using Quadaria.Results;

namespace Quadaria.GHopper.Results
{
    public class SubComponent_PrincipalMomentLines : SubComponent
    {
        /// <summary>
        /// Defaults for Seg-L, given in uc's length unit, and for dA in degrees.
        /// </summary>
        private static double default_dLtol = 0.5;
        private static double default_dAtol = 5.0;

        public override string name() => "PrincMoment";
        public override string display_name() => "PrincMoment";
        public override void registerEvaluationUnits(
            EvaluationUnitManager mngr
            )
        {
            EvaluationUnit unit = new EvaluationUnit(
                name(), display_name(),
                    "Returns principal moment lines at intersection point of given line with shell. " +
                    "The considered loadcase is that set at the nearest upstream ModelView-component.",
                null);
            unit.Icon = Properties.Resources.PrincipleMomentLines;
            mngr.RegisterUnit(unit);

            // Uc supplies the length unit label shown in the name and description of Seg-L.
            UnitConversion uc = Quadaria.Utilities.UnitsConversionFactories.Conv().m();

            unit.RegisterInputParam(new Param_GenericObject(),
                "List of sources of force flow lines (Lines|Points)", "Sources",
                "List of lines that intersect the shell or points close to it that define the source of a principal moment line.",
                GH_ParamAccess.list);
            unit.RegisterInputParam(new Param_Number(), "Segment Length " + uc.unitB, "Seg-L",
                "Approximate length of the segments of the principal moment lines " +
                uc.unitB + ". A negative value means that only INT(-'Seg-L') segments are drawn.",
                GH_ParamAccess.item, new GH_Number(default_dLtol));
            // Seg-L and dA are optional and fall back to their registered defaults.
            unit.Inputs[1].Parameter.Optional = true;
            unit.RegisterInputParam(new Param_Number(), "dA [deg]", "dA",
                "Approximate maximum angle between the segments of the principal moment lines [deg].",
                GH_ParamAccess.item, new GH_Number(default_dAtol));
            unit.Inputs[2].Parameter.Optional = true;
            unit.RegisterOutputParam(new Param_Line(), "Lines1", "Lines1",
                "Pairs of lines tangent to the first principal direction. " +
                "They meet pairwise at the intersection point.");
            unit.RegisterOutputParam(new Param_Line(), "Lines2", "Lines2",
                "Pairs of lines tangent to the second principal direction." +
                "They meet pairwise at the intersection point.");
        }

        public override void SolveInstance(IGH_DataAccess DA, out string msg, out GH_RuntimeMessageLevel level)
        {
            msg = "";
            level = GH_RuntimeMessageLevel.Blank;
            UnitConversion uc = Quadaria.Utilities.UnitsConversionFactories.Conv().m();

            GH_Model gh_mdl = null;
            // Index 0 carries the model, so the unit's first registered input, Sources, is read
            // from index 1.
            if (!DA.GetData(0, ref gh_mdl)) return;

            List<IGH_Goo> lines_pnts = new List<IGH_Goo>();
            if (!DA.GetDataList(1, lines_pnts)) return;
            List<Line3> lines;
            // On an unconvertible source, readSources fills msg and level and returns false, and
            // the solve ends with those values.
            if (!SubComponent_PrincipalStressLines.readSources(DA, gh_mdl.Value, lines_pnts, out lines, out msg, out level))
                return;

            double dLtol = default_dLtol;
            DA.GetData(2, ref dLtol);
            // Seg-L goes from uc's unit to base length; dA goes from degrees to radians two steps
            // below.
            dLtol = uc.toBase(dLtol);

            double dAtol = default_dAtol;
            DA.GetData(3, ref dAtol);
            dAtol = Quadaria.Utilities.Utils.ToRad(dAtol);

            // Per-element cap on mesh lines from the INI settings, with 500 as the fallback.
            int maxMeshLinesPerElement = Quadaria.Utilities.INIReader.Instance().asInt("maximum_mesh_lines_per_element", 500);

            Model mdl = gh_mdl.Value;
            List<List<List<List<Line3>>>> result;
            try
            {
                PrincipalMomentLines.solve(mdl, lines, dLtol, dAtol, maxMeshLinesPerElement,
                    mdl.superimpFacsStates, out result);
            }
            catch (Exception e)
            {
                // A solver exception becomes an Error-level message and no outputs are set.
                msg = "Model of iteration #" + DA.Iteration + ": " + e.Message;
                level = GH_RuntimeMessageLevel.Error;
                return;
            }

            DA.SetData(0, new GH_Model(mdl));
            // Result[0] and result[1] become Lines1 and Lines2, each branched by linesTree as
            // {model path; source; element}.
            DA.SetDataTree(1, SubComponent_PrincipalStressLines.linesTree(DA, result[0]));
            DA.SetDataTree(2, SubComponent_PrincipalStressLines.linesTree(DA, result[1]));
        }
    }
}

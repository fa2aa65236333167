/*
 * Traces principal stress lines at a chosen position through the shell thickness, starting from
 * user-given sources, as an evaluation unit of a host component. It also holds the two helpers
 * that the moment-line unit reuses. SolveInstance reads the model at index 0, the layer position
 * at 1, sources at 2, Seg-L at 3 and dA at 4. It converts the sources with readSources and calls
 * PrincipalStressLines.solve with the model's superposition factors. LinesTree lays out the nested
 * result of each principal direction as a tree branched by source and element. Source errors come
 * back as errors through msg and level; solver exceptions become warnings.
 */
using System;
using System.Collections.Generic;
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using Grasshopper.Kernel.Parameters;
using Quadaria.GHopper.Geometry;
using Quadaria.GHopper.Models;
using Quadaria.GHopper.Utilities;
using Quadaria.Geometry;
using Quadaria.Models;
using Quadaria.Results;
using Quadaria.GHopper.Utilities.UIWidgets;
using Quadaria.Utilities;

namespace Quadaria.GHopper.Results
{
    public class SubComponent_PrincipalStressLines : SubComponent
    {
        /// <summary>
        /// Defaults for the layer position, for Seg-L in uc's length unit, and for dA in degrees.
        /// </summary>
        private static int default_layer_pos = 0;
        private static double default_dLtol = 0.5;
        private static double default_dAtol = 5.0;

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

            // Uc supplies the length unit label used in the Seg-L name and description.
            UnitConversion uc = Quadaria.Utilities.UnitsConversionFactories.Conv().m();

            // Registered first, so it arrives at DA index 1 after the model at 0; the other inputs
            // follow at indices 2 to 4.
            unit.RegisterInputParam(new Param_Number(), "Layer Position", "LayerPos",
                "Position on layer '0' for which stresses/strains shall be calculated. -1 designates the lower, " +
                "+1 the upper side of the shell.",
                GH_ParamAccess.item, new GH_Number(default_layer_pos));
            unit.Inputs[0].Parameter.Optional = true;
            unit.RegisterInputParam(new Param_GenericObject(),
                "List of sources of principal stress lines (Lines|Points)", "Sources",
                "List of lines that intersect the shell or points close to it that define the source of a principal stress line.",
                GH_ParamAccess.list);
            unit.RegisterInputParam(new Param_Number(), "Segment Length " + uc.unitB, "Seg-L",
                "Approximate length of the segments of the stream lines " +
                uc.unitB + ". A negative value means that only INT(-'Seg-L') segments are drawn.",
                GH_ParamAccess.item, new GH_Number(default_dLtol));
            unit.Inputs[2].Parameter.Optional = true;
            unit.RegisterInputParam(new Param_Number(), "dA [deg]", "dA",
                "Approximate maximum angle between the segments of the stream lines [deg].",
                GH_ParamAccess.item, new GH_Number(default_dAtol));
            unit.Inputs[3].Parameter.Optional = true;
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
            UnitConversion uc = UnitsConversionFactories.Conv().m();

            GH_Model ghmod = null;
            if (!DA.GetData(0, ref ghmod)) return;

            List<IGH_Goo> ghsources = new List<IGH_Goo>();
            // Without any sources, the solve ends with no outputs and no message.
            if (!DA.GetDataList(2, ghsources)) return;
            List<Line3> sources;
            // On failure, readSources has already set msg and level, and they are returned
            // unchanged.
            if (!readSources(DA, ghmod.Value, ghsources, out sources, out msg, out level)) return;

            double dLtol = default_dLtol;
            DA.GetData(3, ref dLtol);
            dLtol = uc.toBase(dLtol);

            double dAtol = default_dAtol;
            DA.GetData(4, ref dAtol);
            // DA is turned into radians; the default 5 degrees becomes about 0.0873.
            dAtol = dAtol.ToRad();

            // Per-element cap on mesh lines from the INI settings, with 500 as the fallback.
            int maximum_mesh_lines_per_element =
                INIReader.Instance().asInt("maximum_mesh_lines_per_element", 500);

            double layer_pos = default_layer_pos;
            // Read last but stored as input 1; the value is passed on unchanged, with -1 and +1
            // meaning the lower and upper side per the input description.
            DA.GetData(1, ref layer_pos);

            Model mod = ghmod.Value;
            List<List<List<List<Line3>>>> psl;
            try
            {
                PrincipalStressLines.solve(mod, layer_pos, sources, dLtol, dAtol,
                    maximum_mesh_lines_per_element, mod.superimpFacsStates, out psl);
            }
            catch (Exception e)
            {
                msg = $"Model of iteration #{DA.Iteration}: {e.Message}";
                // Solver failures are reported at Warning level, whereas bad sources are reported
                // as Error.
                level = GH_RuntimeMessageLevel.Warning;
                return;
            }

            DA.SetData(0, new GH_Model(mod));
            // Psl[0] feeds Lines1 and psl[1] feeds Lines2.
            DA.SetDataTree(1, linesTree(DA, psl[0]));
            DA.SetDataTree(2, linesTree(DA, psl[1]));
        }

        /// <summary>
        /// Lines are taken as they are; a point becomes the line through the shell near it (and is
        /// dropped if there is none). Anything else stops the solve with an error message.
        /// </summary>
        internal static bool readSources(IGH_DataAccess DA, Model model, List<IGH_Goo> ghsources,
            out List<Line3> sources, out string msg, out GH_RuntimeMessageLevel level)
        {
            // Msg and level start blank, so a successful call hands empty values back to the
            // caller.
            msg = "";
            level = GH_RuntimeMessageLevel.Blank;
            sources = new List<Line3>();
            // A single VivinityMesh per call serves all point sources.
            VivinityMesh vmesh = new VivinityMesh(model);
            foreach (IGH_Goo gh1 in ghsources)
            {
                Point3 p3 = new Point3();
                Line3 l3 = new Line3();
                // A line is accepted as it is; only items that are not lines are tried as points.
                if (GHUtils.convert(gh1, ref l3))
                    sources.Add(l3);
                else if (GHUtils.convert(gh1, ref p3))
                {
                    // A point with no intersection line is skipped without a message.
                    if (vmesh.IntersectionLine(p3, out l3)) sources.Add(l3);
                }
                else
                {
                    msg = "Value " + DA.Iteration + ": Input plug Source: could not convert value to point or line.";
                    level = GH_RuntimeMessageLevel.Error;
                    // Returning false stops at the first bad item, and sources then holds only the
                    // lines read before it.
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Lines of source j and part k go to the branch {model path; j; k}.
        /// </summary>
        internal static DataTree<GH_Line> linesTree(IGH_DataAccess DA, List<List<List<Line3>>> lines)
        {
            DataTree<GH_Line> tree = new DataTree<GH_Line>();
            // P0 is the target path of output 0 for the current iteration.
            GH_Path p0 = DA.ParameterTargetPath(0);
            // For example, if source 1's element 2 holds three lines, three GH_Lines go to
            // {p0;1;2}; an element with no lines adds nothing, so no branch appears for it.
            for (int j = 0; j < lines.Count; ++j)
                for (int k = 0; k < lines[j].Count; ++k)
                    foreach (Line3 l in lines[j][k])
                        tree.Add(new GH_Line(l.Convert()), p0.AppendElement(j).AppendElement(k));
            return tree;
        }
    }
}

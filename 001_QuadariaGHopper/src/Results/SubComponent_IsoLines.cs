/*
 * Iso-line evaluation unit for a switcher component. It registers five optional inputs, two tree
 * outputs and a radio menu that picks one of five shell results. SolveInstance reads the model and
 * the inputs, turns the sources into lines through SubComponent_PrincipalStressLines.readSources,
 * and calls IsoLines.Solve for the chosen result only. The values and the distance tolerance are
 * converted from user units to base units before solving, and the returned values are converted
 * back to the result's unit. res_group_ is created in registerEvaluationUnits and read in
 * SolveInstance, so registration must come first; changing the selection expires the host's
 * solution.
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
using Quadaria.Geometry;
using Quadaria.Models;
using Quadaria.Results;
using Quadaria.Utilities;
using Quadaria.GHopper.Utilities.UIWidgets;

namespace Quadaria.GHopper.Results
{
    /// <summary>
    /// Evaluation unit for iso-lines of a shell result chosen in the unit's menu: through given
    /// values and through the intersection points of given sources with the shell.
    /// </summary>
    public class SubComponent_IsoLines : SubComponent
    {
        /// <summary>
        /// These defaults serve both as the registered parameter defaults and as fallbacks in
        /// SolveInstance when an input gives no data.
        /// </summary>
        private static int default_layer_pos = 0;
        private static double default_dLtol = 0.01;
        private static bool default_smooth = false;

        /// <summary>
        /// The results offered in the menu (those the shell view renders) and the units in which
        /// their values are given and returned.
        /// </summary>
        private static readonly string[] res_names =
            { "Princ. Stress 1", "Princ. Stress 2", "Van Mises Stress", "Utilization", "Cross section" };
        /// <summary>
        /// Parallel to res_names: the menu button index picks the entry in both arrays and in
        /// res_conv, so all three must keep the same order.
        /// </summary>
        private static readonly priletix.SurfaceResultTag[] res_tags =
        {
            priletix.SurfaceResultTag.sig1, priletix.SurfaceResultTag.sig2, priletix.SurfaceResultTag.sigV_signed,
            priletix.SurfaceResultTag.util, priletix.SurfaceResultTag.thickness
        };
        /// <summary>
        /// The first three indices (stresses) use kN/cm², index 3 (utilization) uses the unit
        /// conversion, and index 4 (thickness) uses cm. For example, res_ind 4 gives conv.cm().
        /// </summary>
        private static UnitConversion res_conv(int i)
        {
            UnitsConversionFactory conv = UnitsConversionFactories.Conv();
            return i < 3 ? conv.kN_cm2() : i == 3 ? conv.unit() : conv.cm();
        }

        /// <summary>
        /// The host component, kept so that a menu change can expire its solution.
        /// </summary>
        private GH_SwitcherComponent component_;
        private MenuRadioButtonGroup res_group_;

        public SubComponent_IsoLines(GH_SwitcherComponent component)
        {
            component_ = component;
        }

        public override string name() => "IsoLines";
        public override string display_name() => "IsoLines";

        public override void registerEvaluationUnits(
            EvaluationUnitManager mngr
            )
        {
            EvaluationUnit unit = new EvaluationUnit(
                name(), display_name(),
                    "Returns iso-lines of the result chosen in the menu on shells. " +
                    "Load-cases get superimposed as defined in the nearest upstream ModelView-component.",
                    null);
            unit.Icon = Properties.Resources.UserIsoLines;
            mngr.RegisterUnit(unit);

            // Conversion to metres, used only for the labels and descriptions of the tolerance
            // input.
            UnitConversion uc = Quadaria.Utilities.UnitsConversionFactories.Conv().m();

            unit.RegisterInputParam(new Param_Number(), "Layer Position", "LayerPos",
                "Position on layer '0' for which stresses/strains shall be calculated. -1 designates the lower, " +
                "+1 the upper side of the shell.",
                GH_ParamAccess.item, new GH_Number(default_layer_pos));
            unit.Inputs[0].Parameter.Optional = true;
            // The description names the units of res_conv(0) and res_conv(4), which are the ones
            // SolveInstance uses to convert the Values.
            unit.RegisterInputParam(new Param_Number(), "Values", "Vals",
                "Result values for which iso-lines shall be drawn, in the unit of the chosen result " +
                "(stresses: " + res_conv(0).unitB + ", thickness: " + res_conv(4).unitB + ").",
                GH_ParamAccess.list);
            unit.Inputs[1].Parameter.Optional = true;
            unit.RegisterInputParam(new Param_GenericObject(),
                "List of sources of iso lines (Lines|Points)", "Sources",
                "List of lines that intersect the shell or points close to it through which an iso-line shall run.",
                GH_ParamAccess.list);
            unit.Inputs[2].Parameter.Optional = true;
            unit.RegisterInputParam(new Param_Number(), "Distance Tolerance " + uc.unitB, "dLtol",
                "Distance tolerance " + uc.unitB + " for tracing the iso-lines; should be smaller than any " +
                "model feature. A negative value means that the lines may cross INT(-'dLtol') discontinuities.",
                GH_ParamAccess.item, new GH_Number(default_dLtol));
            unit.Inputs[3].Parameter.Optional = true;
            unit.RegisterInputParam(new Param_Boolean(), "Smoothing", "Smooth",
                "If 'true' each iso-line is one polyline, otherwise a list of straight lines.",
                GH_ParamAccess.item, new GH_Boolean(default_smooth));
            unit.Inputs[4].Parameter.Optional = true;
            // Branches are Model/Source-or-Value/Iso-line: sources first, then values.
            unit.RegisterOutputParam(new Param_Curve(), "Lines", "Lines",
                "Iso-lines: first those through the sources, then those of the values.");
            unit.RegisterOutputParam(new Param_Number(), "Values", "Values",
                "Value at the corresponding iso-line.");

            // One panel holding one radio group. The group is stored in res_group_ because
            // SolveInstance reads the selection from it.
            GH_ExtendableMenu menu = new GH_ExtendableMenu(0, "menu_result");
            menu.Name = "Result";
            menu.Expand();
            MenuPanel panel = new MenuPanel(0, "panel_result");
            panel.Name = "Result";
            panel.Header = "Result of which iso-lines are drawn.";
            res_group_ = new MenuRadioButtonGroup(1, "radiogrp_result");
            res_group_.Direction = MenuRadioButtonGroup.LayoutDirection.Vertical;
            res_group_.MaxActive = 1;
            res_group_.MinActive = 1;
            // Button i carries id i and the name res_names[i]. Only the first is active at the
            // start, so "Princ. Stress 1" is the default result.
            for (int i = 0; i < res_names.Length; ++i)
            {
                MenuRadioButton button = new MenuRadioButton(i, "radio_result_" + i, res_names[i],
                    MenuRadioButton.Alignment.Horizontal);
                button.Name = res_names[i];
                button.Active = i == 0;
                res_group_.AddButton(button);
            }
            // A different result needs a new solve, so the host's solution is expired right away.
            res_group_.ValueChanged += (sender, e) => component_.ExpireSolution(true);
            panel.AddControl(res_group_);
            menu.AddControl(panel);
            unit.AddMenu(menu);
        }

        /// <summary>
        /// Data index 0 is the model, both read and written, so the unit's own inputs start at
        /// index 1 (layer position) and end at 5 (smoothing), and its outputs start at 1.
        /// </summary>
        public override void SolveInstance(IGH_DataAccess DA, out string msg, out GH_RuntimeMessageLevel level)
        {
            msg = "";
            level = GH_RuntimeMessageLevel.Blank;
            UnitConversion uc = UnitsConversionFactories.Conv().m();
            // MinActive and MaxActive of 1 keep one button active, so element 0 is the chosen
            // result's index.
            int res_ind = res_group_.GetActiveInt()[0];
            UnitConversion res_uc = res_conv(res_ind);

            GH_Model ghmod = null;
            if (!DA.GetData(0, ref ghmod)) return;

            double layer_pos = default_layer_pos;
            DA.GetData(1, ref layer_pos);

            List<double> values = new List<double>();
            DA.GetDataList(2, values);

            List<IGH_Goo> ghsources = new List<IGH_Goo>();
            DA.GetDataList(3, ghsources);
            List<Line3> sources;
            // When readSources returns false, its message and level are passed on and no output is
            // set.
            if (!SubComponent_PrincipalStressLines.readSources(DA, ghmod.Value, ghsources, out sources, out msg, out level))
                return;

            double dLtol = default_dLtol;
            DA.GetData(4, ref dLtol);

            bool smooth = default_smooth;
            DA.GetData(5, ref smooth);

            Model mod = ghmod.Value;
            List<List<List<List<PolyLine3>>>> iso_lines;
            List<List<List<double>>> iso_values;
            try
            {
                // Only one result tag is passed, so all results come back under index 0 of
                // iso_lines and iso_values.
                IsoLines.Solve(mod, layer_pos, new List<priletix.SurfaceResultTag> { res_tags[res_ind] }, sources,
                    res_uc.toBase(values), uc.toBase(dLtol), smooth, mod.superimpFacsStates,
                    out iso_lines, out iso_values);
            }
            catch (Exception e)
            {
                // The error names the iteration, so the failing model can be found among several.
                // No output is set after a failure.
                msg = $"Model of iteration #{DA.Iteration}: {e.Message}";
                level = GH_RuntimeMessageLevel.Error;
                return;
            }

            DataTree<GH_Curve> lines = new DataTree<GH_Curve>();
            DataTree<double> vals = new DataTree<double>();
            GH_Path p0 = DA.ParameterTargetPath(0);
            // Each branch is p0 followed by i and j, and holds the polylines of one iso-line plus
            // exactly one value.
            for (int i = 0; i < iso_lines[0].Count; ++i)
                for (int j = 0; j < iso_lines[0][i].Count; ++j)
                {
                    GH_Path p = p0.AppendElement(i).AppendElement(j);
                    foreach (PolyLine3 pl in iso_lines[0][i][j])
                        lines.Add(new GH_Curve(pl.Convert()), p);
                    // Converted back from base units, so the value is in the same unit as the
                    // Values input.
                    vals.Add(res_uc.toUnit(iso_values[0][i][j]), p);
                }

            // The model is passed through unchanged at output index 0.
            DA.SetData(0, new GH_Model(mod));
            DA.SetDataTree(1, lines);
            DA.SetDataTree(2, vals);
        }
    }
}

/*
 * Computes principal stress directions and values at one position through the shell thickness, as
 * an evaluation unit of a host component. SolveInstance takes the model from index 0, calls Clone
 * and then fe2model on the result, reads the layer position, and calls PrincipalStressDirs.solve
 * with the model's superposition factors. The returned parallel lists of anchor points, the two
 * direction vectors and the two values become data trees under the current target path. The
 * prepared model goes out at index 0. A throwing solve is reported as a warning and no outputs are
 * set.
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
    public class SubComponent_PrincipalStressDirs : SubComponent
    {
        /// <summary>
        /// Default layer position; per the input description, -1 is the lower and +1 the upper side
        /// of the shell.
        /// </summary>
        private static int default_layer_pos = 0;

        public override string name() => "PrincStress";
        public override string display_name() => "PrincStress";
        public override void registerEvaluationUnits(
            EvaluationUnitManager mngr
            )
        {
            // Uc_stress only supplies the stress unit label written into the output names and
            // descriptions.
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

            // This is the unit's only input; DA index 0 holds the model, so this value is read at
            // index 1.
            unit.RegisterInputParam(new Param_Number(), "Layer Position", "LayerPos",
                "Position on layer '0' for which stresses/strains shall be calculated. -1 designates the lower, " +
                "+1 the upper side of the shell.",
                GH_ParamAccess.item, new GH_Number(default_layer_pos));
            // Optional, so an unconnected input uses default_layer_pos.
            unit.Inputs[0].Parameter.Optional = true;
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

        /// <summary>
        /// Works on a clone of the model; load cases are superimposed with the model's factors.
        /// </summary>
        public override void SolveInstance(IGH_DataAccess DA, out string msg, out GH_RuntimeMessageLevel level)
        {
            msg = "";
            level = GH_RuntimeMessageLevel.Blank;

            GH_Model ghmod = null;
            if (!DA.GetData(0, ref ghmod)) return;
            // Fe2model runs on the object that Clone returns, and that object, not the incoming
            // one, is what goes to output 0.
            Model mod = ghmod.Value.Clone();
            mod.fe2model();

            double layer_pos = default_layer_pos;
            // The value is passed on as given, with no clamping to the -1 to +1 range.
            DA.GetData(1, ref layer_pos);

            List<Point3> ps_out;
            List<Vector3> v1_out, v2_out;
            List<double> ns1_out, ns2_out;
            try
            {
                // The second argument selects layer 0, and layer_pos picks the position through
                // the thickness.
                PrincipalStressDirs.solve(mod, 0, layer_pos, mod.superimpFacsStates, out ps_out,
                    out v1_out, out v2_out, out ns1_out, out ns2_out);
            }
            catch (Exception e)
            {
                msg = $"Model of iteration #{DA.Iteration}: {e.Message}";
                // Failures here are reported at Warning level, not Error.
                level = GH_RuntimeMessageLevel.Warning;
                return;
            }

            DataTree<GH_Point> p = new DataTree<GH_Point>();
            DataTree<GH_Vector> v1 = new DataTree<GH_Vector>();
            DataTree<GH_Vector> v2 = new DataTree<GH_Vector>();
            DataTree<GH_Number> ns1 = new DataTree<GH_Number>();
            DataTree<GH_Number> ns2 = new DataTree<GH_Number>();
            // All results go into the single branch of the current target path, in the order solve
            // returns them.
            GH_Path t = DA.ParameterTargetPath(0);
            // Ps_out.Count drives the loop, so the four other lists must be at least as long.
            for (int i = 0; i < ps_out.Count; ++i)
            {
                p.Add(new GH_Point(ps_out[i].Convert()), t);
                v1.Add(new GH_Vector(v1_out[i].Convert()), t);
                v2.Add(new GH_Vector(v2_out[i].Convert()), t);
                ns1.Add(new GH_Number(ns1_out[i]), t);
                ns2.Add(new GH_Number(ns2_out[i]), t);
            }

            // Output order is model, points, first and second vectors, then first and second
            // values.
            DA.SetData(0, new GH_Model(mod));
            DA.SetDataTree(1, p);
            DA.SetDataTree(2, v1);
            DA.SetDataTree(3, v2);
            DA.SetDataTree(4, ns1);
            DA.SetDataTree(5, ns2);
        }
    }
}

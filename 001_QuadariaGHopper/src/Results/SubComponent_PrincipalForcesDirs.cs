/*
 * Evaluation unit that computes, for each shell identifier given, anchor points and the principal
 * normal force and moment vectors, using the superposition factors stored on the model.
 * registerEvaluationUnits declares one optional identifier list and four vector outputs.
 * SolveInstance checks the model, calls PrincipalForcesDirs.solve once per identifier, and writes
 * the points and vectors into data trees, one branch per identifier that was evaluated without
 * error. Data index 0 is the model on both input and output, so the unit's inputs and outputs are
 * read and written from index 1 on.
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
    /// Evaluation unit for the directions of the principal resultant forces and moments of shells
    /// (formerly Component_PrincipalForcesDirs_GUI_0_OBSOLETE). The anchor points go to the host's
    /// output P.
    /// </summary>
    public class SubComponent_PrincipalForcesDirs : SubComponent
    {
        /// <summary>
        /// Registered as the single default item of the identifier list, so without input the loop
        /// in SolveInstance still runs once, with an empty identifier.
        /// </summary>
        private static string default_elemId = "";

        public override string name() => "PrincForce";
        public override string display_name() => "PrincForce";
        public override void registerEvaluationUnits(
            EvaluationUnitManager mngr
            )
        {
            // Used here only for the unit strings in the output descriptions.
            UnitsConversionFactory conv = Quadaria.Utilities.UnitsConversionFactories.Conv();

            EvaluationUnit unit = new EvaluationUnit(
                name(), display_name(),
                    "Calculates principal section force directions for each element of a shell. " +
                    "The considered loadcase is that set at the nearest upstream ModelView-component.",
                    null);
            unit.Icon = Properties.Resources.ShellVecResults_Force;
            mngr.RegisterUnit(unit);

            unit.RegisterInputParam(new Param_String(), "Elem Ids", "ElemIds",
                "Identifier of a shells for which the principal resultant forces " +
                "shall be calculated. By default the whole structure is included.",
                GH_ParamAccess.list, new GH_String(default_elemId));
            unit.Inputs[0].Parameter.Optional = true;
            // One branch per element identifier: Model/Shell/Element.
            unit.RegisterOutputParam(new Param_Vector(), "First principal normal force", "N1",
                "First principal normal force in global coordinates on the deformed structure. " +
                "Path-structure: Shell/Element/{nx, ny, nz}" + conv.kN_m().unitB + ".");
            unit.RegisterOutputParam(new Param_Vector(), "Second principal normal force", "N2",
                "Second principal normal force in global coordinates on the deformed structure. " +
                "Path-structure: Shell/Element/{nx, ny, nz}" + conv.kN_m().unitB + ".");
            unit.RegisterOutputParam(new Param_Vector(), "First principal moment", "M1",
                "First principal moment in global coordinates on the deformed structure. " +
                "Path-structure: Shell/Element/{mx, my, mz}" + conv.kNm_m().unitB + ".");
            unit.RegisterOutputParam(new Param_Vector(), "Second principal moment", "M2",
                "Second principal moment in global coordinates on the deformed structure. " +
                "Path-structure: Shell/Element/{mx, my, mz}" + conv.kNm_m().unitB + ".");
        }

        /// <summary>
        /// A shell whose evaluation fails is reported and skipped; the others are still output.
        /// </summary>
        public override void SolveInstance(IGH_DataAccess DA, out string msg, out GH_RuntimeMessageLevel level)
        {
            msg = "";
            level = GH_RuntimeMessageLevel.Blank;

            GH_Model gh_mdl = null;
            if (!DA.GetData(0, ref gh_mdl)) return;
            Model mdl = gh_mdl.Value;
            // A model not fit for calculation gives only a warning with the model's own message,
            // and no output at all, not even the model.
            if (!mdl.fitForCalculation())
            {
                msg = mdl.fitForCalculationMsg();
                level = GH_RuntimeMessageLevel.Warning;
                return;
            }

            // Read from data index 1, since index 0 is the model.
            List<string> elems = new List<string>();
            DA.GetDataList(1, elems);

            DataTree<GH_Point> ghpoints = new DataTree<GH_Point>();
            DataTree<GH_Vector> ghn1 = new DataTree<GH_Vector>();
            DataTree<GH_Vector> ghn2 = new DataTree<GH_Vector>();
            DataTree<GH_Vector> ghm1 = new DataTree<GH_Vector>();
            DataTree<GH_Vector> ghm2 = new DataTree<GH_Vector>();
            GH_Path path = DA.ParameterTargetPath(0);
            // Counts branches, not input positions; it only advances after a successful solve.
            int idx = 0;
            foreach (string sh_id in elems)
            {
                List<Point3> points;
                List<Vector3> fvec1, fvec2, mvec1, mvec2, cvec1, cvec2;
                List<double> n1, n2, m1, m2;
                try
                {
                    // Of the returned lists only points and the four vectors are used; the loop
                    // below indexes them in parallel up to points.Count.
                    PrincipalForcesDirs.solve(mdl, sh_id, mdl.superimpFacsStates, out points, out fvec1,
                        out fvec2, out mvec1, out mvec2, out cvec1, out cvec2, out n1, out n2, out m1, out m2);
                }
                catch (Exception e)
                {
                    // Errors of several shells are appended to the same message, and the level
                    // stays Error even if later shells succeed.
                    msg += "Model of iteration #" + DA.Iteration + ": " + e.Message;
                    level = GH_RuntimeMessageLevel.Error;
                    continue;
                }
                // Because idx moves on only for successful shells, branch numbers stay
                // consecutive. For example, with ids a, b and c where b fails, a goes to branch 0
                // and c to branch 1.
                GH_Path branch_path = path.AppendElement(idx++);
                for (int i = 0; i < points.Count; i++)
                {
                    ghpoints.Add(new GH_Point(points[i].Convert()), branch_path);
                    ghn1.Add(new GH_Vector(fvec1[i].Convert()), branch_path);
                    ghn2.Add(new GH_Vector(fvec2[i].Convert()), branch_path);
                    ghm1.Add(new GH_Vector(mvec1[i].Convert()), branch_path);
                    ghm2.Add(new GH_Vector(mvec2[i].Convert()), branch_path);
                }
            }

            // The model is passed through, and the five trees fill outputs 1 to 5 in the order
            // points, N1, N2, M1, M2.
            DA.SetData(0, new GH_Model(mdl));
            DA.SetDataTree(1, ghpoints);
            DA.SetDataTree(2, ghn1);
            DA.SetDataTree(3, ghn2);
            DA.SetDataTree(4, ghm1);
            DA.SetDataTree(5, ghm2);
        }
    }
}

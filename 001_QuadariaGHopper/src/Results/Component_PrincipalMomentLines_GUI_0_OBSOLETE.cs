/*
 * Traces principal moment lines across a shell from user-given sources and outputs them as line
 * segments grouped by source and element. SolveInstance reads the model and turns each source into
 * a line; a point is replaced by the line that VivinityMesh finds through the shell near it. It
 * then converts the segment length to base units and the angle limit to radians, and calls
 * PrincipalMomentLines.solve. The four-level result is flattened into two trees, one per principal
 * direction. An unconvertible source or a throwing solve stops with an error and no outputs.
 */
using System;
using System.Collections.Generic;
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using Quadaria;    // Quadaria classes
using Quadaria.CrossSections;
using Quadaria.Elements;
using Quadaria.GHopper;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Models;
using Quadaria.GHopper.Geometry;
using Quadaria.Geometry;
using Quadaria.Models;
using Quadaria.Results;
using Quadaria.Utilities;

namespace Quadaria.GHopper.Results
{
    /// <summary>
    /// Principal shell moment component.
    /// </summary>
    public class Component_PrincipalMomentLines_GUI_0_OBSOLETE : GH_Component
    {
        /// <summary>
        /// Defaults for Seg-L, given in uc's length unit before conversion, and for dA in degrees.
        /// </summary>
        private static double default_dLtol = 0.5;
        private static double default_dAtol = 5.0;

        public Component_PrincipalMomentLines_GUI_0_OBSOLETE()
           : base("Principal Moment Lines on Shells (CyveBex)",
               "PMomentLine",
                "Returns principal moment lines at intersection point of given line with shell. " +
                    "The considered loadcase is that set at the nearest upstream ModelView-component.",
               CategoryName.name(),
               SubCategoryName.results())
        {

        }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            // Here uc only supplies the unit label for the Seg-L description.
            UnitConversion uc = Quadaria.Utilities.UnitsConversionFactories.Conv().m();

            pManager.AddParameter(new Param_Model(),
            "Analyzed model", "Model",
                "Model with calculated displacements",
            GH_ParamAccess.item);
            // Sources takes generic items so that both lines and points can be plugged in;
            // SolveInstance sorts out which one each item is.
            pManager.AddGenericParameter("List of sources of force flow lines (Lines|Points)", "Sources", "List of lines that intersect the shell or points close to it that define the source of a principal moment line.", GH_ParamAccess.list);
            pManager.AddNumberParameter("Segment Length", "Seg-L", "Approximate length of the segments of the principal moment lines " +
                uc.unitB + ".", GH_ParamAccess.item, default_dLtol);
            pManager.AddNumberParameter("dA", "dA", "Approximate maximum angle between the segments of the principal moment lines [deg].", GH_ParamAccess.item, default_dAtol);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.RegisterParam(new Param_Model(),
                "Analyzed model", "Model",
                "Model with calculated displacements");
            pManager.Register_LineParam("Lines1", "Lines1", "Pairs of lines tangent to the first principal direction. " +
                "They meet pairwise at the intersection point.");
            pManager.Register_LineParam("Lines2", "Lines2", "Pairs of lines tangent to the second principal direction." +
                "They meet pairwise at the intersection point.");
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            UnitConversion uc = Quadaria.Utilities.UnitsConversionFactories.Conv().m();

            // retrieve model
            GH_Model gh_mdl = null;
            // A missing model ends the solve quietly, without outputs or a message.
            DA.GetData(0, ref gh_mdl);
            if (gh_mdl == null)
                return;

            // retrieve line/mesh
            List<IGH_Goo> lines_pnts = new List<IGH_Goo>();
            if (!DA.GetDataList(1, lines_pnts))
                return;

            List<Line3> lines = new List<Line3>();
            // One VivinityMesh is built from the model per solve and reused for every point
            // source.
            VivinityMesh mesh = new VivinityMesh(gh_mdl.Value);
            foreach (IGH_Goo line_pnt in lines_pnts)
            {
                Point3 pt = new Point3();
                Line3 ln = new Line3();
                // Line conversion is tried first, so an item that converts to both types is used
                // as a line; only if that fails is the item tried as a point.
                if (GHUtils.convert(line_pnt, ref ln))
                {
                    lines.Add(ln);
                }
                else if (GHUtils.convert(line_pnt, ref pt))
                {
                    // A point for which no intersection line is found is dropped without a
                    // message, so lines can end up shorter than the input list.
                    bool b = mesh.IntersectionLine(pt, out ln);
                    if (b)
                        lines.Add(ln);
                }
                else
                {
                    // A single unconvertible item aborts the whole solve, even if the items before
                    // it converted.
                    AddRuntimeMessage(GH_RuntimeMessageLevel.Error,
                          "Value " + DA.Iteration + ": Input plug Source: could not convert value to point or line.");
                    return;
                }
            }

            // retrieve length tolerance
            double dLtol = default_dLtol;
            DA.GetData(2, ref dLtol);
            // Seg-L is converted from uc's unit into the base length unit that the solver
            // receives.
            dLtol = uc.toBase(dLtol);

            // retrieve angle tolerance
            double dAtol = default_dAtol;
            DA.GetData(3, ref dAtol);
            // Converts degrees to radians; the default 5 degrees becomes about 0.0873.
            dAtol = Quadaria.Utilities.Utils.ToRad(dAtol);

            // Per-element cap on mesh lines, read from the INI settings with 500 as the fallback.
            int maxMeshLinesPerElement = Quadaria.Utilities.INIReader.Instance().asInt("maximum_mesh_lines_per_element", 500);

            // apply function
            Model mdl = gh_mdl.Value;
            // Result is indexed [direction][source line][element][segment]; index 0 feeds Lines1
            // and index 1 feeds Lines2.
            List<List<List<List<Line3>>>> result;
            try
            {
                PrincipalMomentLines.solve(mdl, lines, dLtol, dAtol, maxMeshLinesPerElement,
                    gh_mdl.Value.superimpFacsStates, out result);
            }
            catch (Exception e)
            {
                string msg = "Model of iteration #" + DA.Iteration + ": " + e.Message;
                AddRuntimeMessage(GH_RuntimeMessageLevel.Error, msg);
                return;
            }

            // create results datatree
            List<DataTree<GH_Line>> ghlines = new List<DataTree<GH_Line>>();

            // Only result[0] and result[1] are read, so solve must provide at least these two
            // direction lists.
            for (int fromTo = 0; fromTo < 2; fromTo++)
            {
                ghlines.Add(new DataTree<GH_Line>());
                GH_Path path = DA.ParameterTargetPath(0);

                for (int iLine = 0; iLine < result[fromTo].Count; iLine++)
                {
                    // Each source gets the branch {path; iLine}, and each element under it gets
                    // {path; iLine; element}; for example, source 2, element 5 lands on
                    // {path;2;5}.
                    GH_Path branch_path = path.AppendElement(iLine);
                    for (int element = 0; element < result[fromTo][iLine].Count; element++)
                    {
                        GH_Path el_path = branch_path.AppendElement(element);
                        for (int ipoint = 0; ipoint < result[fromTo][iLine][element].Count; ipoint++)
                        {
                            ghlines[fromTo].Add(new GH_Line(GeometryExtensions.Convert(result[fromTo][iLine][element][ipoint])), el_path);
                        }
                    }
                }
            }

            // give out result
            DA.SetData(0, new GH_Model(mdl));
            // Lines1 and Lines2 receive the two direction trees in that order.
            DA.SetDataTree(1, ghlines[0]);
            DA.SetDataTree(2, ghlines[1]);
        }

        /// <summary>
        /// Provides an Icon for the component.
        /// </summary>
        protected override System.Drawing.Bitmap Icon
        {
            get { return Properties.Resources.PrincipleMomentLines; }
        }

        /// <summary>
        /// Gets the unique ID for this component. Do not change this ID after release.
        /// </summary>
        public override Guid ComponentGuid
        {
            // Grasshopper matches saved instances of this component by this GUID.
            get { return new Guid("{EE7E1F3B-513C-4798-8087-9C766974DAE4}"); }
        }
        /// <summary>
        /// Hidden exposure keeps the component off the toolbar.
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.hidden;
    }
}

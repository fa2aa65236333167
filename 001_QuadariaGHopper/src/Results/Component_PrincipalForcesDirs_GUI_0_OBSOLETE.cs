/*
 * Computes principal normal forces and principal moments for each requested shell as global
 * vectors anchored at element points, and hands them to Grasshopper as data trees, passing the
 * model on to output 0. SolveInstance reads the model and stops with a warning if it is not ready
 * for calculation. It then calls PrincipalForcesDirs.solve once per shell id with the model's
 * superposition factors. Each successful call fills parallel lists, which are converted to
 * Grasshopper geometry and filed under one branch per shell. A shell whose solve throws is
 * reported as an error and skipped, and the remaining shells still run.
 */
using System;
using System.Collections.Generic;
using Grasshopper;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using Quadaria;    // Quadaria classes
using Quadaria.GHopper;
using Quadaria.GHopper.Utilities;
using Quadaria.GHopper.Models;
using Quadaria.GHopper.Geometry;
using Quadaria.Geometry;
using Quadaria.Models;
using Quadaria.Results;

namespace Quadaria.GHopper.Results
{
    /// <summary>
    /// Principal shell force component.
    /// </summary>
    public class Component_PrincipalForcesDirs_GUI_0_OBSOLETE : GH_Component
    {
        /// <summary>
        /// Initializes a new instance of the Component_PrincipalForcesDirs_GUI_0_OBSOLETE class.
        /// </summary>
        public Component_PrincipalForcesDirs_GUI_0_OBSOLETE()
          : base("Principal Force Directions on Shells (CyveBex)", "PrincForceDir",
              "Calculates principal section force directions for each element of a shell. " +
              "The considered loadcase is that set at the nearest upstream ModelView-component.",
              CategoryName.name(),
              SubCategoryName.results() /*"S3"*/)
        {
        }

        /// <summary>
        /// Registers all the input parameters for this component.
        /// </summary>
        protected override void RegisterInputParams(
            GH_Component.GH_InputParamManager pManager)
        {
            // Input 0 is a single model; SolveInstance returns without setting any output when it
            // is absent.
            pManager.AddParameter(new Param_Model(),
            "Analyzed model", "Model",
            "Model with calculated displacements",
            GH_ParamAccess.item);
            // List input of shell ids; each id causes one solve call and, if that call succeeds,
            // one output branch.
            pManager.AddTextParameter("Elem Ids", "ElemIds",
                "Identifier of a shells for which the principal resultant forces " +
                "shall be calculated. By default the whole structure is included.",
                GH_ParamAccess.list, default_elemId);
            // Marking input 1 optional lets the component run with the ids left unconnected, so
            // the registered default is used instead.
            Params.Input[1].Optional = true;
        }

        /// <summary>
        /// Registers all the output parameters for this component.
        /// </summary>
        protected override void
          RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            // The registration order fixes the indices used by SetData and SetDataTree in
            // SolveInstance: 0 model, 1 points, 2 N1, 3 N2, 4 M1, 5 M2.
            pManager.RegisterParam(new Param_Model(),
                "Analyzed model", "Model",
                "Model with calculated displacements");
            pManager.Register_PointParam(
                "Points", "P",
                "List of the anchor points of the principal resultant forces vector fields.");
            pManager.Register_VectorParam("First principal normal force", "N1",
                "First principal normal force in global coordinates on the deformed structure. " +
                "Path-structure: Shell/Element/{nx, ny, nz}" +
                "[kN/m].");
            pManager.Register_VectorParam("Second principal normal force", "N2",
                "Second principal normal force in global coordinates on the deformed structure. " +
                "Path-structure: Shell/Element/{nx, ny, nz}" +
                "[kN/m].");
            pManager.Register_VectorParam("First principal moment", "M1",
                "First principal moment in global coordinates on the deformed structure. " +
                "Path-structure: Shell/Element/{mx, my, mz}" +
                "[kNm/m].");
            pManager.Register_VectorParam("Second principal moment", "M2",
                "Second principal moment in global coordinates on the deformed structure. " +
                "Path-structure: Shell/Element/{mx, my, mz}" +
                "[kNm/m].");
        }

        /// <summary>
        /// This is the method that actually does the work.
        /// </summary>
        /// <param name="DA">
        /// The DA object can be used to retrieve data from input parameters and
        /// to store data in output parameters.
        /// </param>
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            // take Model
            GH_Model gh_mdl = null;
            if (!DA.GetData(0, ref gh_mdl))
                return;
            Model mdl = gh_mdl.Value;
            // A model that is not fit for calculation ends the solve with a warning carrying the
            // model's own explanation, and no outputs are set.
            if (!mdl.fitForCalculation())
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, gh_mdl.Value.fitForCalculationMsg());
                return;
            }

            // take element IDs
            List<GH_String> elem_ids = new List<GH_String>();
            // The return value is ignored; if no data arrives, elem_ids stays empty, the loop
            // below does nothing and every tree goes out empty.
            DA.GetDataList(1, elem_ids);

            // create results datatree
            DataTree<GH_Point> ghpoints = new DataTree<GH_Point>();
            DataTree<GH_Vector> ghn1 = new DataTree<GH_Vector>();
            DataTree<GH_Vector> ghn2 = new DataTree<GH_Vector>();
            DataTree<GH_Vector> ghm1 = new DataTree<GH_Vector>();
            DataTree<GH_Vector> ghm2 = new DataTree<GH_Vector>();
            DataTree<GH_Vector> ghpvec1 = new DataTree<GH_Vector>();
            DataTree<GH_Vector> ghpvec2 = new DataTree<GH_Vector>();

            List<string> elems = FromGH.Values(elem_ids);
            List<Point3> points = new List<Point3>();
            List<Vector3> fvec1 = new List<Vector3>();
            List<Vector3> fvec2 = new List<Vector3>();
            List<Vector3> mvec1 = new List<Vector3>();
            List<Vector3> mvec2 = new List<Vector3>();
            List<Vector3> cvec1 = new List<Vector3>();
            List<Vector3> cvec2 = new List<Vector3>();
            List<double> n1 = new List<double>();
            List<double> n2 = new List<double>();
            List<double> m1 = new List<double>();
            List<double> m2 = new List<double>();
            // Branches are built under the target path of output 0, so each iteration's results
            // land under that iteration's own path.
            GH_Path path = DA.ParameterTargetPath(0);
            int idx = 0;
            foreach (string sh_id in elems)
            {
                try
                {
                    // Solve replaces every out list on each call, so after it returns the lists
                    // hold only the current shell's results.
                    PrincipalForcesDirs.solve(mdl, sh_id, mdl.superimpFacsStates, out points, out fvec1,
                        out fvec2, out mvec1, out mvec2, out cvec1, out cvec2, out n1, out n2, out m1, out m2);
                }
                catch (Exception e)
                {
                    // The iteration number identifies which incoming model failed; continue skips
                    // this shell and moves on to the next id.
                    string msg = "Model of iteration #" + DA.Iteration + ": " + e.Message;
                    AddRuntimeMessage(GH_RuntimeMessageLevel.Error, msg);
                    continue;
                }
                // Idx advances only after a successful solve, so the branches number only the
                // shells that solved: with ids A, B, C and B failing, A goes to {path;0} and C to
                // {path;1}.
                GH_Path branch_path = path.AppendElement(idx);
                // Points.Count drives the loop and also indexes the six vector lists, so solve
                // must return them all with the same length, one entry per anchor point.
                for (int i = 0; i < points.Count; i ++)
                {
                    // Each Convert call maps the library's geometry type to the type the GH_
                    // wrapper accepts.
                    ghpoints.Add(new GH_Point(GeometryExtensions.Convert(points[i])), branch_path);
                    ghpvec1.Add(new GH_Vector(GeometryExtensions.Convert(cvec1[i])), branch_path);
                    ghn1.Add(new GH_Vector(GeometryExtensions.Convert(fvec1[i])), branch_path);
                    ghm1.Add(new GH_Vector(GeometryExtensions.Convert(mvec1[i])), branch_path);
                    ghpvec2.Add(new GH_Vector(GeometryExtensions.Convert(cvec2[i])), branch_path);
                    ghn2.Add(new GH_Vector(GeometryExtensions.Convert(fvec2[i])), branch_path);
                    ghm2.Add(new GH_Vector(GeometryExtensions.Convert(mvec2[i])), branch_path);
                }
                idx++;
            }

            // give out result
            DA.SetData(0, new GH_Model(mdl));
            // These indices must match the registration order in RegisterOutputParams.
            DA.SetDataTree(1, ghpoints);
            DA.SetDataTree(2, ghn1);
            DA.SetDataTree(3, ghn2);
            DA.SetDataTree(4, ghm1);
            DA.SetDataTree(5, ghm2);
        }

        /// <summary>
        /// Default value registered for the shell id input.
        /// </summary>
        private static string default_elemId = "";

        /// <summary>
        /// Provides an Icon for the component.
        /// </summary>
        protected override System.Drawing.Bitmap Icon
        {
            get { return Properties.Resources.ShellVecResults_Force; }
        }

        /// <summary>
        /// Gets the unique ID for this component. Do not change this ID after release.
        /// </summary>
        public override Guid ComponentGuid
        {
            // Grasshopper recognises saved instances of this component by this GUID, so changing
            // it would stop existing definitions from finding the component.
            get { return new Guid("{D3FBAD48-2627-4EB6-9DD7-367393B07C7F}"); }
        }
        /// <summary>
        /// Hidden exposure keeps the component off the toolbar, while definitions that already
        /// contain it still load.
        /// </summary>
        public override GH_Exposure Exposure => GH_Exposure.hidden;


    }
}

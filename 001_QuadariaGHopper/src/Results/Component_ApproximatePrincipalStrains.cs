/*
 * Wraps ApproximatePrincipalStrains.solve as a hidden Grasshopper component. SolveInstance reads
 * an undeformed model, a deformed model, a list of points and an optional scale, converts the
 * points to Quadaria points and passes everything to the solver, which fills two vector lists. The
 * undeformed model and the input points go straight through to outputs 0 and 1, and the two vector
 * lists go to outputs 2 and 3. A missing model or an empty point list ends the solution silently,
 * with no outputs set.
 */
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Quadaria.GHopper.Geometry;
using Quadaria.GHopper.Models;
using Quadaria.GHopper.Utilities;
using Quadaria.Results;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Quadaria.GHopper.Results
{
    /// <summary>
    /// Approximate principal strain directions from model deformation.
    /// </summary>
    public class Component_ApproximatePrincipalStrains : GH_Component
    {
        // scale factor for displaying principal strain arrows
        static readonly double default_scale = 1.0;

        /// <summary>
        /// Initializes a new instance of the Component_ApproximatePrincipalStrains class.
        /// </summary>
        public Component_ApproximatePrincipalStrains()
          : base("Principal Strains Approximation (Quadaria3D)", "PStrainsApp",
              "Approximates the principal strain directions from the model deformation at arbitrary points.",
              CategoryName.name(),
              SubCategoryName.results())
        { Hidden = true; }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddParameter(new Param_Model(), "Analyzed model", "Model", "Undeformed Model", GH_ParamAccess.item);
            pManager.AddParameter(new Param_Model(), "Deformed model", "DefModel", "Deformed model as it comes out of the ModelView-component.", GH_ParamAccess.item);
            pManager.AddPointParameter("Point", "Point", "Point(s) where flow directions shall be computed. ", GH_ParamAccess.list);
            pManager.AddNumberParameter("Scale", "Scale", "Multiplication factor for length of direction vectors.", GH_ParamAccess.item);
            // Input index 3 is the Scale parameter because inputs are indexed in registration
            // order, so reordering the AddParameter calls would make a different input optional.
            Params.Input[3].Optional = true;
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.RegisterParam(new Param_Model(), "Analyzed Model", "Model", "Undeformed Model");
            pManager.Register_PointParam("Points", "P", "List of the points in the principal strain vector field.");
            pManager.Register_VectorParam("First principal strain direction", "VT1", "first principal strain direction");
            pManager.Register_VectorParam("Second principal strain direction", "VT2", "second principal strain direction");
        }

        /// <summary>
        /// This is the method that actually does the work.
        /// </summary>
        /// <param name="DA">The DA object is used to retrieve from inputs and store in outputs.</param>
        protected override void SolveInstance(IGH_DataAccess DA)
        {
            GH_Model ghModelUndeformed = null;
            DA.GetData(0, ref ghModelUndeformed);
            // Without either model there is nothing to compare, so the component returns without a
            // runtime message and its outputs stay empty.
            if (null == ghModelUndeformed) return;
            GH_Model ghModelDeformed = null;
            DA.GetData(1, ref ghModelDeformed);
            if (null == ghModelDeformed) return;
            List<GH_Point> ghPoints = new List<GH_Point>();
            // A failed read and an empty list both stop here, so the solver is only called with at
            // least one point.
            if (!DA.GetDataList(2, ghPoints)) return;
            if (ghPoints.Count == 0) return;
            List<Quadaria.Geometry.Point3> points = Quadaria.GHopper.Utilities.FromGH.Values(ghPoints);
            // Starting from default_scale means that if input 3 supplies no value, the direction
            // vectors keep the factor 1.0.
            double scale = default_scale;
            DA.GetData(3, ref scale);

            #region solve
            List<Quadaria.Geometry.Vector3> T1;
            List<Quadaria.Geometry.Vector3> T2;
            // T1 and T2 are filled only by the solver, and scale is handed over to it rather than
            // applied here.
            ApproximatePrincipalStrains.solve(ghModelUndeformed.Value, ghModelDeformed.Value,
                points, scale,
                out T1, out T2);
            #endregion

            DA.SetData(0, ghModelUndeformed);
            // Output 1 echoes the original GH_Point list rather than converting the Quadaria
            // points back.
            DA.SetDataList(1, ghPoints);
            DA.SetDataList(2, Quadaria.GHopper.Utilities.ToGH.Values(T1));
            DA.SetDataList(3, Quadaria.GHopper.Utilities.ToGH.Values(T2));
        }

        public override Guid ComponentGuid
        {
            // Grasshopper identifies the component in saved definitions by this Guid, so changing
            // it breaks existing files.
            get { return new Guid("{A985B204-5777-4CE3-AEB4-1041ED94382C}"); }
        }

        public override GH_Exposure Exposure
        {
            get { return GH_Exposure.primary; }
        }

        protected override Bitmap Icon
        {
            get { return Quadaria.Properties.Resources.DeformFlow; }
        }
    }
}

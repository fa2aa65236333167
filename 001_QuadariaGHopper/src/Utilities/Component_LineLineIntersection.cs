using System;
using System.Drawing;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;
using Quadaria.Geometry;
using Quadaria.GHopper;
using Quadaria.Utilities;

namespace Quadaria.GHopper.Utilities
{
    /// <summary>
    /// Component which intersects lines and returns the intersection points and the resulting line segments.
    /// </summary>
    public class Component_LineLineIntersection : GH_Component
    {
        /// <summary>
        /// Initializes a new instance of the Component_LineLineIntersection class.
        /// </summary>
        public Component_LineLineIntersection()
            : base("Line-Line Intersection (Quadaria3D)",
              "LLInter",
              "Intersects given lines and returns resulting end-points and pieces.",
              CategoryName.name(),
              SubCategoryName.utilities())
        { }

        /// <summary>
        /// Registers all the input parameters for this component.
        /// </summary>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            // The unit suffix only labels the LDist input; the number itself is passed through
            // without conversion.
            UnitConversion unit = UnitsConversionFactories.Conv().m();
            pManager.AddLineParameter(
                "Line",
                "Line",
                "Input Lines(s)",
                GH_ParamAccess.list);
            // The INI value read here is only the default shown on the component; SolveInstance
            // reads the same key again, so both places must stay in step.
            double limit_dist = INIReader.Instance().asDouble("limit_dist", default_limit_dist);
            pManager.AddNumberParameter(
                "Limit distance " + unit.unitB,
                "LDist",
                "Limit distance " + unit.unitB + " for finding intersections between lines that do not actually intersect." +
                " LDist is also the minimum length of segments at the ends of lines.",
                GH_ParamAccess.item,
                limit_dist);
            // Input 1 is optional so an unconnected LDist does not block the solve; the index 1
            // must match the registration order above.
            Params.Input[1].Optional = true;
        }

        /// <summary>
        /// Registers all the output parameters for this component.
        /// </summary>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.Register_PointParam("IntersectionPoints", "IP", "Intersection points");
            pManager.Register_LineParam("LineSubSegements", "LSS", "resulting subsegments of the lines");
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

            // get the "limit_dist" from the input with the help of the index of it.
            double limit_dist = INIReader.Instance().asDouble("limit_dist", default_limit_dist);
            // If the optional input is unconnected, GetData leaves limit_dist untouched, so the
            // configured value, or 0.005, is used.
            DA.GetData(1, ref limit_dist);

            // get list of lines, return if unsuccessful
            List<GH_Line> gh_lines = new List<GH_Line>();
            // With no lines the component returns before setting outputs, so both outputs stay
            // empty.
            if (!DA.GetDataList(0, gh_lines))
            { return; }

            // Output trees come from Item1 and the point list from Item2; swapping the tuple
            // members would send line pieces to the point output and break both outputs.
            var x = Line3Line3Intersection.solve(FromGH.Values(gh_lines), limit_dist);

            // Pieces go out as a data tree because each input line can split into several pieces.
            DA.SetDataTree(1, ToGH.Values(x.Item1, DA));

            // set points
            DA.SetDataList(0, ToGH.Values(x.Item2));

        }

        /// <summary>
        /// member holds the default distance for finding intersections between lines that do not actually intersect
        /// </summary>
        private static readonly double default_limit_dist = (double)0.005;

        /// <summary>
        /// Gets the unique ID for this component. Do not change this ID after release.
        /// </summary>
        public override Guid ComponentGuid
        {
            // Saved definitions find this component by this ID, so changing it breaks loading of
            // existing files.
            get { return new Guid("{A4A065B9-A20E-4eca-B40E-FE92A7423E0A}"); }
        }

        /// <summary>
        /// Gets the exposure of the component in the Grasshopper user interface.
        /// </summary>
        public override GH_Exposure Exposure
        {
            get { return GH_Exposure.primary; }
        }

        /// <summary>
        /// Gets the icon of the component shown in the Grasshopper user interface.
        /// </summary>
        protected override System.Drawing.Bitmap Icon
        {
            get
            {
                return Properties.Resources.LineLineIntersection;
            }
        }
    }

}

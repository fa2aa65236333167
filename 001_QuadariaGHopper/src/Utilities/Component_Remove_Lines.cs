/*
 * Grasshopper component that removes degenerate and duplicate lines from a list, treating
 * endpoints closer than a limit distance as one point. All endpoints go into an NKDTree, and
 * order(limit_dist) yields the representative points. Each line's ends are then snapped to indices
 * in that ordering. A line whose two ends snap to the same index counts as too short. A line whose
 * index pair was already seen counts as a duplicate. Every other line is rebuilt between its
 * representative points, and the input positions of the dropped lines are returned.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Special;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;
using System.Linq;
using Quadaria.Utilities;
using priletix;
using Quadaria.CrossSections;
namespace Quadaria.GHopper.Utilities
{
    public class Component_Remove_Lines : GH_Component
    {
        /// <summary>
        /// Default LDist; it is passed to the tree as given, with no unit conversion.
        /// </summary>
        static double default_limit_dist = 0.005;

        public Component_Remove_Lines() : base("Remove Duplicate Lines (Quadaria3D)", "RDLines", "Eliminates identical lines from the given set of lines.",
            CategoryName.name(), SubCategoryName.utilities())
        {
        }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddLineParameter("Line", "L", "Input Lines", GH_ParamAccess.list);
            pManager.AddNumberParameter("Limit distance", "LDist", "Limit Distance for coincident points", GH_ParamAccess.item, default_limit_dist);
            Params.Input[1].Optional = true;
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.Register_LineParam("OutLine", "L", "Output Lines");
            pManager.Register_StringParam("Info", "Info", "Information regarding the removal of duplicate lines");
            pManager.Register_IntegerParam("Indexes", "I", "Indexes of removed lines");
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            List<GH_Line> lineList = new List<GH_Line>();
            if (!DA.GetDataList(0, lineList)) return;

            double limit_dist = default_limit_dist;
            DA.GetData(1, ref limit_dist);

            List<GH_Line> ghLines = new List<GH_Line>(lineList.Count);
            List<int> indexes = new List<int>();
            Dictionary<int[], bool> line_done;
            // Capacity is two points per line: points[2k] is the From end and points[2k+1] is the
            // To end of input line k.
            NKDTree kDTree = new NKDTree(lineList.Count * 2);

            List<Point3d> points = new List<Point3d>(2 * lineList.Count);

            foreach (GH_Line ghLine in lineList)
            {
                Point3d pnt1 = ghLine.Value.From;
                points.Add(pnt1);
                kDTree.insert(pnt1.X, pnt1.Y, pnt1.Z);

                Point3d pnt2 = ghLine.Value.To;
                points.Add(pnt2);
                kDTree.insert(pnt2.X, pnt2.Y, pnt2.Z);
            }

            // The index that snapIndex_nearest returns is used as a position in orderedPoints, and
            // the entry found there is a position in points.
            VectInt orderedPoints = kDTree.order(limit_dist);

            int duplicateCnt = 0;
            int distanceCnt = 0;
            // A new key array is built for every line, so duplicates are only found through the
            // comparer given here, not through reference equality.
            line_done = new Dictionary<int[], bool>(new IntArr2EqualityComparer());
            int lind = 0;

            foreach (GH_Line ghLine in lineList)
            {
                Point3d pnt1 = ghLine.Value.From;
                int snap_i_pnt1 = kDTree.snapIndex_nearest(pnt1.X, pnt1.Y, pnt1.Z);

                Point3d pnt2 = ghLine.Value.To;
                int snap_i_pnt2 = kDTree.snapIndex_nearest(pnt2.X, pnt2.Y, pnt2.Z);

                // Both ends snap to one point, so the line would have length zero after snapping;
                // it is dropped and counted under "length < LDist".
                if (snap_i_pnt1 == snap_i_pnt2)
                {
                    ++distanceCnt;
                    indexes.Add(lind);
                }
                else
                {
                    // The pair is stored smallest first, so A→B and B→A give the same key and a
                    // reversed copy counts as a duplicate.
                    int small = snap_i_pnt1 < snap_i_pnt2 ? snap_i_pnt1 : snap_i_pnt2;
                    int big = snap_i_pnt1 < snap_i_pnt2 ? snap_i_pnt2 : snap_i_pnt1;
                    int[] conn = { small, big };
                    if (line_done.ContainsKey(conn))
                    {
                        ++duplicateCnt;
                        indexes.Add(lind);
                    }
                    else
                    {
                        line_done[conn] = true;
                        // The kept line runs between the snapped points, so its ends can move by
                        // up to about LDist, while its From/To direction stays as in the input.
                        ghLines.Add(new GH_Line(new Line(points[orderedPoints[snap_i_pnt1]], points[orderedPoints[snap_i_pnt2]])));
                    }
                }
                // lind follows the input position, so Indexes lists the removed lines in ascending
                // input order.
                lind++;
            }

            DA.SetDataList(0, ghLines);
            string ostr = "Number of duplicate lines removed: " + duplicateCnt + "\nNumber of lines removed with length < LDist: " + distanceCnt;
            DA.SetData(1, new GH_String(ostr));
            DA.SetDataList(2, indexes);
        }

        public override Guid ComponentGuid
        {
            get { return new Guid("{9B1F436C-66F9-4710-A2F0-42832A5877A9}"); }
        }

        public override GH_Exposure Exposure
        {
            get { return GH_Exposure.primary; }
        }

        protected override Bitmap Icon
        {
            get
            {
                return Properties.Resources.RemoveDupLines;
            }
        }
    }
}

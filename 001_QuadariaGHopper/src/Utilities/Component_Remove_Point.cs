/*
 * Grasshopper component that removes points lying within a limit distance of each other. All
 * points go into an NKDTree, and order(limit_dist) returns the input positions of the points to
 * keep. Those points are output in that order. Every input position missing from that list is
 * reported as removed.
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

namespace Quadaria.GHopper.Utilities
{
    public class Component_Remove_Point : GH_Component
    {
        static double default_limit_dist = 0.005;

        public Component_Remove_Point() : base("Remove Duplicate Points (Quadaria3D)", "RDPoints", "Eliminates identical points from the given set of points.",
            CategoryName.name(), SubCategoryName.utilities())
        {
        }

        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            // Used here only for the unit label in the LDist description.
            UnitConversion conv = UnitsConversionFactories.Conv().m();

            pManager.AddPointParameter("Point", "P", "Input Points", GH_ParamAccess.list);
            pManager.AddNumberParameter("Limit distance", "LDist", "Limit distance " + conv.unitB + " for coincident points.", GH_ParamAccess.item, default_limit_dist);
            Params.Input[1].Optional = true;
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.Register_PointParam("OutPoint", "P", "Output Points");
            pManager.Register_StringParam("Info", "Info", "information regarding the removal of duplicate points");
            pManager.Register_IntegerParam("Indexes", "I", "indexes of removed points in the input list of points");
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            UnitConversion conv = UnitsConversionFactories.Conv().m();

            List<GH_Point> pointList = new List<GH_Point>();
            if (!DA.GetDataList(0, pointList)) return;

            double limit_dist = default_limit_dist;
            // Only a value the user enters is converted to base units; the default 0.005 is passed
            // on unchanged.
            if (DA.GetData(1, ref limit_dist))
            {
                limit_dist = conv.toBase(limit_dist);
            }

            List<GH_Point> ghPoints = new List<GH_Point>(pointList.Count);
            List<int> indexes = new List<int>();


            priletix.NKDTree kDTree = new priletix.NKDTree(pointList.Count);

            foreach (GH_Point ghPoint in pointList)
            {
                Point3d pnt = ghPoint.Value;
                kDTree.insert(pnt.X, pnt.Y, pnt.Z);
            }

            priletix.VectInt orderedPoints = kDTree.order(limit_dist);
            // Each entry is a position in pointList, so the kept points keep their original
            // GH_Point objects.
            foreach (int vi in orderedPoints)
            {
                ghPoints.Add(pointList[vi]);
            }
            
            // The sentinels −1 and Count bound the list, so gaps before the first and after the
            // last kept position are also found.
            orderedPoints.Add(pointList.Count);
            orderedPoints.Insert(0, -1);
            // Each position strictly between two consecutive kept positions is reported as
            // removed; with 5 points and kept [0,2,3], the padded list [−1,0,2,3,5] yields indexes
            // [1,4].
            for (int i = 0; i < orderedPoints.Count - 1; i++)
            {
                int jOld = orderedPoints[i] + 1;
                int jhi = orderedPoints[i + 1];
                for (int j = jOld; j < jhi; j++)
                {
                    indexes.Add(j);
                }
            }
            
            DA.SetDataList(0, ghPoints);
            // Every missing position is one removed point, so the count is indexes.Count.
            string ostr = "Number of duplicate points removed: " + indexes.Count;
            DA.SetData(1, new GH_String(ostr));
            DA.SetDataList(2, indexes);
        }

        public override Guid ComponentGuid
        {
            get { return new Guid("{3A61926F-A0E2-43dc-92D1-210C7E32162A}"); }
        }

        public override GH_Exposure Exposure
        {
            get { return GH_Exposure.primary; }
        }

        protected override Bitmap Icon
        {
            get
            {
                return Properties.Resources.RemoveDupPoints;
            }
        }
    }
}

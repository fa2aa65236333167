/*
 * Grasshopper component that rotates a plane state given as two principal vectors into the axes X
 * and Y of a chosen direction. The normal N and DirX set up an orthonormal in-plane frame (x0,
 * y0). Each principal vector is reduced to its length and to its direction cosines against that
 * frame. The three tensor components are then the cosine-weighted sums of the two lengths. Invalid
 * frame input ends the solve with a warning and no output.
 */
using System;
using System.Drawing;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Special;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;
using System.Linq;
using Quadaria.Utilities;

namespace Quadaria.GHopper.Utilities
{
    public class Component_PrincipalTransform : GH_Component
    {
        /// <summary>
        /// Hidden = true hides the component's preview in the Rhino viewport.
        /// </summary>
        public Component_PrincipalTransform()
            : base("Principal States Transformation (Quadaria3D)", "PrincTrans", "Transforms given principal vectors of stresses, moments or in-plane forces to an arbitrary direction.", CategoryName.name(), SubCategoryName.utilities())
        {
            Hidden = true;
        }
        protected override void RegisterInputParams(GH_Component.GH_InputParamManager pManager)
        {
            pManager.AddVectorParameter("Vec1", "Vec1", "First principal vector", GH_ParamAccess.item);
            pManager.AddVectorParameter("Vec2", "Vec2", "Second principal vector", GH_ParamAccess.item);
            pManager.AddVectorParameter("Normal vector", "N", "Vector perpendicular to the plane in which Vec1 and Vec2 lie.", GH_ParamAccess.item);
            pManager.AddVectorParameter("DirX", "DirX", "Direction for transforming the principal vectors. Gets projected into the plane spanned by Vec1 and Vec2.", GH_ParamAccess.item);
        }

        protected override void RegisterOutputParams(GH_Component.GH_OutputParamManager pManager)
        {
            pManager.Register_DoubleParam("Value XX", "vXX", "Normal value in direction X.");
            pManager.Register_DoubleParam("Value YY", "vYY", "Normal value in direction Y.");
            pManager.Register_DoubleParam("Value XY", "vXY", "Tangent value in direction XY.");
        }

        protected override void SolveInstance(IGH_DataAccess DA)
        {
            //////////////
            // Set up input from grasshopper
            //////////////
            GH_Vector p_p1 = new GH_Vector();
            // Every input is required; a missing item ends the solve at once, so no outputs are
            // set.
            if (!DA.GetData(0, ref p_p1))
                return;

            GH_Vector p_p2 = new GH_Vector();
            if (!DA.GetData(1, ref p_p2))
                return;

            GH_Vector p_n = new GH_Vector();
            if (!DA.GetData(2, ref p_n))
                return;

            GH_Vector p_dirX = new GH_Vector();
            if (!DA.GetData(3, ref p_dirX))
                return;

            // Only the length of each vector is used as its principal value, so that value is
            // never negative.
            Vector3d v1p = p_p1.Value;
            double lv1 = v1p.Length;

            Vector3d v2p = p_p2.Value;
            double lv2 = v2p.Length;

            Vector3d n0 = p_n.Value;
            double ln0 = n0.Length;
            // N is normalised, so a zero-length N cannot define a plane and stops the solve.
            if (ln0 < 1e-8)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, "Vector n with zero length encountered");
                return;
            }
            Vector3d n = n0 / ln0;

            // Removes the component of DirX along n, projecting it into the plane; if DirX is
            // parallel to n, nothing is left, which the next check catches.
            Vector3d x0p = p_dirX.Value - (p_dirX.Value * n) * n;
            double lx0 = x0p.Length;
            if (lx0 < 1e-8)
            {
                AddRuntimeMessage(GH_RuntimeMessageLevel.Warning, "Vector DirX encountered which is parallel to n");
                return;
            }
            Vector3d x0 = x0p / lx0;

            // y0 = n × x0 completes a right-handed frame in the plane, so the sign of vXY depends
            // on the direction of N.
            Vector3d y0 = Vector3d.CrossProduct(n, x0);

            double a = 0.0;
            double b = 0.0;

            // A principal vector shorter than 1e-8 has no defined direction; its cosines stay 0
            // and it adds nothing to the sums.
            if (lv1 > 1e-8)
            {
                a = (x0 * v1p) / lv1;
                b = (y0 * v1p) / lv1;
            }

            double c = 0.0;
            double d = 0.0;
            if (lv2 > 1e-8)
            {
                c = (x0 * v2p) / lv2;
                d = (y0 * v2p) / lv2;
            }

            // Rotation of a diagonal tensor: for v1=(3,0,0), v2=(0,1,0), n=(0,0,1) and
            // DirX=(1,1,0), a=1/√2, b=−1/√2, c=d=1/√2, giving vXX=2, vYY=2, vXY=−1.
            double v_xx = a * a * lv1 + c * c * lv2;
            double v_yy = b * b * lv1 + d * d * lv2;
            double v_xy = a * b * lv1 + c * d * lv2;


            DA.SetData(0, v_xx);
            DA.SetData(1, v_yy);
            DA.SetData(2, v_xy);


        }
        public override Guid ComponentGuid
        {
            get { return new Guid("{A32FDB8D-1668-43DD-91F3-F14305C3A210}"); }
        }

        public override GH_Exposure Exposure
        {
            get { return GH_Exposure.primary; }
        }

        protected override Bitmap Icon
        {
            get
            {
                return Properties.Resources.PrincTrans;
            }
        }
    }
}

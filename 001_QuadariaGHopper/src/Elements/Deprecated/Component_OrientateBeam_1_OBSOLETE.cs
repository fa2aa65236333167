/*
 * Returns a copy of a beam element with its orientation changed. An optional Z vector sets the
 * local Z-axis, an optional X vector decides the beam direction, and Alpha adds a rotation in
 * degrees. SolveInstance rejects elements that are not beams, clones the beam, writes the new
 * values through the clone's orientation writer, and assigns the writer's Reader back to the
 * clone's Ori before sending the clone out.
 */
using System;
using System.Drawing;
using grasshopper = Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Quadaria.GHopper.Geometry;
using KE = Quadaria.Geometry;
using GhE = Quadaria.GHopper.Elements;
using gtype = Grasshopper.Kernel.Types;
using Quadaria.Properties;

namespace Quadaria.GHopper.Elements.Deprecated{
    public class Component_OrientateBeam_1_OBSOLETE : grasshopper.GH_Component{
        public Component_OrientateBeam_1_OBSOLETE() : base(
            //Name
            "Orientate Beam (Quadaria3D)",
            //Nickname
            "Orientate",
            //Description
            "Sets the local Z-axis according to a given vector and adds a rotation angle DAlpha [deg] about longitudinal axis." +
            "Flips beam direction according to given x-vector.",
            //Category
            Quadaria.GHopper.Utilities.CategoryName.name(),
            //Subcategory
            Quadaria.GHopper.Utilities.SubCategoryName.model()) {
         // Hides the component's preview geometry in the viewport.
         Hidden = true;
      }
        protected override void RegisterInputParams(grasshopper.GH_Component.GH_InputParamManager pManager){
            pManager.AddParameter(new Param_Element(), "Beam", "Beam", "Beam to modify.", grasshopper.GH_ParamAccess.item);
            pManager.AddVectorParameter("X-Orientation", "X-ori", "Set X-Orientation of the beam: Flips X-axis of the beam if it points in opposite direction to this vector.", grasshopper.GH_ParamAccess.item);
            // Optional is set right after each add, so Params.Input[n] refers to the parameter
            // just registered.
            Params.Input[1].Optional = true;
            pManager.AddVectorParameter("Z-Orientation", "Z-ori", "New orientation of the local Z-axis of beam.", grasshopper.GH_ParamAccess.item);
            Params.Input[2].Optional = true;
            // The registered default is dalpha_def. When nothing is connected, Alpha still arrives
            // as this value.
            pManager.AddNumberParameter("Alpha [deg]", "Alpha", "Rotation angle about local X-axis [deg] in addition to orientation given by orientation vector.", grasshopper.GH_ParamAccess.item, dalpha_def);
            Params.Input[3].Optional = true;
        }

        protected override void RegisterOutputParams(grasshopper.GH_Component.GH_OutputParamManager pManager){
            pManager.RegisterParam(new Param_Element(), "Beam", "Beam", "Modified beam");
        }

        /// <summary>
        /// This is never assigned in this class, so it keeps the C# default of 0.
        /// </summary>
        static double dalpha_def;

        protected override void SolveInstance(grasshopper.IGH_DataAccess DA){

            GH_Element gH_beam = null;
            if (!DA.GetData(0, ref gH_beam))
                return;
            // Only BuilderBeam values are accepted. DA.Iteration identifies the failing item in
            // the error message.
            if (!(gH_beam.Value is Quadaria.Elements.BuilderBeam)){
                string s = "Element with index " + DA.Iteration.ToString() + ": is not a beam.";
                AddRuntimeMessage(grasshopper.GH_RuntimeMessageLevel.Error, s);
                return;
            }

            gtype.GH_Vector gh_xori = null;
            // A failed GetData leaves the vector null, so an unconnected X or Z input leaves that
            // part of the orientation untouched.
            DA.GetData(1, ref gh_xori);
            gtype.GH_Vector gh_zori = null;
            DA.GetData(2, ref gh_zori);
            double dalpha = dalpha_def;
            // If GetData supplies nothing, dalpha keeps the default.
            DA.GetData(3, ref dalpha);

            // All edits go to the clone, not to the incoming element.
            Quadaria.Elements.BuilderBeam newBeam = (Quadaria.Elements.BuilderBeam)gH_beam.Value.Clone();
            Quadaria.Elements.IBuilderElementOrientationWriter orientWr =
                newBeam.Ori.Writer;

            if (gh_zori != null){
                var zOri = gh_zori.Value;
                // Only an exact zero length is caught. In that case the method returns with no
                // output and before any orientation value is written.
                if (zOri.Length == 0){
                    string s = "Orientation vector of beam with index " + DA.Iteration.ToString() + " has zero length";
                    AddRuntimeMessage(grasshopper.GH_RuntimeMessageLevel.Error, s);
                    return;
                }
                else
                    orientWr.ZOri = zOri.Convert();
            }
            // The X vector gets no zero-length check, unlike the Z vector.
            if (gh_xori != null){
                var xori = gh_xori.Value;
                orientWr.XOri = xori.Convert();
            }
            // Alpha is always written, so any earlier Alpha on the beam is replaced by the input
            // or by 0.
            orientWr.Alpha = dalpha;

            // The writer's Reader must be assigned back to Ori after the edits.
            newBeam.Ori = orientWr.Reader;

            DA.SetData(0, new GH_Element(newBeam));
        }

        public override Guid ComponentGuid {
            // A stable GUID lets saved documents find this component again.
            get { return new Guid("{2F154740-111F-4E7D-8030-9F9A75B689C8}"); }
        }
        public override grasshopper.GH_Exposure Exposure {
            get { return grasshopper.GH_Exposure.hidden; }
        }
        protected override Bitmap Icon {
            get { return Resources.OrientBeam; }
        }
    }
}

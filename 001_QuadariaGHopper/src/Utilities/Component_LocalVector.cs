using System;
using System.Drawing;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Types;
using Rhino.Geometry;
using Quadaria.Utilities;

namespace Quadaria.GHopper.Utilities
{
    /// <summary>
    /// Component which transforms a vector from global coordinates to the local coordinates of a plane.
    /// </summary>
    public class Component_LocalVector : GH_Component
    {
        /// <summary>
        /// Initializes a new instance of the Component_LocalVector class.
        /// </summary>
        public Component_LocalVector()
            : base("LocalVector (Quadaria3D)",
              "LocVec",
              "Transforms a vector from the global to a local coordinate system given by a plane.",
              CategoryName.name(),
              SubCategoryName.utilities())
        {
        }

        /// <summary>
        /// Registers all the input parameters for this component.
        /// </summary>
        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            // The inputs are read by index 0 and 1 in SolveInstance, so this registration order
            // must stay the same.
            pManager.AddVectorParameter
                ("Vector",
                "V",
                "Input Vector with global coordinates.",
                GH_ParamAccess.item);
            pManager.AddPlaneParameter
                ("Plane",
                "P",
                "Plane providing the local coordinate system.",
                GH_ParamAccess.item);
        }

        /// <summary>
        /// Registers all the output parameters for this component.
        /// </summary>
        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            // The vector is written to output 0; its coordinates are relative to the plane axes,
            // with no translation by the plane origin.
            pManager.Register_VectorParam("Vector", "V", "Vector with local coordinates.");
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
            GH_Vector gv = new GH_Vector();
            // The return value of GetData is ignored, so a missing vector leaves gv as a new
            // GH_Vector and its default value is transformed.
            DA.GetData(0, ref gv);
            Vector3d v = gv.Value;
            GH_Plane gp = new GH_Plane();
            Plane p;
            // As with the vector, a missing plane is not caught and the default GH_Plane value is
            // used.
            DA.GetData(1, ref gp);
            p = gp.Value;
            // transform
            Vector3d lv = new Vector3d(v * p.XAxis, v * p.YAxis, v * p.ZAxis);
            // set 
            DA.SetData(0, new GH_Vector { Value = lv });
        }

        /// <summary>
        /// Provides an Icon for every component that will be visible in the User Interface.
        /// Icons need to be 24x24 pixels.
        /// </summary>
        protected override System.Drawing.Bitmap Icon
        {
            get
            {
                return Properties.Resources.LocalVector;
            }
        }

        /// <summary>
        /// Each component must have a unique Guid to identify it. 
        /// It is vital this Guid doesn't change otherwise old ghx files 
        /// that use the old ID will partially fail during loading.
        /// </summary>
        public override Guid ComponentGuid
        {
            // Saved definitions find this component by this ID, so changing it breaks loading of
            // existing files.
            get { return new Guid("{C2368061-B9CD-475F-8B44-4CD0BD4D0109}"); }
        }

        /// <summary>
        /// Gets the exposure of the component in the Grasshopper user interface.
        /// </summary>
        public override GH_Exposure Exposure
        {
            get { return GH_Exposure.primary; }
        }
    }

}
